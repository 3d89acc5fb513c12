using UnityEngine;
using System.Collections;

[System.Serializable]
public class take_flag : MonoBehaviour
{
	public GameObject Flag;
	public Texture texture;

	private bool FlagDone;
	private bool DefenseLeft;
	private bool DefenseRight;
	
	[System.NonSerialized]
	public static bool FlagTaken = false;
	
	[System.NonSerialized]
	public static bool OpenDoors = false;
	
	public bool FlagChanged = false;
	
	public AudioClip aSound;
	
	/// <summary>
	/// Statics outlive scene loads, so FlagTaken and OpenDoors are reset per scene.
	/// </summary>
	public void Start () 
	{
		FlagTaken = false;
		OpenDoors = false;
	}
	
	public void Update()
	{
		DefenseLeft = towers_damage_left.EnabledLeft;
		DefenseRight = towers_damage_right.EnabledRight;
		
	}
	
	public void OnTriggerEnter(Collider other)
	{
		// Capture needs both towers down and the flag not already changed.
		if(other.tag == "Player" && !DefenseLeft && !DefenseRight && !FlagChanged)
		{
			StartCoroutine(Take());
		}
	}
	
	/// <summary>
	/// Lowers the flag, swaps the base texture after 1 s, then raises it. The flag cannot be
	/// retaken, and OpenDoors stays true until the next Start. A "Flag002" object must exist.
	/// </summary>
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
		OpenTheDoors();
		StartCoroutine(Reset());
	}
	
	public IEnumerator Reset()
	{
		yield return new WaitForSeconds(1);
		Flag.animation.Play("Idle");
	}
	
	public void OpenTheDoors()
	{
		OpenDoors = true;
	}

}
