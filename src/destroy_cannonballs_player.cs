/*
 * Destroys this cannonball when its trigger meets a Water, Ground or Player tag; on water it first
 * plays aSound and waits 0.8 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class destroy_cannonballs_player : MonoBehaviour
{
	public AudioClip aSound;

	public IEnumerator OnTriggerEnter(Collider other) {

		//water
		if (other.tag == "Water") {
			audio.PlayOneShot(aSound);
			yield return new WaitForSeconds(0.8f);
			Destroy (gameObject);
		}

		//ground
		if (other.tag == "Ground") {
			Destroy(gameObject);
		}

		if (other.tag == "Player") {
			Destroy(gameObject);
		}
	}
}
