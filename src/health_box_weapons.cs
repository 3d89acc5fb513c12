/*
 * On the player's first contact, plays a sound and the Take animation, calls
 * Player_damage.AddHealth, and deactivates this object 0.4 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class health_box_weapons : MonoBehaviour
{
	public AudioClip TakeSound;
	bool TakeHealth;

	public void OnTriggerEnter(Collider other) {
		if (other.tag == "Player" && !TakeHealth) {
			audio.PlayOneShot (TakeSound);
			animation.Play ("Take");
			((Player_damage)other.GetComponent (typeof(Player_damage))).AddHealth ();
			StartCoroutine (DestroyHealth ());
			// This blocks repeat pickups during the 0.4 second delay before deactivation.
			TakeHealth = true;
		}
	}

	public IEnumerator DestroyHealth() {
		yield return new WaitForSeconds (0.4f);
		gameObject.SetActive (false);
	}
}
