/*
 * Drives a forward flame effect. Start stops the ParticleSystem, and Update caches
 * SwitchWeapons.changeWeapons, weapons_ammo.FireOut and powerups_weapons.FirePowerup for MouseDown
 * to check.
 */
using System;
using UnityEngine;


[Serializable]
public class shoot_fire_front : MonoBehaviour
{   
    public AudioClip aSound;
    private float selectedWeapon;
    private bool OnFireOut;
    
    /// <summary>
    /// Static and separate from shoot_ice_front.IsFiredFront; it is true between an accepted
    /// MouseDown and the next MouseUp.
    /// </summary>
    public static bool IsFiredFront;
    
    private bool TouchFire;
    
    public bool FireEnabled;

    void Update()
    {
        TouchFire = fire_weapons.FireForward;
        selectedWeapon = SwitchWeapons.changeWeapons;
        OnFireOut = weapons_ammo.FireOut;
        FireEnabled = powerups_weapons.FirePowerup;
    }
    
    void Start()
    {
        (gameObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem).Stop();
    }
    
    public void MouseDown()
    {
        // Flames start only with selection 4, fire ammo remaining and the fire powerup on.
        if (selectedWeapon == 4 && OnFireOut == false && FireEnabled == true)
        {
            (gameObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem).Play();
            audio.PlayOneShot(aSound);
            IsFiredFront = true;
        }
    }
    
    /// <summary>
    /// Not gated on the selection, so a release always ends the flame, even after a weapon switch.
    /// </summary>
    public void MouseUp()
    {
        (gameObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem).Stop();
        audio.Stop ();
        IsFiredFront = false;
    }
}
