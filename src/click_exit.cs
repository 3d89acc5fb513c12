using System;
using UnityEngine;
using UnityEngine.UI;

//external objects
[Serializable]
public class click_exit : MonoBehaviour
{
	public GameObject FinishLevel;
	
	public void Exit()
	{
		//This is added in the "finish_level_portal.cs" script
		// it will re-draw the white marks on the medals screen 
		((finish_level_portal)FinishLevel.GetComponent(typeof(finish_level_portal))).ResetLevel();

		Application.LoadLevel ("menu");
		// Restores normal time because pause sets timeScale to 0 and the value carries over into
		// the loaded scene.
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
