/*
 * Plays Open on both doors and one sound the first time a Player- or Rocket-tagged collider enters
 * this trigger; Opened, set by whichever branch runs, blocks any repeat.
 */
using UnityEngine;
 
[System.Serializable]
public class open_spawn_doors : MonoBehaviour
{
	public GameObject Door_right;
	public GameObject Door_left;
	public AudioClip aSound;
	private bool Opened;
	
	public void OnTriggerEnter(Collider collision)
	{	
		if (collision.tag == "Player" && !Opened)
		{	
			Door_right.animation.Play("Open");	
			Door_left.animation.Play("Open");	
			audio.PlayOneShot(aSound);
			Opened = true;
		}
		if (collision.tag == "Rocket" && !Opened)
		{	
			Door_right.animation.Play("Open");	
			Door_left.animation.Play("Open");	
			audio.PlayOneShot(aSound);
			Opened = true;
		}
	}
}
