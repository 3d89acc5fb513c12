/*
 * Waits four seconds after Start, then loads the scene at build index Level, which defaults to 9.
 */
using System;
using System.Collections;
[System.Serializable]
public class loading_screen : UnityEngine.MonoBehaviour
{
	public float Level;
	public loading_screen()
	{
		this.Level = 9;
	}
	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(4);
		UnityEngine.Application.LoadLevel((int)this.Level);
	}
}
