/*
 * Plays explodeSound when a trigger collider tagged Player, Boats, Mines or Octopus_big enters
 * this object.
 */
using System;
using UnityEngine;


[Serializable]
public class explosion_sound : MonoBehaviour
{
    
    /// <summary>
    /// Set after the first play and never cleared, so each instance sounds at most once, even when
    /// several tagged colliders enter.
    /// </summary>
    private bool hasPlayed;
    
    public AudioClip explodeSound;
    
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && hasPlayed == false)
        {
            audio.PlayOneShot(explodeSound);
            hasPlayed = true;
        }
        
        if (other.tag == "Boats" && hasPlayed == false)
        {
            audio.PlayOneShot(explodeSound);
            hasPlayed = true;
        }
        
        if (other.tag == "Mines" && hasPlayed == false)
        {
            audio.PlayOneShot(explodeSound);
            hasPlayed = true;
        }
        
        if (other.tag == "Octopus_big" && hasPlayed == false)
        {
            audio.PlayOneShot(explodeSound);
            hasPlayed = true;
        }
    }
}
