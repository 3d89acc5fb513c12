/*
 * Captures the flag once detect_finished_flag reports more than 36 objects in its trigger. The
 * flag lowers, Flag002 gets the new texture after 1 s, the flag rises, and the static FlagTaken
 * becomes true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class take_flag_level1 : MonoBehaviour
{
	public GameObject Flag;
	public Texture texture;
	
	private bool CanTake;

	private bool FlagDone;
	
	[System.NonSerialized]
	public static bool FlagTaken = false;
	
	/// <summary>
	/// FlagChanged is static here, so one capture blocks every instance of this script until a
	/// Start resets it.
	/// </summary>
	[System.NonSerialized]
	public static bool FlagChanged = false;
	
	public AudioClip aSound;

	public void Start()
	{
		FlagTaken = false;
		FlagChanged = false;
	}
	
	public void Update () 
	{
		CanTake = detect_finished_flag.TakeFlagEnabled;
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player" && !FlagChanged && CanTake)
		{
			StartCoroutine(Take());
		}
	}
	
	public IEnumerator Take()
	{
		GameObject FlagBase = GameObject.Find("Flag002");
		// Set at once, so entering again during the wait starts no second capture.
		FlagChanged = true;
		if(!FlagDone)
			Flag.animation.Play("Down");
		
		yield return new WaitForSeconds(1);
		
		FlagBase.renderer.material.mainTexture = texture;

		audio.PlayOneShot(aSound);
		Flag.animation.Play("Up");
		FlagDone = true;
		FlagTaken = true;
		StartCoroutine(Reset());
	}
	
	public IEnumerator Reset()
	{
		yield return new WaitForSeconds(1);
		Flag.animation.Play("Idle");
	}

}
