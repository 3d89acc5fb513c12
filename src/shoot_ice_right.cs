/*
 * Drives a right ice effect. Start stops the ParticleSystem, and Update caches
 * SwitchWeapons.changeWeapons, weapons_ammo.IceOut and powerups_weapons.IcePowerup for MouseDown
 * to check.
 */
using System;
using UnityEngine;


[Serializable]
public class shoot_ice_right : MonoBehaviour
{
    public AudioClip aSound;
    private float selectedWeapon;
    private bool OnIceOut;
    
    /// <summary>
    /// Static and separate from shoot_fire_right.IsFiredRight; it is true between an accepted
    /// MouseDown and the next MouseUp.
    /// </summary>
    public static bool IsFiredRight;
    
    private bool TouchFire;
    
    public bool IceEnabled;

    void Update()
    {
        TouchFire = fire_weapons.FireRight;
        selectedWeapon = SwitchWeapons.changeWeapons;
        OnIceOut = weapons_ammo.IceOut;
        IceEnabled = powerups_weapons.IcePowerup;
    }
    
    void Start()
    {
        (gameObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem).Stop();
    }
    
    public void MouseDown()
    {
        // Ice starts only with selection 5, ice ammo remaining and the ice powerup on.
        if (selectedWeapon == 5 && OnIceOut == false && IceEnabled == true)
        {
            (gameObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem).Play();
            audio.PlayOneShot(aSound);
            IsFiredRight = true;
        }
    }
    
    /// <summary>
    /// Not gated on the selection, so a release always ends the ice spray, even after a weapon
    /// switch.
    /// </summary>
    public void MouseUp()
    {
        (gameObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem).Stop();
        audio.Stop ();
        IsFiredRight = false;
    }
}
