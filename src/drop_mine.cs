using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


[Serializable]
public class drop_mine : MonoBehaviour
{
    
    public GameObject mine;
    // A GameObject that contains the projectile we want to fire for each shot.
    
    public float rateOfFire = 2;
    // Delay between shots, in seconds.
    
    internal float fireDelay;
    
    public float speed = 10;
    // The initial speed of fired projectiles.
    
    
    public AudioClip aSound;
    
    private float selectedWeapon;
    private bool MineOut;
    
    /// <summary>
    /// Pulsed for about one frame each time a mine is dropped, for other scripts to read.
    /// </summary>
    public static bool MineFired;
    
    private bool TouchFireLeft;
    private bool TouchFireRight;
    private bool TouchFireForward;
    
    public bool MineEnabled;

    void Update()
    {
        TouchFireLeft = fire_weapons.FireLeft;
        TouchFireRight = fire_weapons.FireRight;
        TouchFireForward = fire_weapons.FireForward;
        selectedWeapon = SwitchWeapons.changeWeapons;
        MineOut = weapons_ammo.MineOut;
        MineEnabled = powerups_weapons.MinePowerup;
    }
    
    public IEnumerator isFired () 
    {
	    MineFired = true;
	    yield return new WaitForSeconds (0.01f);
	    MineFired = false;
    }
    
    public void MouseDown()
    {
        // Mines use weapon 6 and need mine ammo and the mine power-up. One press drops at most one
        // mine.
        if (selectedWeapon == 6 && MineOut == false && MineEnabled == true)
        {
        // A press sooner than rateOfFire seconds after the last drop is ignored, not queued.
        if (Time.time > fireDelay)
        {
                fireDelay = Time.time + rateOfFire;
                audio.PlayOneShot(aSound);
            
                // Instantiate the projectile at the position and rotation of this transform
                GameObject clone = (GameObject)Instantiate(mine, transform.position, transform.rotation);

                // Add velocity to the projectile
                clone.rigidbody.velocity = transform.TransformDirection(Vector3.forward * speed);

                // Ignore collisions between the mine and the ship that dropped it
                Physics.IgnoreCollision(clone.collider, transform.root.collider);
                
                // Raises MineFired for about 0.01 s.
                StartCoroutine(isFired());
        }
        
        }
    }
}
