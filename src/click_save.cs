using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

//external objects
[Serializable]
public class click_save : MonoBehaviour
{

	/// <summary>
	/// Writes out PlayerPrefs, which save_everything keeps current, so progress survives a run
	/// that ends without Application.Quit.
	/// </summary>
	public void Save()
	{
		PlayerPrefs.Save();
	}	
	
	public void OnMouseOver()
	{
		Text text = (Text)GameObject.Find("save_text").GetComponent(typeof(Text));
		text.color = Color.yellow;
	}
	
	public void OnMouseExit()
	{
		Text text = (Text)GameObject.Find("save_text").GetComponent(typeof(Text));
		text.color = new Color (0.24f, 0.10f, 0.10f);
	}
}
