/*
 * Deactivates the cannonball on ground, boats or enemies at once; on water it first plays aSound
 * and waits 0.8 seconds.
 */
using UnityEngine;
using System.Collections;

public class destroy_cannonball_water : MonoBehaviour
{
	public AudioClip aSound;
	
	IEnumerator OnTriggerEnter (Collider other) 
	{
		if(other.tag == "Water")
		{
			audio.PlayOneShot(aSound);
			// Runs as a coroutine so the splash can sound before the object is hidden.
			yield return new WaitForSeconds(0.8f);
			gameObject.SetActive(false);
		}

		if(other.tag == "Ground")
		{
			gameObject.SetActive(false);
		}
		
		if(other.tag == "Boats")
		{
			gameObject.SetActive(false);
		}
		if(other.tag == "Enemy")
		{
			gameObject.SetActive(false);
		}
	}

}
