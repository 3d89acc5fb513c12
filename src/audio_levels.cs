/*
 * Each click raises or lowers the global listener volume by one, depending on AudioPositive.
 */
using System;
[System.Serializable]
public class audio_levels : UnityEngine.MonoBehaviour
{
	public bool AudioPositive;
	public virtual void OnClick()
	{
		if(this.AudioPositive)
		{
			UnityEngine.AudioListener.volume += 1;
		}
		if(!this.AudioPositive)
		{
			UnityEngine.AudioListener.volume -= 1;
		}
	}
}
