/*
 * Once the flag is taken, the Player reaching this goal shows the next-level button, its text and
 * four collectables menus after 2 seconds, then freezes time. Update mirrors
 * detect_finished_flag.TakeFlagEnabled and click_next_level.ResetWorld each frame, and Start hides
 * the button and text.
 */
using UnityEngine;
using UI = UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class finish_level1 : MonoBehaviour
{
	public static bool EnteredGoal;
	private bool isFinished;
	private bool Reset;

	public void Start()
	{
		EnteredGoal = false;

		UI::Button GuiNextLevel = (UI::Button)GameObject.Find ("nextlevel").GetComponent (typeof(UI::Button));
		GuiNextLevel.enabled = false;
		UI::Text GuiTextNextLevel = (UI::Text)GameObject.Find ("nextlevel_text").GetComponent (typeof(UI::Text));
		GuiTextNextLevel.enabled = false;
	}

	public void Update()
	{
		// The trigger sees the flag state as of the last Update.
		isFinished = detect_finished_flag.TakeFlagEnabled;
		Reset = click_next_level.ResetWorld;

		if (Reset)
			ResetLevel ();
	}

	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
			// Entering before the flag is taken does nothing, and the player must leave and
			// re-enter afterwards.
			if (isFinished) {
				yield return new WaitForSeconds(2);

				EnteredGoal = true;

				UI::Button GuiNextLevel = (UI::Button)GameObject.Find ("nextlevel").GetComponent (typeof(UI::Button));
				GuiNextLevel.enabled = true;
				UI::Text GuiTextNextLevel = (UI::Text)GameObject.Find ("nextlevel_text").GetComponent (typeof(UI::Text));
				GuiTextNextLevel.enabled = true;

				#region Extra Menu Display
				UI::RawImage GuiChestMenu = (UI::RawImage)GameObject.Find ("Chest_collectables_menu").GetComponent (typeof(UI::RawImage));
				GuiChestMenu.enabled = true;
				UI::RawImage GuiCoinMenu = (UI::RawImage)GameObject.Find ("Coin_collectables_menu").GetComponent (typeof(UI::RawImage));
				GuiCoinMenu.enabled = true;
				UI::RawImage GuiMapMenu = (UI::RawImage)GameObject.Find ("Map_collectables_menu").GetComponent (typeof(UI::RawImage));
				GuiMapMenu.enabled = true;
				UI::RawImage GuiDiamondMenu = (UI::RawImage)GameObject.Find ("Diamond_collectables_menu").GetComponent (typeof(UI::RawImage));
				GuiDiamondMenu.enabled = true;
				#endregion

				yield return new WaitForSeconds(0.5f);
				// Half a second after the menus appear, timeScale 0 pauses scaled time, and
				// nothing here restores it.
				Time.timeScale = 0;
			}
		}
	}
	
	/// <summary>
	/// Only clears EnteredGoal; the UI is left as it is.
	/// </summary>
	public void ResetLevel()
	{
		EnteredGoal = false;
	}
}
