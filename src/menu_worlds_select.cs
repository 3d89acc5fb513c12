/*
 * Handles the world select buttons for four worlds. Each button shows a preview image, found by
 * name, while the pointer is over it, and loads its world scene a short time after a click. Each
 * class hides its preview at Start, shows it on hover only when its _on flag is true, and hides it
 * on exit whatever the flag. Click plays the Enter sound once and starts the delayed load.
 * Antarctic and Caribbean set their flag to true in the constructor, while Egyptia and Indian keep
 * the bool default of false.
 */
using System;
using System.Collections;
[System.Serializable]
public class click_antarctic : UnityEngine.MonoBehaviour
{
	private bool Clicked;
	/** Sound to play when hitting one of the worlds */
	public UnityEngine.AudioClip Enter;
	public bool Antarctic_on;
	public click_antarctic()
	{
		this.Antarctic_on = true;
	}
	public virtual void Start()
	{
		// Hides the preview when the scene loads; the image is found by the object name Antarctic.
		UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Antarctic").GetComponent(typeof(UnityEngine.UI.RawImage));
		screen.enabled = false;
	}
	/// <summary>
	/// Runs every frame the pointer is over the collider, so the preview stays shown while
	/// Antarctic_on is true.
	/// </summary>
	public virtual void OnMouseOver()
	{
		if(this.Antarctic_on)
		{
			UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Antarctic").GetComponent(typeof(UnityEngine.UI.RawImage));
			screen.enabled = true;
		}
	}
	/// <summary>
	/// Hides the preview whether or not Antarctic_on is set.
	/// </summary>
	public virtual void OnMouseExit()
	{
		UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Antarctic").GetComponent(typeof(UnityEngine.UI.RawImage));
		screen.enabled = false;
	}
	/// <summary>
	/// Plays the Enter sound and starts the delayed load only once; after that, Clicked makes later
	/// calls do nothing.
	/// </summary>
	public virtual void Click()
	{
		if(!this.Clicked)
		{
			this.StartCoroutine_Auto(this.Next());
			this.audio.PlayOneShot(this.Enter);
			this.Clicked = true;
		}
	}
	public virtual IEnumerator Next()
	{
		// Waits two seconds, then loads the antarctic scene by name.
		yield return new UnityEngine.WaitForSeconds(2);
		UnityEngine.Application.LoadLevel("antarctic");
	}
}
[System.Serializable]
public class click_caribbean : UnityEngine.MonoBehaviour
{
	private bool Clicked;
	/** Sound played when you got to a world */
	public UnityEngine.AudioClip Enter;
	public bool Caribbean_on;
	public click_caribbean()
	{
		this.Caribbean_on = true;
	}
	public virtual void Start()
	{
		UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Caribbean").GetComponent(typeof(UnityEngine.UI.RawImage));
		screen.enabled = false;
	}
	public virtual void OnMouseOver()
	{
		if(this.Caribbean_on)
		{
			UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Caribbean").GetComponent(typeof(UnityEngine.UI.RawImage));
			screen.enabled = true;
		}
	}
	public virtual void OnMouseExit()
	{
		UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Caribbean").GetComponent(typeof(UnityEngine.UI.RawImage));
		screen.enabled = false;
	}
	/// <summary>
	/// Uses the same once-only click as click_antarctic: a sound, a delayed load, then Clicked
	/// blocks repeats.
	/// </summary>
	public virtual void Click()
	{
		if(!this.Clicked)
		{
			this.StartCoroutine_Auto(this.Next());
			this.audio.PlayOneShot(this.Enter);
			this.Clicked = true;
		}
	}
	public virtual IEnumerator Next()
	{
		// Caribbean waits 1.5 seconds, not the two seconds the other worlds use.
		yield return new UnityEngine.WaitForSeconds(1.5f);
		UnityEngine.Application.LoadLevel("caribbean");
	}
}
[System.Serializable]
public class click_egyptia : UnityEngine.MonoBehaviour
{
	private bool Clicked;
	/** Sound played when you got to a world */
	public UnityEngine.AudioClip Enter;
	/// <summary>
	/// No constructor sets this, so it starts false and the hover preview stays hidden unless it is
	/// set to true in the inspector.
	/// </summary>
	public bool Egyptia_on;
	public virtual void Start()
	{
		UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Egyptia").GetComponent(typeof(UnityEngine.UI.RawImage));
		screen.enabled = false;
	}
	public virtual void OnMouseOver()
	{
		if(this.Egyptia_on)
		{
			UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Egyptia").GetComponent(typeof(UnityEngine.UI.RawImage));
			screen.enabled = true;
		}
	}
	public virtual void OnMouseExit()
	{
		UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Egyptia").GetComponent(typeof(UnityEngine.UI.RawImage));
		screen.enabled = false;
	}
	public virtual void Click()
	{
		if(!this.Clicked)
		{
			this.StartCoroutine_Auto(this.Next());
			this.audio.PlayOneShot(this.Enter);
			this.Clicked = true;
		}
	}
	public virtual IEnumerator Next()
	{
		yield return new UnityEngine.WaitForSeconds(2);
		// Loads the scene named egyptian, which is not the same as the Egyptia preview object
		// name.
		UnityEngine.Application.LoadLevel("egyptian");
	}
}
[System.Serializable]
public class click_india : UnityEngine.MonoBehaviour
{
	private bool Clicked;
	/** Sound played when you got to a world */
	public UnityEngine.AudioClip Enter;
	/// <summary>
	/// Starts false like Egyptia_on, with the same effect on the Indian preview.
	/// </summary>
	public bool Indian_on;
	public virtual void Start()
	{
		UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Indian").GetComponent(typeof(UnityEngine.UI.RawImage));
		screen.enabled = false;
	}
	public virtual void OnMouseOver()
	{
		if(this.Indian_on)
		{
			UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Indian").GetComponent(typeof(UnityEngine.UI.RawImage));
			screen.enabled = true;
		}
	}
	public virtual void OnMouseExit()
	{
		UnityEngine.UI.RawImage screen = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("Indian").GetComponent(typeof(UnityEngine.UI.RawImage));
		screen.enabled = false;
	}
	public virtual void Click()
	{
		if(!this.Clicked)
		{
			this.StartCoroutine_Auto(this.Next());
			this.audio.PlayOneShot(this.Enter);
			this.Clicked = true;
		}
	}
	public virtual IEnumerator Next()
	{
		yield return new UnityEngine.WaitForSeconds(2);
		// Waits two seconds, then loads the indian scene.
		UnityEngine.Application.LoadLevel("indian");
	}
}
