/*
 * Plays a list of clips in order on controlledAudioSource, timing each clip against its length,
 * and wraps to the first clip when loop is set. Each frame it reads the level-finish and boss
 * statics, and any of them stops the playlist for good. A finish plays Final once on this object's
 * audio source, and the boss start switches that source to looping BossMusic.
 */
using UnityEngine;

[System.Serializable]
public class play_music_boss : MonoBehaviour
{
	public AudioSource controlledAudioSource;
	public AudioClip[] audioClips;
	
	public bool loop = true;
	
	private float timer = 0;
	private float currentAudioClipLength;
	private int iterator = 0;
	private bool playlistEnded = false;
	
	public AudioClip Final;
	public AudioClip BossMusic;
	
	private bool LevelFinished;
	private bool LevelFinished_portal;
	private bool AudioStop = false;
	private bool AudioChange = false;
	private bool Pause = false;
	
	private bool StopMusic;
	
	private bool Boss;

	public void  Start (){
		if (audioClips.Length > 0)
			PlayCurrentClip ();
	}
	
	public void  Update (){
		LevelFinished = finish_level1.EnteredGoal;
		LevelFinished_portal = finish_level_portal.EnteredGoal;
		
		Boss = final_boss_walls.PlayerDetect;
		
		if(LevelFinished)
			StopMusicFromPlaying();
			
		if(LevelFinished_portal)
			StopMusicFromPlaying();
			
		if(Boss)
			StopMusicFromPlaying();
	
	
		if(!StopMusic)
		{
		if (audioClips.Length > 0)
		{
			if (!playlistEnded)
			{
				timer += Time.deltaTime;
				// The timer adds up frame times, so a 30 s clip advances on the first frame after
				// 30 s have passed.
				if (timer > currentAudioClipLength)
				{
					// With 3 clips and iterator at 2, loop wraps to 0; without loop, the source
					// stops and the rest of Update is skipped for this frame.
					if (iterator+1 == audioClips.Length)
					{
						if (loop)
							iterator = 0;
						else
						{
							controlledAudioSource.Stop ();
							playlistEnded = true;
							return;
						}
					}
					else
						iterator += 1;
					PlayCurrentClip ();
				}
			}
		}
		}
		
		if(LevelFinished && !AudioStop)
		{
			audio.Stop();
			audio.PlayOneShot(Final);
			AudioStop = true;
		}
		if(LevelFinished_portal && !AudioStop)
		{
			audio.Stop();
			audio.PlayOneShot(Final);
			AudioStop = true;
		}
		
		// AudioChange starts the boss music only once. It plays as the source's clip, so it loops.
		if(Boss && !AudioChange)
		{
			audio.Stop();
			audio.clip = BossMusic;
			audio.loop = true;
			audio.Play();
			AudioChange = true;
		}
		
	}
	
	public void PlayCurrentClip ()
	{
		controlledAudioSource.Stop ();
		controlledAudioSource.clip = audioClips[iterator];
		currentAudioClipLength = audioClips[iterator].length;
		timer = 0;
		controlledAudioSource.Play ();
	}
	
	public void PlayFromIndex (int index)
	{
		if (index >= 0 && index < audioClips.Length)
		{
			iterator = index;
			PlayCurrentClip ();
			playlistEnded = false;
		}
		else
			Debug.Log("Index " + index + " is out of the audio clip range."); 
	}
	
	public void StopMusicFromPlaying ()
	{
		StopMusic = true;
	}
	
	
}
