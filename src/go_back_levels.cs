/*
 * Loads the worlds_menu scene on mouse down; startedLoad ignores any later clicks on this object.
 */
using System;
[System.Serializable]
public class go_back_levels : UnityEngine.MonoBehaviour
{
	private bool startedLoad;
	public virtual void OnMouseDown()
	{
		if(!this.startedLoad)
		{
			UnityEngine.Application.LoadLevel("worlds_menu");
			this.startedLoad = true;
		}
	}
}
