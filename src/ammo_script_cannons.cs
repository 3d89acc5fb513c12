/*
 * Ammo pickup: when a Player-tagged collider enters, it plays the sound and the Take animation,
 * calls CannonAmmo on the weapons_ammo of WeaponsActivate, and hides itself 0.4 s later.
 */
using UnityEngine;
using System.Collections;

public class ammo_script_cannons : MonoBehaviour 
{
	public GameObject WeaponsActivate;
	public AudioClip TakeSound;
	
	private bool TakeAmmo;
	
	public void OnTriggerEnter (Collider other) 
	{
		if (other.tag == "Player" && TakeAmmo == false)
		{
			
			audio.PlayOneShot (TakeSound);
			animation.Play ("Take");
			
			WeaponsActivate.GetComponent<weapons_ammo>().CannonAmmo();
			
			StartCoroutine (DestroyAmmo());
			
			TakeAmmo = true;
		}
	}
	
	public IEnumerator DestroyAmmo ()
	{
		yield return new WaitForSeconds (0.4f);
		gameObject.SetActive(false);
	}
}
