using System;
using System.Collections;
[System.Serializable]
public class click_level : UnityEngine.MonoBehaviour
{
	private bool Clicked;
	public float LevelEnabled;
	public float ButtonLevel;
	/** Level button with text image */
	public UnityEngine.GameObject ButtonObject;
	/** Text that appears when locked */
	public UnityEngine.GameObject LockedText;
	/** Text that appears when unlocked */
	public UnityEngine.GameObject Text;
	/** Loads the Scene Number of Level Select. */
	public float Level;
	/** A sound that plays when you are clicked
	 *  level.
	 */
	public UnityEngine.AudioClip Enter;
	public virtual void Start()
	{
		// Progress is read once here, so a change to save_everything.WorldNumber after Start is
		// not seen until the scene reloads.
		LevelEnabled = save_everything.WorldNumber;
		UnityEngine.UI.RawImage buttonImage = (UnityEngine.UI.RawImage)this.ButtonObject.GetComponent(typeof(UnityEngine.UI.RawImage));
		// Equal values count as unlocked. For example, progress 3 unlocks buttons 1 to 3 and dims
		// button 4.
		if(!(this.LevelEnabled < this.ButtonLevel))
		{
			buttonImage.color = new UnityEngine.Color(1,1,1,1);
			this.LockedText.SetActive(false);
			this.Text.SetActive(true);
		}
		else
		{
			this.LockedText.SetActive(true);
			this.Text.SetActive(false);
			// Locked buttons are dimmed to 10% grey but stay fully opaque.
			buttonImage.color = new UnityEngine.Color(0.1f,0.1f,0.1f,1);
		}
	}
	public virtual void Click()
	{
		// Clicked is never reset, so only the first click on an unlocked button starts a load.
		if(!(this.LevelEnabled < this.ButtonLevel) && !this.Clicked)
		{
			this.StartCoroutine_Auto(this.Next());
			this.audio.PlayOneShot(this.Enter);
			this.Clicked = true;
		}
	}
	public virtual IEnumerator Next()
	{
		// The half-second delay lets the Enter sound start before the scene is replaced.
		yield return new UnityEngine.WaitForSeconds(0.5f);
		UnityEngine.Application.LoadLevel((int)this.Level);
	}
}
