using UnityEngine;

public partial class load_map_menu : MonoBehaviour
{
	/// <summary>
	/// Ends a pause: the next pause plays the map film from its start, Update keeps the time
	/// running, and Button hides the map buttons that PauseOn showed.
	/// </summary>
	public void PauseOff()
	{
		Pause = false;
		counter = 0;
		ForceUnPause = true;
		StartCoroutine_Auto(Button());
	}
	
	/// <summary>
	/// Starts the finish map on the first finished frame, so its film plays from the first picture.
	/// </summary>
	public void LoadFinishedLevel()
	{
		if (!LoadMap)
		{
			counter = 0;
			Pause = false;
		}
	}
}
