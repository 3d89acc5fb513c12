/*
 * Fires a rocket when OnButtonDown is called, but only while changeWeapons is 3,
 * weapons_ammo.RocketOut is false, the rocket is unlocked and the cooldown has passed. Update
 * refreshes those three inputs every frame.
 */
using UnityEngine;
using System.Collections;

public class shoot_rocket : MonoBehaviour 
{
	
	
	public GameObject rocket;
	public float rateOfFire = 2.0f;
	/// <summary>
	/// Earliest time of the next shot: a shot at Time.time 10 with rateOfFire 2 blocks further
	/// shots until after 12.
	/// </summary>
	float fireDelay;
	public float speed = 10.0f;
	public AudioClip aSound;
	
	static public bool RocketFired;
	
	public bool RocketEnabled;
	
	
	private float selectedWeapon;
	private bool RocketOut;
	
	public void Update ()
	{
		RocketEnabled = powerups_weapons.RocketPowerup;
		
		selectedWeapon = SwitchWeapons.changeWeapons;
		
		RocketOut = weapons_ammo.RocketOut;
	}
	
	/// <summary>
	/// Holds RocketFired true for 0.01 s, and at least until the next frame, then clears it.
	/// </summary>
	public IEnumerator isFired ()
	{
		RocketFired = true;
		yield return new WaitForSeconds (0.01f);
		RocketFired = false;
	}
	
	
	public void OnButtonDown () 
	{
		
		if (selectedWeapon == 3 && RocketOut == false)
		{
			if (RocketEnabled == true)
			{
				if (Time.time > fireDelay)
				{
            		fireDelay = Time.time + rateOfFire;
					audio.PlayOneShot (aSound);
			
					GameObject rocketShoot = (GameObject)Instantiate (rocket, transform.position, transform.rotation);
					rocketShoot.rigidbody.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
			
					// Keeps the new rocket from colliding with the collider on this object's root.
					Physics.IgnoreCollision (rocketShoot.collider, transform.root.collider);
					
					StartCoroutine (isFired ());
				}
			}
		}
	}
}
