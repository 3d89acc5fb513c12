/*
 * On click, switches to windowed mode when Window is true, and to full screen otherwise.
 */
using System;
[System.Serializable]
public class window_settings : UnityEngine.MonoBehaviour
{
	public bool Window;
	public virtual void OnClick()
	{
		if(this.Window)
		{
			UnityEngine.Screen.fullScreen = false;
		}
		if(!this.Window)
		{
			UnityEngine.Screen.fullScreen = true;
		}
	}
}
