/*
 * Plays Lids_open on MouseDown while the selection is 2 and Lids_close on MouseUp. Update also
 * closes the lids as soon as the selection goes above 2.
 */
using System;
using UnityEngine;


[Serializable]
public class shoot_left_lids : MonoBehaviour
{
    /// <summary>
    /// True after Lids_open has played, until a close; it stops either animation from replaying on
    /// repeated calls.
    /// </summary>
    private bool hasPlayed;
    private float selectedWeapon;
    
    void Update()
    {
        selectedWeapon = SwitchWeapons.changeWeapons;
        
        // Example: a switch from 2 to 3 while the lids are open plays Lids_close once.
        if (selectedWeapon > 2 && hasPlayed == true)
        {
            animation.Play("Lids_close");
            hasPlayed = false;
        }
    }
    
    public void MouseDown()
    {
        if (selectedWeapon == 2 && hasPlayed == false)
        {
            animation.Play("Lids_open");
            hasPlayed = true;
        }
    }
    
    public void MouseUp()
    {
        if (selectedWeapon == 2 && hasPlayed == true)
        {
            animation.Play("Lids_close");
            hasPlayed = false;
        }
    }
}
