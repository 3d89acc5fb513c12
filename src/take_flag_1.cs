/*
 * Captures a flag when the player enters its trigger while both tower defense statics are false.
 * The flag lowers, the base object Flag002_1 gets the new texture after 1 s, the flag rises and
 * then idles a second later. The Lives, Health and Ammo objects hidden at Start are then shown.
 * FlagChanged blocks a second capture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class take_flag_1 : MonoBehaviour
{
	public GameObject Flag;
	public GameObject Lives;
	public GameObject Health;
	public GameObject Ammo;
	public Texture texture;

	private bool FlagDone;
	private bool DefenseLeft;
	private bool DefenseRight;
	
	[System.NonSerialized]
	public static bool FlagTaken = false;
	
	public bool FlagChanged = false;
	
	public AudioClip aSound;
	
	public void Start () 
	{
		FlagTaken = false;
		
		Lives.SetActive(false);
		Health.SetActive(false);
		Ammo.SetActive(false);
	}
	
	public void Update()
	{
		DefenseLeft = towers_damage_left_1.EnabledLeft;
		DefenseRight = towers_damage_right_1.EnabledRight;
		
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player" && !DefenseLeft && !DefenseRight && !FlagChanged)
		{
			StartCoroutine(Take());
		}
	}
	
	public IEnumerator Take()
	{
		// The base is looked up before the wait, so it must exist when the capture starts.
		GameObject FlagBase = GameObject.Find("Flag002_1");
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
		
		Lives.SetActive(true);
		Health.SetActive(true);
		Ammo.SetActive(true);
		
		StartCoroutine(Reset());
	}
	
	public IEnumerator Reset()
	{
		yield return new WaitForSeconds(1);
		Flag.animation.Play("Idle");
	}
}
