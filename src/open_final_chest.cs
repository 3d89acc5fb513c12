/*
 * Final chest that opens on hover and loads the menu scene on click, but only once
 * save_everything.WorldNumber is 16 and all sixteen DiamondsStored_n preferences equal 1. Update
 * polls those values and exit_game.QuitMenu each frame. isOpen and isClosed work as a pair to keep
 * the open and close animations from replaying while the pointer hovers.
 */
using UnityEngine;

[System.Serializable]
public class open_final_chest : MonoBehaviour
{
	public int GameFinished;
	public float MenuPage;
	private bool isOpen;
	private bool isClosed;
	public AudioClip Open;
	public bool ExitMenu;
	//Diamonds
	public bool Diamonds;
	public int Diamonds_1;
	public int Diamonds_2;
	public int Diamonds_3;
	public int Diamonds_4;
	public int Diamonds_5;
	public int Diamonds_6;
	public int Diamonds_7;
	public int Diamonds_8;
	public int Diamonds_9;
	public int Diamonds_10;
	public int Diamonds_11;
	public int Diamonds_12;
	public int Diamonds_13;
	public int Diamonds_14;
	public int Diamonds_15;
	public int Diamonds_16;

	public open_final_chest()
	{
		isClosed = true;
	}

	public void OnMouseDown()
	{
		// MenuPage is truncated to an int scene index, so 2.9 loads scene 2.
		if (GameFinished == 16 && Diamonds)
		{
			Application.LoadLevel((int)MenuPage);
		}
	}

	public System.Collections.IEnumerator OnMouseOver()
	{
		// OnMouseOver fires every frame while hovered, and isOpen keeps the animation from
		// restarting.
		if (!ExitMenu && !isOpen)
		{
			if (GameFinished == 16 && Diamonds)
			{
				animation.Play("Open");
				audio.PlayOneShot(Open);
				isOpen = true;
				// isClosed flips only after 0.5 s, so leaving before then skips the close and the
				// chest stays open until the next exit.
				yield return new WaitForSeconds(0.5f);
				isClosed = false;
			}
		}
	}
	
	public System.Collections.IEnumerator OnMouseExit()
	{
		if (!ExitMenu)
		{
			if (!isClosed)
			{
				animation.Play("Close");
				audio.PlayOneShot(Open);
				isClosed = true;
				yield return new WaitForSeconds(0.5f);
				isOpen = false;
			}
		}
	}
	
	public void Update()
	{
		// This runs before the reads below, so it uses last frame's values. Missing keys read as
		// 0, and once set, Diamonds is never cleared here.
		if (Diamonds_1 == 1 && Diamonds_2 == 1 && Diamonds_3 == 1 && Diamonds_4 == 1 && Diamonds_5 == 1 && Diamonds_6 == 1 && Diamonds_7 == 1 && Diamonds_8 == 1 && Diamonds_9 == 1 && Diamonds_10 == 1 && Diamonds_11 == 1 && Diamonds_12 == 1 && Diamonds_13 == 1 && Diamonds_14 == 1 && Diamonds_15 == 1 && Diamonds_16 == 1)
		{
			Diamonds = true;
		}
		ExitMenu = exit_game.QuitMenu;
		GameFinished = save_everything.WorldNumber;
		Diamonds_1 = PlayerPrefs.GetInt("DiamondsStored_1");
		Diamonds_2 = PlayerPrefs.GetInt("DiamondsStored_2");
		Diamonds_3 = PlayerPrefs.GetInt("DiamondsStored_3");
		Diamonds_4 = PlayerPrefs.GetInt("DiamondsStored_4");
		Diamonds_5 = PlayerPrefs.GetInt("DiamondsStored_5");
		Diamonds_6 = PlayerPrefs.GetInt("DiamondsStored_6");
		Diamonds_7 = PlayerPrefs.GetInt("DiamondsStored_7");
		Diamonds_8 = PlayerPrefs.GetInt("DiamondsStored_8");
		Diamonds_9 = PlayerPrefs.GetInt("DiamondsStored_9");
		Diamonds_10 = PlayerPrefs.GetInt("DiamondsStored_10");
		Diamonds_11 = PlayerPrefs.GetInt("DiamondsStored_11");
		Diamonds_12 = PlayerPrefs.GetInt("DiamondsStored_12");
		Diamonds_13 = PlayerPrefs.GetInt("DiamondsStored_13");
		Diamonds_14 = PlayerPrefs.GetInt("DiamondsStored_14");
		Diamonds_15 = PlayerPrefs.GetInt("DiamondsStored_15");
		Diamonds_16 = PlayerPrefs.GetInt("DiamondsStored_16");
		// While the quit menu is up, hover events are ignored and an open chest is closed here
		// without sound.
		if (ExitMenu)
		{
			if (!isClosed)
			{
				animation.Play("Close");
				isClosed = true;
				isOpen = false;
			}
		}
	}
}
