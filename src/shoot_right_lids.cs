using System;
using UnityEngine;


[Serializable]
public class shoot_right_lids : MonoBehaviour
{
    private bool hasPlayed;
    private float changeTrue;
    
    void Update()
    {
        changeTrue = SwitchWeapons.changeWeapons;
        
        if (changeTrue > 2 && hasPlayed == true)
        {
            animation.Play("Lids_close");
            hasPlayed = false;
        }
    }
    
    public void MouseDown()
    {
        if (changeTrue == 2 && hasPlayed == false)
        {
            animation.Play("Lids_open");
            hasPlayed = true;
        }
    }
    
    public void MouseUp()
    {
        if (changeTrue == 2 && hasPlayed == true)
        {
            animation.Play("Lids_close");
            hasPlayed = false;
        }
    }
}
