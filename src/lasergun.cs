/*
 * Swaps the ship between a laser form and its normal form and drives the laser beam. Each Update
 * reads SwitchWeapons.changeWeapons, weapons_ammo.LaserOut and powerups_weapons.LaserPowerup. A
 * value of 7 plays Open once and enables the laser object set on every frame; any other value
 * plays Close once and restores the normal set. MouseDown starts LaserStart, which sets the static
 * LaserFired after a spin-up. Update then shows LaserBeam from that flag, and MouseUp cancels
 * everything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


[Serializable]
public class lasergun : MonoBehaviour
{
    /// <summary>
    /// Static and shared across instances; Update, not MouseDown, turns LaserBeam on or off from
    /// this flag.
    /// </summary>
    public static bool LaserFired;
    
    private float selectedWeapon;
    /// <summary>
    /// True exactly while the selection is 7; it picks which of the two activation blocks runs each
    /// frame.
    /// </summary>
    public bool SetLaserOn;
    /// <summary>
    /// Records whether Open was the last animation played, so Open and Close each play once per
    /// change of selection instead of every frame.
    /// </summary>
    public bool LaserActive;
    
    public GameObject LaserShip;
    
    public GameObject Anchor;
    
    public GameObject PlayerBoat;
    public GameObject Mast;
    
    public GameObject Cannon_lids_left;
    public GameObject Cannon_lids_right;
    public GameObject Cannon_lids_front;
    
    public GameObject Cannon_sides_left;
    public GameObject Cannon_sides_right;
    public GameObject Cannon_sides_front;
    
    public GameObject fire_left;
    public GameObject fire_right;
    public GameObject fire_front;
    
    public GameObject ice_left;
    public GameObject ice_right;
    public GameObject ice_front;
    
    public GameObject drop_mine;
    public GameObject fire_player;
    
    public GameObject LaserBeam;
    public bool LaserOut;
    public bool LaserEnabled;
    public bool LaserHasStarted;
    
    public AudioClip LaserActivated;
    public AudioClip LaserSpinn;
    
    void Start()
    {
        // Hidden at start so the beam only appears after LaserFired is set.
        LaserBeam.SetActive(false);
    }
    
    void Update()
    {
        selectedWeapon = SwitchWeapons.changeWeapons;
        LaserOut = weapons_ammo.LaserOut;
        LaserEnabled = powerups_weapons.LaserPowerup;
        
        // Example: a change from 2 to 7 plays Open and sets LaserActive, and later frames skip
        // this block until the selection leaves 7.
        if (selectedWeapon == 7 && LaserActive == false)
        {
            LaserShip.animation.Play("Open");
            audio.PlayOneShot(LaserActivated);
            LaserActive = true;
        }
        
        if (selectedWeapon == 7)
        SetLaserOn = true;
        
        else
        SetLaserOn = false;
        
        // Any value other than 7 counts as leaving the laser, so Close plays once when the
        // selection moves away.
        if ((selectedWeapon > 7 || selectedWeapon < 7) && LaserActive == true)
        {
            LaserShip.animation.Play("Close");
            LaserActive = false;
        }
        
        // If 7 is selected but LaserPowerup is off, the Idle spin animation is stopped on every
        // frame.
        if (selectedWeapon == 7 && LaserEnabled == false)
        LaserShip.animation.Stop("Idle");
                
        // Runs every frame, not only on a change. It turns off the laser ship and its direct
        // children and turns on the normal ship parts and the direct children of the looped
        // objects; grandchildren are not visited.
        if (SetLaserOn == false)
        {
        LaserShip.SetActive(false);
        for (var i = 0; i < LaserShip.transform.childCount; ++i)
        LaserShip.transform.GetChild(i).gameObject.SetActive(false);
        Anchor.SetActive(true);
        for (var i = 0; i < Anchor.transform.childCount; ++i)
        Anchor.transform.GetChild(i).gameObject.SetActive(true);
        PlayerBoat.SetActive(true);
        Mast.SetActive(true);
        Cannon_lids_left.SetActive(true);
        for (var i = 0; i < Cannon_lids_left.transform.childCount; ++i)
        Cannon_lids_left.transform.GetChild(i).gameObject.SetActive(true);
        Cannon_lids_right.SetActive(true);
        for (var i = 0; i < Cannon_lids_right.transform.childCount; ++i)
        Cannon_lids_right.transform.GetChild(i).gameObject.SetActive(true);
        Cannon_lids_front.SetActive(true);
        Cannon_sides_left.SetActive(true);
        for (var i = 0; i < Cannon_sides_left.transform.childCount; ++i)
        Cannon_sides_left.transform.GetChild(i).gameObject.SetActive(true);
        Cannon_sides_right.SetActive(true);
        for (var i = 0; i < Cannon_sides_right.transform.childCount; ++i)
        Cannon_sides_right.transform.GetChild(i).gameObject.SetActive(true);
        Cannon_sides_front.SetActive(true);
        for (var i = 0; i < Cannon_sides_front.transform.childCount; ++i)
        Cannon_sides_front.transform.GetChild(i).gameObject.SetActive(true);
        fire_left.SetActive(true);
        fire_right.SetActive(true);
        fire_front.SetActive(true);
        ice_left.SetActive(true);
        ice_right.SetActive(true);
        ice_front.SetActive(true);
        drop_mine.SetActive(true);
        fire_player.SetActive(true);
        }  
        
        // Mirror of the block above: the laser ship and its direct children go on and every
        // normal-form object goes off, on each frame while 7 is selected.
        if (SetLaserOn == true)
        {
        LaserShip.SetActive(true);
        for (var i = 0; i < LaserShip.transform.childCount; ++i)
        LaserShip.transform.GetChild(i).gameObject.SetActive(true);
        Anchor.SetActive(false);
        for (var i = 0; i < Anchor.transform.childCount; ++i)
        Anchor.transform.GetChild(i).gameObject.SetActive(false);
        PlayerBoat.SetActive(false);
        Mast.SetActive(false);
        Cannon_lids_left.SetActive(false);
        for (var i = 0; i < Cannon_lids_left.transform.childCount; ++i)
        Cannon_lids_left.transform.GetChild(i).gameObject.SetActive(false);
        Cannon_lids_right.SetActive(false);
        for (var i = 0; i < Cannon_lids_right.transform.childCount; ++i)
        Cannon_lids_right.transform.GetChild(i).gameObject.SetActive(false);
        Cannon_lids_front.SetActive(false);
        Cannon_sides_left.SetActive(false);
        for (var i = 0; i < Cannon_sides_left.transform.childCount; ++i)
        Cannon_sides_left.transform.GetChild(i).gameObject.SetActive(false);
        Cannon_sides_right.SetActive(false);
        for (var i = 0; i < Cannon_sides_right.transform.childCount; ++i)
        Cannon_sides_right.transform.GetChild(i).gameObject.SetActive(false);
        Cannon_sides_front.SetActive(false);
        for (var i = 0; i < Cannon_sides_front.transform.childCount; ++i)
        Cannon_sides_front.transform.GetChild(i).gameObject.SetActive(false);
        fire_left.SetActive(false);
        fire_right.SetActive(false);
        fire_front.SetActive(false);
        ice_left.SetActive(false);
        ice_right.SetActive(false);
        ice_front.SetActive(false);
        drop_mine.SetActive(false);
        fire_player.SetActive(false);
        }
        
        // The beam follows LaserFired each frame. The LaserOut check comes after it, so running
        // out hides the beam even while LaserFired is true.
        if (LaserFired == true)
        LaserBeam.SetActive(true);
        else
        LaserBeam.SetActive(false);
        
        if (LaserOut == true)
        LaserBeam.SetActive(false);
    }
    
    public void MouseDown()
    {
        // A press needs selection 7, the laser powerup and ammo left; LaserStart checks LaserFired
        // and LaserOut again before spinning up.
        if (selectedWeapon == 7 && LaserEnabled == true && LaserOut == false)
        {
            StartCoroutine(LaserStart()); 
            audio.PlayOneShot(LaserSpinn);
        }
    }
    
    public void MouseUp()
    {
        // Release stops the spin and a LaserStart still waiting, and clears LaserFired, which also
        // cancels the beam on the next Update.
        StopAllCoroutines();
        LaserShip.animation.Stop("Idle");
        LaserFired = false;
        LaserOff();
    }
    
    /// <summary>
    /// Spins up with the Idle animation, then turns the beam on after 0.4 s. A release during the
    /// wait stops it, so the beam stays off.
    /// </summary>
    public IEnumerator LaserStart()
    {
        // Skips a second spin-up while the beam is already firing.
        if (LaserFired == false && LaserOut == false)
        {
            LaserShip.animation.Play("Idle");
            yield return new WaitForSeconds (0.4f);
            LaserFired = true;
        }
    }
    
    public void LaserOff()
    {
	    LaserFired = false;
    }
}
