/*
 * Loads the scene whose build index is Scene truncated to int (2.9 loads 2), once per object.
 */
using System;
[System.Serializable]
public class go_back_worlds : UnityEngine.MonoBehaviour
{
	private bool startedLoad;
	public float Scene;
	public virtual void OnMouseDown()
	{
		if(!this.startedLoad)
		{
			UnityEngine.Application.LoadLevel((int)this.Scene);
			this.startedLoad = true;
		}
	}
}
