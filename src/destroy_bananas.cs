/*
 * Deactivates the projectile when it touches a boat or an enemy, or after it hits water, plays its
 * splash clip and waits 0.8 seconds.
 */
using UnityEngine;
using System.Collections;

public class destroy_bananas : MonoBehaviour
{
	public AudioClip aSound;
	
	IEnumerator OnTriggerEnter (Collider other) 
	{
		if(other.tag == "Water")
		{
			audio.PlayOneShot(aSound);
			yield return new WaitForSeconds(0.8f);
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
