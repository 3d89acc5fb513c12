using System;
using System.Collections;
[System.Serializable]
public class open_cannon : UnityEngine.MonoBehaviour
{
	private bool isOpen;
	private bool isClosed;
	/** The sound that plays when the cannon
	 *  opens
	 */
	public UnityEngine.AudioClip Open;
	/** If true, this prevents the object from running any
	 *  coroutines it is supposed to. This means that no
	 *  clicking can be done once the "Exit?" button is
	 *  clicked.
	 */
	public bool ExitMenu;
	public open_cannon()
	{
		this.isClosed = true;
	}
	public virtual IEnumerator OnMouseOver()
	{
		// isOpen and isClosed are each changed only half a second after the other. This keeps an
		// open or close from being interrupted midway.
		if(!this.ExitMenu && !this.isOpen)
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
		if(!this.ExitMenu && !this.isClosed)
		{
			this.animation.Play("Close");
			this.audio.PlayOneShot(this.Open);
			this.isClosed = true;
			yield return new UnityEngine.WaitForSeconds(0.5f);
			this.isOpen = false;
		}
	}
	/** Checks to see whether or not the "exit_game" script
	 *  makes this script stop all functions.
	 */
	public virtual void Update()
	{
		this.ExitMenu = exit_game.QuitMenu;
		if(this.ExitMenu)
		{
			if(!this.isClosed)
			{
				this.animation.Play("Close");
				this.isClosed = true;
				this.isOpen = false;
			}
		}
	}
}
