/*
 * Spawns the cannonball prefab at this object's position and rotation while MouseDown has set
 * FireCannon, the weapon index from SwitchWeapons is 2 and weapons_ammo.CanOut is false, at most
 * once per rateOfFire seconds. Each shot raises the static CanFrontFired for about 0.01 seconds,
 * and front_explosions polls it to play particles.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Cannonball_front : MonoBehaviour
{
	public GameObject cannonball;
	public float rateOfFire;
	internal float fireDelay;
	public float speed;
	public AudioClip aSound;
	public bool FireCannon;
	float selectedWeapon;
	bool CanOut;
	[System.NonSerialized]
	public static bool CanFrontFired;
	
	public Cannonball_front() {
		rateOfFire = 2;
		speed = 10;
	}
	
	// Update is called once per frame
	public void Update () {

		selectedWeapon = SwitchWeapons.changeWeapons;
		CanOut = weapons_ammo.CanOut;

		if(selectedWeapon == 2 && !CanOut) {
			if(FireCannon && Time.time > fireDelay) {
				// The next shot needs Time.time to pass this value; a shot at 5.0 with rateOfFire
				// 2 blocks firing until after 7.0.
				fireDelay = Time.time + rateOfFire;
				audio.PlayOneShot(aSound);
				GameObject projectile = (GameObject)Instantiate(cannonball, transform.position, transform.rotation);
				projectile.rigidbody.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				// This keeps the new ball from colliding with the root collider of the object that
				// fired it.
				Physics.IgnoreCollision(projectile.collider, transform.root.collider);
				StartCoroutine (isFired ());
			}
		}
	}

	public IEnumerator isFired() {
		CanFrontFired = true;
		yield return new WaitForSeconds (0.01f);
		CanFrontFired = false;
	}

	public void MouseDown() {
		FireCannon = true;
	}

	public void MouseUp() {
		FireCannon = false;
	}
}
