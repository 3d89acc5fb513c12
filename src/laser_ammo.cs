/*
 * Acts as a pickup. When a Player-tagged collider enters, it plays TakeSound and the Take
 * animation and calls LasersAmmo on WeaponsActivate's weapons_ammo component, then deactivates
 * itself after 0.4 s.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


[Serializable]
public class laser_ammo : MonoBehaviour
{   
    public GameObject WeaponsActivate;
    public AudioClip TakeSound;
    
    private bool TakeAmmo;
    
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && TakeAmmo == false)
        {
            audio.PlayOneShot(TakeSound);
            animation.Play("Take");
            (WeaponsActivate.GetComponent(typeof(weapons_ammo)) as weapons_ammo).LasersAmmo();
            StartCoroutine(DestroyAmmo());
            // Blocks repeat pickups during the 0.4 s before deactivation.
            TakeAmmo = true;
        }
    }
    
    public IEnumerator DestroyAmmo()
    {
        yield return new WaitForSeconds(0.4f);
        gameObject.SetActive(false);
    }
}
