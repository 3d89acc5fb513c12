using System;
using UnityEngine;


[Serializable]
public class explosion_sound : MonoBehaviour
{
    
    /// <summary>
    /// Latches after the first matching hit, so each object plays the explosion sound only once.
    /// </summary>
    private bool Enabled;
    
    public AudioClip explodeSound;
    
    void OnTriggerEnter(Collider other)
    {
        // Only the player, boats, mines and the big octopus trigger the sound. Other tags are
        // ignored.
        if (other.tag == "Player" && Enabled == false)
        {
            audio.PlayOneShot(explodeSound);
            Enabled = true;
        }
        
        if (other.tag == "Boats" && Enabled == false)
        {
            audio.PlayOneShot(explodeSound);
            Enabled = true;
        }
        
        if (other.tag == "Mines" && Enabled == false)
        {
            audio.PlayOneShot(explodeSound);
            Enabled = true;
        }
        
        if (other.tag == "Octopus_big" && Enabled == false)
        {
            audio.PlayOneShot(explodeSound);
            Enabled = true;
        }
    }
}
