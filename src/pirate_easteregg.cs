/*
 * A click plays an open animation and sound and closes it two seconds later. New clicks stay
 * blocked until forty seconds after the pointer leaves.
 */
using System;
using System.Collections;
[System.Serializable]
public class pirate_easteregg : UnityEngine.MonoBehaviour
{
	private bool isOpen;
	private bool isClosed;
	public UnityEngine.AudioClip Open;
	public pirate_easteregg()
	{
		this.isClosed = true;
	}
	public virtual IEnumerator OnMouseDown()
	{
		if(!this.isOpen)
		{
			this.animation.Play("Open");
			this.audio.PlayOneShot(this.Open);
			this.isOpen = true;
			yield return new UnityEngine.WaitForSeconds(2);
			this.animation.Play("Close");
			this.isClosed = false;
		}
	}
	/// <summary>
	/// Runs only after a click has cleared isClosed; isOpen is then reset forty seconds later.
	/// </summary>
	public virtual IEnumerator OnMouseExit()
	{
		if(!this.isClosed)
		{
			this.isClosed = true;
			yield return new UnityEngine.WaitForSeconds(40);
			this.isOpen = false;
		}
	}
}
