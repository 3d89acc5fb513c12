/*
 * Plays this object's ParticleSystem on each frame that Cannonball_right.CanRightFired is true.
 */
using System;
using UnityEngine;


[Serializable]
public class right_explosions : MonoBehaviour
{
    
    public bool StartExplode;
    
    void Update()
    {
        StartExplode = Cannonball_right.CanRightFired;
        if (StartExplode == true)
        (gameObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem).Play();
    }
}
