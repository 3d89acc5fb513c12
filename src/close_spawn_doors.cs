/*
 * The first time a Player-tagged collider enters this trigger, it plays Close on both doors and
 * one sound; Closed stops any repeat.
 */
using UnityEngine;
 
[System.Serializable]
public class close_spawn_doors : MonoBehaviour
{
	public GameObject Door_right;
	public GameObject Door_left;
	public AudioClip aSound;
	private bool Closed;

	public void OnTriggerEnter(Collider collision)
	{	
		if (collision.tag == "Player" && !Closed)
		{
			Door_right.animation.Play("Close");	
			Door_left.animation.Play("Close");	
			audio.PlayOneShot(aSound);
			Closed = true;
		}
	}
}
