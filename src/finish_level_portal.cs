/*
 * Any Player-tagged entry immediately sets EnteredGoal and shows the next-level button, its text
 * and four collectables menus, then freezes time half a second later. Start hides the button and
 * text, and Update follows click_next_level.ResetWorld.
 */
using UnityEngine;
using UI = UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class finish_level_portal : MonoBehaviour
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
		isFinished = detect_finished_flag.TakeFlagEnabled;
		Reset = click_next_level.ResetWorld;
	
		// While ResetWorld stays true, EnteredGoal is cleared every frame, so reaching the goal
		// during that time does not stick.
		if (Reset)
			ResetLevel ();
	}

	public IEnumerator OnTriggerEnter (Collider other)
	{
		
		// Unlike finish_level1, this does not check isFinished and does not wait before showing
		// the UI.
		if (other.tag == "Player") {
			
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
				// Scaled time is paused from here, and nothing in this class sets it back.
				Time.timeScale = 0;
			}
		}

	
	
	public void ResetLevel()
	{
		EnteredGoal = false;
	}
}
