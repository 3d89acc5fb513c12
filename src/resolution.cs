using System;
[System.Serializable]
public class resolution : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Settings 1 to 6 select a preset windowed size at 60 Hz. Other values do nothing on click.
	/// </summary>
	public float WindowSettings;
	public resolution()
	{
		this.WindowSettings = (float)1;
	}
	public virtual void OnClick()
	{
		if(this.WindowSettings == 1)
		{
			// The false argument always means windowed, so picking a size also leaves fullscreen.
			UnityEngine.Screen.SetResolution((int)640,(int)480,false,(int)60);
		}
		if(this.WindowSettings == 2)
		{
			UnityEngine.Screen.SetResolution((int)800,(int)600,false,(int)60);
		}
		if(this.WindowSettings == 3)
		{
			UnityEngine.Screen.SetResolution((int)1024,(int)768,false,(int)60);
		}
		if(this.WindowSettings == 4)
		{
			UnityEngine.Screen.SetResolution((int)1280,(int)720,false,(int)60);
		}
		if(this.WindowSettings == 5)
		{
			UnityEngine.Screen.SetResolution((int)1680,(int)1050,false,(int)60);
		}
		if(this.WindowSettings == 6)
		{
			UnityEngine.Screen.SetResolution((int)1920,(int)1080,false,(int)60);
		}
	}
}
