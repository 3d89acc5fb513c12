/*
 * Drives the main menu: cannons that animate, fire and load a scene when clicked, a switch for the
 * menu music, and an exit confirmation dialog. The classes share state only through static flags.
 * Clicking the exit object sets exit_game.QuitMenu. Each cannon copies that flag every frame and
 * ignores clicks while it is set, and exit_game's Update uses it to show or hide the dialog images
 * and texts. The no button raises exit_game_no.NoExit for 0.1 seconds so that exit_game clears
 * QuitMenu, and the yes button plays a sound and quits after one second.
 */
using System;
using System.Collections;
[System.Serializable]
public class click_menu_cannons : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip Fire;
	/// <summary>
	/// Build index of the scene to load, truncated to int, so 2.0 and 2.9 both load scene 2.
	/// </summary>
	public float MenuPage;
	public UnityEngine.GameObject Explosion;
	/** A sound that plays when the cannon moves to
	 *  shoot
	 */
	public UnityEngine.AudioClip Pirate;
	public bool isPirate;
	/** If true, this prevents the object from running any
	 *  coroutines it is supposed to. This means that no
	 *  clicking can be done once the "Exit?" button is
	 *  clicked.
	 */
	public bool ExitMenu;
	private bool startedLoad;
	[System.NonSerialized]
	public static bool CanMiddleFired_help;
	public virtual void OnMouseDown()
	{
		if(!this.ExitMenu)
		{
			// startedLoad is set as soon as the sequence starts, so later clicks cannot start a
			// second coroutine.
			if(!this.startedLoad)
			{
				this.StartCoroutine_Auto(this.FireCannon());
				this.startedLoad = true;
			}
		}
	}
	/// <summary>
	/// The sequence takes about two seconds: the Open animation and the optional pirate sound, one
	/// second, the explosion particles and fire sound, another second, then the scene load.
	/// </summary>
	public virtual IEnumerator FireCannon()
	{
		this.animation.Play("Open");
		if(this.isPirate)
		{
			this.audio.PlayOneShot(this.Pirate);
		}
		yield return new UnityEngine.WaitForSeconds(1);
		((UnityEngine.ParticleSystem)this.Explosion.GetComponent(typeof(UnityEngine.ParticleSystem))).Play();
		this.audio.PlayOneShot(this.Fire);
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Application.LoadLevel((int)this.MenuPage);
	}
	/** Checks to see whether or not the "exit_game" script
	 *  makes this script stop all functions.
	 */
	public virtual void Update()
	{
		// Copied every frame, so the cannon stops taking clicks while the exit dialog is open.
		this.ExitMenu = exit_game.QuitMenu;
	}
}
[System.Serializable]
public class enable_menu_music : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MenuMusic;
	public virtual void Start()
	{
		this.MenuMusic.SetActive(true);
	}
}
[System.Serializable]
public class exit_game : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static bool QuitMenu;
	public bool Nope;
	public virtual void OnMouseDown()
	{
		exit_game.QuitMenu = true;
	}
	/** Simply recognizes if exit_game_no is being clicked
	 *  then it acts accordingly.
	 */
	public virtual void Update()
	{
		UnityEngine.UI.RawImage overboard = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("overboard").GetComponent(typeof(UnityEngine.UI.RawImage));
		UnityEngine.UI.RawImage yeah = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("button_yeah").GetComponent(typeof(UnityEngine.UI.RawImage));
		UnityEngine.UI.RawImage nope = (UnityEngine.UI.RawImage)UnityEngine.GameObject.Find("button_nope").GetComponent(typeof(UnityEngine.UI.RawImage));
		UnityEngine.UI.Text Text = (UnityEngine.UI.Text)UnityEngine.GameObject.Find("Text").GetComponent(typeof(UnityEngine.UI.Text));
		UnityEngine.UI.Text nopetext = (UnityEngine.UI.Text)UnityEngine.GameObject.Find("nope").GetComponent(typeof(UnityEngine.UI.Text));
		UnityEngine.UI.Text yeahtext = (UnityEngine.UI.Text)UnityEngine.GameObject.Find("yeah").GetComponent(typeof(UnityEngine.UI.Text));
		// NoExit is checked before the show and hide branches, so a no click hides the dialog in
		// the same frame.
		if(exit_game_no.NoExit)
		{
			exit_game.QuitMenu = false;
		}
		if(!exit_game.QuitMenu)
		{
			Text.enabled = false;
			overboard.enabled = false;
			yeah.enabled = false;
			nope.enabled = false;
			nopetext.enabled = false;
			yeahtext.enabled = false;
		}
		if(exit_game.QuitMenu)
		{
			Text.enabled = true;
			overboard.enabled = true;
			yeah.enabled = true;
			nope.enabled = true;
			nopetext.enabled = true;
			yeahtext.enabled = true;
		}
	}
}
[System.Serializable]
public class exit_game_no : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static bool NoExit;
	public virtual void Start()
	{
		exit_game_no.NoExit = false;
	}
	/// <summary>
	/// The 0.1 second reset makes NoExit a short pulse; if it stayed true, every later exit click
	/// would be cleared again.
	/// </summary>
	public virtual void OnClicked()
	{
		exit_game_no.NoExit = true;
		this.StartCoroutine_Auto(this.Reset());
	}
	public virtual IEnumerator Reset()
	{
		yield return new UnityEngine.WaitForSeconds(0.1f);
		exit_game_no.NoExit = false;
	}
}
[System.Serializable]
public class exit_game_yes : UnityEngine.MonoBehaviour
{
	private bool Clicked;
	/** Sound played when the game is quit when the menu
	 *  is clicked.
	 */
	public UnityEngine.AudioClip Quit;
	public virtual void OnClick()
	{
		// The quit coroutine starts only once, but the Quit sound plays on every click.
		if(!this.Clicked)
		{
			this.StartCoroutine_Auto(this.Next());
		}
		this.audio.PlayOneShot(this.Quit);
		this.Clicked = true;
	}
	public virtual IEnumerator Next()
	{
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Application.Quit();
	}
}
