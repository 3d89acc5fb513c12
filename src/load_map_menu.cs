/*
 * Runs the pause and level-finished map panel. Each frame Update copies static flags from the
 * continue button and both goal scripts, opens the pause panel on the Pause input, and steps a
 * short picture sequence onto this object's material; the pictures come from the Resources folder
 * named by imageFolderName. Pause and finish share one counter and one nextPic timer. Once a goal
 * flag is seen, LevelFinished stays set and blocks further pausing and the pause-driven frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public partial class load_map_menu : MonoBehaviour
{
	public string imageFolderName = "Map";
	public bool MakeTexture;
	public UnityScript.Lang.Array pictures = new UnityScript.Lang.Array();
	public int counter;
	public bool Film = true;
	public float PictureRateInSeconds = 1f;
	private bool Pause;
	private bool LevelFinished;
	private bool LevelFinished_flag;
	private bool LevelFinished_portal;
	private bool LoadMap;
	private float nextPic;
	private bool EscPressed;
	private bool ForceUnPause;
	public bool ContinueButton;
	
	/// <summary>
	/// After 0.15 seconds, hides the next-button group in sailing_1, Indian_1 and Egypt_1, and the
	/// back-button group in any other scene; it hides nothing once LevelFinished is set.
	/// </summary>
	public IEnumerator Button()
	{
		
		Button ShortMenuMapNextButton = (Button)GameObject.Find("shortmenu_map_button_next").GetComponent(typeof(Button));
		Text ShortMenuMapNextText = (Text)GameObject.Find("shortmenu_map_next_text").GetComponent(typeof(Text));
		RawImage ShortMenuMapNextImage = (RawImage)GameObject.Find("exit_next_arrow").GetComponent(typeof(RawImage));
		
		Button ShortMenuMapBackButton = (Button)GameObject.Find("menu_map_button_back").GetComponent(typeof(Button));
		Text ShortMenuMapBackText = (Text)GameObject.Find("shortmenu_map_back_text").GetComponent(typeof(Text));
		RawImage ShortMenuMapNextImageOne = (RawImage)GameObject.Find("exit_back_arrow_one").GetComponent(typeof(RawImage));
		RawImage ShortMenuMapNextImageTwo = (RawImage)GameObject.Find("exit_back_arrow_two").GetComponent(typeof(RawImage));
		RawImage ShortMenuMapNextImageThree = (RawImage)GameObject.Find("exit_back_arrow_three").GetComponent(typeof(RawImage));
		
		if(!LevelFinished)
		{
			
			if(Application.loadedLevelName == "sailing_1" ||
			   Application.loadedLevelName == "Indian_1" ||
			   Application.loadedLevelName == "Egypt_1")
			{
				
				yield return new WaitForSeconds(0.15f);
				
				ShortMenuMapNextButton.enabled = false;
				ShortMenuMapNextText.enabled = false;
				ShortMenuMapNextImage.enabled = false;
			}
			
			else
			{ 
				
				yield return new WaitForSeconds(0.15f);
				
				ShortMenuMapBackButton.enabled = false;
				ShortMenuMapBackText.enabled = false;
				ShortMenuMapNextImageOne.enabled = false;
				ShortMenuMapNextImageTwo.enabled = false;
				ShortMenuMapNextImageThree.enabled = false;
			}
			
		}
		
	}
	
	public void Start()
	{
		PauseOff();
		
		Time.timeScale = 1;
		
		// When Film is set, frames change every 1/24 second, 0.041666668.
		if(Film)
			PictureRateInSeconds = 0.041666668f;
		
		// Update casts these entries to Texture, so the folder should hold textures only.
		object[] Resource = Resources.LoadAll(imageFolderName);
		
		for (int i = 0; i < Resource.Length; i++)
			pictures.Add(Resource[i]);
		
	}
	
	
	/// <summary>
	/// Counterpart of Button: after the same delay it shows the group that Button hides, chosen by
	/// scene name in the same way.
	/// </summary>
	public IEnumerator PauseOn()
	{
		
		//These are the buttons in this plane
		Button ShortMenuMapNextButton = (Button)GameObject.Find("shortmenu_map_button_next").GetComponent(typeof(Button));
		Text ShortMenuMapNextText = (Text)GameObject.Find("shortmenu_map_next_text").GetComponent(typeof(Text));
		RawImage ShortMenuMapNextImage = (RawImage)GameObject.Find("exit_next_arrow").GetComponent(typeof(RawImage));
		
		Button ShortMenuMapBackButton = (Button)GameObject.Find("menu_map_button_back").GetComponent(typeof(Button));
		Text ShortMenuMapBackText = (Text)GameObject.Find("shortmenu_map_back_text").GetComponent(typeof(Text));
		RawImage ShortMenuMapNextImageOne = (RawImage)GameObject.Find("exit_back_arrow_one").GetComponent(typeof(RawImage));
		RawImage ShortMenuMapNextImageTwo = (RawImage)GameObject.Find("exit_back_arrow_two").GetComponent(typeof(RawImage));
		RawImage ShortMenuMapNextImageThree = (RawImage)GameObject.Find("exit_back_arrow_three").GetComponent(typeof(RawImage));
		
		if(!LevelFinished)
		{
			
			if(Application.loadedLevelName == "sailing_1" ||
			   Application.loadedLevelName == "Indian_1" ||
			   Application.loadedLevelName == "Egypt_1")
			{
				
				yield return new WaitForSeconds(0.15f);
				
				ShortMenuMapNextButton.enabled = true;
				ShortMenuMapNextText.enabled = true;
				ShortMenuMapNextImage.enabled = true;
			}
			
			else
			{ 
				
				yield return new WaitForSeconds(0.15f);
				
				ShortMenuMapBackButton.enabled = true;
				ShortMenuMapBackText.enabled = true;
				ShortMenuMapNextImageOne.enabled = true;
				ShortMenuMapNextImageTwo.enabled = true;
				ShortMenuMapNextImageThree.enabled = true;
			}
			
			
		}
		
		yield return new WaitForSeconds(0.1f);
		
		PauseOn();
		
	}
	
	
	public void Update()
	{
		
		
		// ContinueDown stays true for 0.2 seconds, so the continue branch below runs on every
		// frame of that window.
		ContinueButton = click_continue.ContinueDown;
		LevelFinished_flag = finish_level1.EnteredGoal;
		LevelFinished_portal = finish_level_portal.EnteredGoal;
		
		
		if (Input.GetButtonDown("Pause"))
		{
			
			// EscPressed blocks a second PauseOn until Continue clears it.
			if (!EscPressed && !LevelFinished)
			{
				
				StartCoroutine_Auto(PauseOn());
				
				EscPressed = true;
				Pause = true;
			}
		}
		
		
		if (ForceUnPause && !LevelFinished)
		{
			
			Time.timeScale = 1;
		}
		
		// This is checked before the goal flags below, so LoadFinishedLevel first runs on the
		// frame after a goal is seen and then on every frame after that.
		if (LevelFinished)
		{
			
			LoadFinishedLevel();
			LoadMap = true;
		}
		
		if (LevelFinished_flag)
		{
			SetLevelFinished();
		}
		
		if (LevelFinished_portal)
		{
			SetLevelFinished();
		}
		
		if (!LevelFinished)
		{
			
			LoadMap = false;
		}
		
		if(ContinueButton)
		{
			PauseOff();
			EscPressed = false; 			
		}
		
		// Caps counter at 9; with the < 8 tests below, any counter of 8 or more stops the
		// sequence.
		if(counter >= 9) counter = 9;
		
		// Starting from counter 0, each step increments before reading, so pictures 1 to 8 are
		// shown and index 0 is not. At 1/24 second a step, the eight steps take about a third of a
		// second. Time.time is scaled, so the steps stall at time scale 0.
		if (Pause 
		    && !LoadMap 
		    && !(Time.time <= nextPic)
		    && counter < 8 ){
			
			nextPic = Time.time + PictureRateInSeconds;
			counter ++;
			if (MakeTexture) {
				renderer.material.mainTexture = (Texture)pictures[counter];
				
			}
		}
		
		// The finish map plays the same frames; LoadFinishedLevel starts them again from the first.
		if (LoadMap 
		    && !(Time.time <= nextPic)
		    && counter < 8 ){
			
			nextPic = Time.time + PictureRateInSeconds;
			counter ++;
			
			if (MakeTexture) {
				renderer.material.mainTexture = (Texture)pictures[counter];
				
			}
		}
		
	}
	
	/// <summary>
	/// Update treats this as final: pausing is refused and the finish map plays instead.
	/// </summary>
	public void SetLevelFinished()
	{
		LevelFinished = true;
		
	}
}
