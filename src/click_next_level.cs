/*
 * NextLevel loads the scene whose build index is Level, restores time scale and raises the static
 * ResetWorld flag, which Start clears again. When the world number read at Start equals ThisWorld,
 * it first asks the persistent save_everything object to add a world.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

//external objects
[Serializable]
public class click_next_level : MonoBehaviour
{
	public GameObject WorldObject;
	public float Level;
	public static int AddLevel = 1;	//ADD WORLD NUMBER - THIS WILL POPULATE THE MENU SCREEN
	public static bool ResetWorld;
	private int WorldFinished;
	public float ThisWorld;
	
	public void Start()
	{
		ResetWorld = false;
		
		WorldFinished = save_everything.WorldNumber;
	}
	
	public void NextLevel()
	{
		 
		WorldObject = GameObject.Find("load_bonuses_weapons_progress");
		
		if(WorldFinished == ThisWorld)
		((save_everything)WorldObject.GetComponent(typeof(save_everything))).AddWorld();

		// The float is truncated, so a Level of 3.7 loads build index 3.
		Application.LoadLevel((int)Level);
		Time.timeScale = 1;
		
		ResetWorld = true;
		
	}
	
	public void OnMouseOver()
	{
		Text text = (Text)GameObject.Find("nextlevel_text").GetComponent(typeof(Text));
		text.color = Color.yellow;
	}
	
	public void OnMouseExit()
	{
		Text text = (Text)GameObject.Find("nextlevel_text").GetComponent(typeof(Text));
		text.color = new Color (0.24f, 0.10f, 0.10f);
	}

	public void Update(){
		
	}
	
}
