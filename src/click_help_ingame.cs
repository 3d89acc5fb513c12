/*
 * On mouse down, waits 0.4 seconds, then loads the help_more scene and sets startedLoad.
 */
using System;
using System.Collections;
[System.Serializable]
public class click_help_ingame : UnityEngine.MonoBehaviour
{
	private bool startedLoad;
	public virtual IEnumerator OnMouseDown()
	{
		if(!this.startedLoad)
		{
			yield return new UnityEngine.WaitForSeconds(0.4f);
			UnityEngine.Application.LoadLevel("help_more");
			this.startedLoad = true;
		}
	}
}
