/*
 * Fires cannonballs from this transform while FireCannon is held, SwitchWeapons.changeWeapons is 2
 * and weapons_ammo.CanOut is false. Each allowed shot plays aSound, spawns a cannonball moving
 * along this transform's forward axis, and pulses the static CanRightFired, which right_explosions
 * reads to start its particles. MouseDown and MouseUp only toggle FireCannon, so Update enforces
 * the cooldown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


[Serializable]
public class Cannonball_right : MonoBehaviour
{
    
    public GameObject cannonball;
    public float rateOfFire = 2;
    /// <summary>
    /// Earliest Time.time for the next shot; it starts at 0, so the first held frame fires at once.
    /// </summary>
    internal float fireDelay;
    public float speed = 10;
    
    public AudioClip aSound;
    
    public bool FireCannon;
    private float selectedWeapon;
    private bool CanOut;
    
    /// <summary>
    /// Static, so it is shared by every Cannonball_right and read by right_explosions.
    /// </summary>
    public static bool CanRightFired;
    
    void Update()
    {
        selectedWeapon = SwitchWeapons.changeWeapons;
        CanOut = weapons_ammo.CanOut;
        if (selectedWeapon == 2 && CanOut == false && FireCannon == true)
        {
            if (Time.time > fireDelay)
            {
                // Example: rateOfFire 2 and a shot at Time.time 5.0 give fireDelay 7.0, so holding
                // the button fires again only after 7.0.
                fireDelay = Time.time + rateOfFire;
                audio.PlayOneShot(aSound);
                
                // Instantiate the projectile at the position and rotation of this transform
                GameObject clone = (GameObject)Instantiate(cannonball, transform.position, transform.rotation);

                // Add velocity to the projectile
                clone.rigidbody.velocity = transform.TransformDirection(Vector3.forward * speed);

                // Ignore collisions between the cannonball and the ship that fired it
                Physics.IgnoreCollision(clone.collider, transform.root.collider);
                
                StartCoroutine(isFired());
            }
        }
    }
    
    public IEnumerator isFired () 
    {
	    CanRightFired = true;
	    // Coroutines resume after the frame's Update calls, so Update readers see the flag for at
	    // least one frame.
	    yield return new WaitForSeconds (0.01f);
	    CanRightFired = false;
    }
    
    public void MouseDown()
    {
        FireCannon = true;
    }
    
    public void MouseUp()
    {
        FireCannon = false;
    }
}
