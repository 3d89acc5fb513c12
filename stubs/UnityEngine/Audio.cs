// Stand-in for the Unity engine: audio that keeps a record of what was played, with no sound.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Every clip started by Play or PlayOneShot, in order, for the host to read.</summary>
		public List<AudioClip> played { get; private set; } = new List<AudioClip>();

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			played.Add(clip);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			played.Add(clip);
		}

		internal override Component Copy()
		{
			AudioSource copy = (AudioSource)base.Copy();
			copy.played = new List<AudioClip>();
			return copy;
		}
	}

	public static class AudioListener
	{
		static float level = 1;

		public static float volume
		{
			get { return level; }
			set { level = Math.Clamp(value, 0f, 1f); }
		}

		public static bool pause { get; set; }
	}
}
