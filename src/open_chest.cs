/*
 * Opens a chest with an animation and sound while the pointer is over it, and closes it when the
 * pointer leaves.
 */
using System;
using System.Collections;
[System.Serializable]
public class open_chest : UnityEngine.MonoBehaviour
{
	private bool isOpen;
	private bool isClosed;
	/** The sound that plays when the chest
	 *  open
	 */
	public UnityEngine.AudioClip Open;
	public open_chest()
	{
		this.isClosed = true;
	}
	/// <summary>
	/// isOpen is set at once, but isClosed is cleared only after 0.5 seconds, so the close on exit
	/// can start only half a second after the open.
	/// </summary>
	public virtual IEnumerator OnMouseOver()
	{
		if(!this.isOpen)
		{
			this.animation.Play("Open");
			this.audio.PlayOneShot(this.Open);
			this.isOpen = true;
			yield return new UnityEngine.WaitForSeconds(0.5f);
			this.isClosed = false;
		}
	}
	public virtual IEnumerator OnMouseExit()
	{
		if(!this.isClosed)
		{
			this.animation.Play("Close");
			this.audio.PlayOneShot(this.Open);
			this.isClosed = true;
			yield return new UnityEngine.WaitForSeconds(0.5f);
			this.isOpen = false;
		}
	}
}
