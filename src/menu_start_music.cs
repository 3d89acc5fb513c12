/*
 * Keeps one menu music object alive across scene loads and plays its clip, looping by default.
 * Each frame it reads the loaded scene index and switches itself off inside set ranges.
 */
using System;
[System.Serializable]
public class menu_start_music : UnityEngine.MonoBehaviour
{
	/** Checks if the menu music has started. */
	[System.NonSerialized]
	public static bool HasStarted;
	public bool Loop;
	public UnityEngine.AudioClip MenuMusic;
	public float LoadedLevel;
	public menu_start_music()
	{
		this.Loop = true;
	}
	public virtual void Awake()
	{
		// DontDestroyOnLoad keeps this object, and the music it is playing, alive when another
		// scene loads.
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
	}
	public virtual void Start()
	{
		// HasStarted is static, so the clip is assigned only when no earlier instance has set the
		// flag; Update clears it before deactivating.
		if(!menu_start_music.HasStarted)
		{
			this.audio.clip = this.MenuMusic;
		}
		this.audio.Play();
		UnityEngine.AudioListener.pause = false;
		menu_start_music.HasStarted = true;
		if(this.Loop)
		{
			this.audio.loop = true;
		}
	}
	public virtual void Update()
	{
		this.LoadedLevel = UnityEngine.Application.loadedLevel;
		// The bounds are strict: indices 8 to 14 match here, but 7 and 15 do not. The other ranges
		// match 17 to 23, 26 to 32 and 35 to 42.
		if(this.LoadedLevel > 7 && this.LoadedLevel < 15)
		{
			menu_start_music.HasStarted = false;
			this.gameObject.SetActive(false);
		}
		if(this.LoadedLevel > 16 && this.LoadedLevel < 24)
		{
			menu_start_music.HasStarted = false;
			this.gameObject.SetActive(false);
		}
		if(this.LoadedLevel > 25 && this.LoadedLevel < 33)
		{
			menu_start_music.HasStarted = false;
			this.gameObject.SetActive(false);
		}
		if(this.LoadedLevel > 34 && this.LoadedLevel < 43)
		{
			menu_start_music.HasStarted = false;
			this.gameObject.SetActive(false);
		}
	}
}
