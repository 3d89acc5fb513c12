/*
 * Gives the player one life on touch: when a Player-tagged collider enters, it plays TakeSound and
 * the "Take" animation, calls AddLives on the gameover component of GameOver, then deactivates
 * itself 0.4 s later.
 */
using System.Collections;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using System;

[Serializable]
public class add_lives : MonoBehaviour
{
    public GameObject GameOver;
    
    public AudioClip TakeSound;
    
    private bool TakeLives;
    
    public virtual void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "Player") && !TakeLives)
        {
            audio.PlayOneShot(TakeSound);
            animation.Play("Take");
            ((gameover) GameOver.GetComponent(typeof(gameover))).AddLives();
            StartCoroutine(DestroyLives());
            // Set right away so repeat touches during the 0.4 s wait grant nothing more.
            TakeLives = true;
        }
    }
    
    public virtual IEnumerator DestroyLives()
    {
        yield return new WaitForSeconds(0.4f);
        gameObject.SetActive(false);
    }
    
    public virtual void Main()
    {
    }
}
