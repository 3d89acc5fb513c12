/*
 * Starts aSound when the static DamageReceiver.ifFire turns true and stops it as soon as the flag
 * is false.
 */
using System;
using UnityEngine;


[Serializable]
public class fire_stop_sound : MonoBehaviour
{
    /// <summary>
    /// Stops audio.Play from restarting the clip every frame while ifFire stays true.
    /// </summary>
    private bool hasPlayed;
    public AudioClip aSound;
    private bool Play;
    
    void Update()
    {
        Play = DamageReceiver.ifFire;
        if (Play == true && hasPlayed == false)
        {
            audio.clip = aSound;
            audio.Play();
            hasPlayed = true;
        }
        
        if (Play == false)
        {
            audio.Stop();
            hasPlayed = false;
        }
    }
}
