using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//external objects
[Serializable]
public class click_small_buttons : MonoBehaviour
{
	private bool Clicked;
	public bool Locked;
	public float Level; 
	public AudioClip Enter;
	
	/// <summary>
	/// Default of 9 applies to every instance until the Inspector sets Level.
	/// </summary>
	public click_small_buttons()
	{
		//You should never get here - meaning all levels should be set -
		//either by you pressing the button or not
		this.Level = 9f;
	}
	
	public void Click()
	{

		if(!Locked)
		{
			// Clicked stays true after the first click, so repeated clicks during the 0.5 second
			// wait start no second load.
			if(!Clicked)
			{
				StartCoroutine_Auto(Next());
				audio.PlayOneShot(Enter);
				Clicked = true;
			}
		}
	}
	
	public IEnumerator Next()
	{
		// The delay lets the Enter sound play before the scene changes.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel((int)Level);
		
	}
}
