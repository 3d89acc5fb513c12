/*
 * Plays Cannons_open on MouseDown while the selection is 2 and Cannons_close on MouseUp. Update
 * also closes the cannons as soon as the selection goes above 2.
 */
using System;
using UnityEngine;


[Serializable]
public class shoot_right_cannons : MonoBehaviour
{
    /// <summary>
    /// True after Cannons_open has played, until a close; it stops either animation from replaying
    /// on repeated calls.
    /// </summary>
    private bool hasPlayed;
    private float selectedWeapon;
    
    void Update()
    {
        selectedWeapon = SwitchWeapons.changeWeapons;
        
        // Example: a switch from 2 to 3 while the cannons are open plays Cannons_close once.
        if (selectedWeapon > 2 && hasPlayed == true)
        {
            animation.Play("Cannons_close");
            hasPlayed = false;
        }
    }
    
    public void MouseDown()
    {
        if (selectedWeapon == 2 && hasPlayed == false)
        {
            animation.Play("Cannons_open");
            hasPlayed = true;
        }
    }
    
    public void MouseUp()
    {
        if (selectedWeapon == 2 && hasPlayed == true)
        {
            animation.Play("Cannons_close");
            hasPlayed = false;
        }
    }
}
