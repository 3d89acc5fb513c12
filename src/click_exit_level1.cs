/*
 * Exit resets the finish_level1 goal on FinishLevel, loads the menu scene and restores normal time
 * scale; the hover handlers recolour the exit_text label.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

//external objects
[Serializable]
public class click_exit_level1 : MonoBehaviour
{
	/// <summary>
	/// The object with finish_level1, whose goal Exit resets.
	/// </summary>
	public GameObject FinishLevel;


	public void Exit()
	{
		((finish_level1)FinishLevel.GetComponent(typeof(finish_level1))).ResetLevel();

		Application.LoadLevel("menu");
		// Time.timeScale is global and outlives the scene change, so it is reset here.
		Time.timeScale = 1;	
	}
	
	public void OnMouseOver()
	{
		Text text = (Text)GameObject.Find("exit_text").GetComponent(typeof(Text));
		text.color = Color.yellow;
	}
	
	public void OnMouseExit()
	{
		Text text = (Text)GameObject.Find("exit_text").GetComponent(typeof(Text));
		text.color = new Color (0.24f, 0.10f, 0.10f);
	}
	
}
