/*
 * Sets a windowed resolution at 60 Hz on click, chosen by WindowSettings: 1 gives 640x480, up to 6
 * for 1920x1080.
 */
using System;
[System.Serializable]
public class resolution : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Defaults to 1; values outside 1 to 6, or with a fraction, leave the resolution unchanged.
	/// </summary>
	public float WindowSettings;
	public resolution()
	{
		this.WindowSettings = 1;
	}
	public virtual void OnClick()
	{
		if(this.WindowSettings == 1)
		{
			UnityEngine.Screen.SetResolution(640,480,false,60);
		}
		if(this.WindowSettings == 2)
		{
			UnityEngine.Screen.SetResolution(800,600,false,60);
		}
		if(this.WindowSettings == 3)
		{
			UnityEngine.Screen.SetResolution(1024,768,false,60);
		}
		if(this.WindowSettings == 4)
		{
			UnityEngine.Screen.SetResolution(1280,720,false,60);
		}
		if(this.WindowSettings == 5)
		{
			UnityEngine.Screen.SetResolution(1680,1050,false,60);
		}
		if(this.WindowSettings == 6)
		{
			UnityEngine.Screen.SetResolution(1920,1080,false,60);
		}
	}
}
