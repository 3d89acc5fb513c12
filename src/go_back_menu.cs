/*
 * Loads the menu scene on mouse down; startedLoad ignores any later clicks.
 */
using System;
[System.Serializable]
public class go_back_menu : UnityEngine.MonoBehaviour
{
	private bool startedLoad;
	public virtual void OnMouseDown()
	{
		if(!this.startedLoad)
		{
			UnityEngine.Application.LoadLevel("menu");
			this.startedLoad = true;
		}
	}
}
