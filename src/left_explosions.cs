/*
 * Plays this object's ParticleSystem on each frame that Cannonball_left.CanLeftFired is true.
 */
using System;
using UnityEngine;


[Serializable]
public class left_explosions : MonoBehaviour
{
    
    public bool StartExplode;
    
    void Update()
    {
        StartExplode = Cannonball_left.CanLeftFired;
        if (StartExplode == true)
        (gameObject.GetComponent(typeof(ParticleSystem)) as ParticleSystem).Play();
    }
}
