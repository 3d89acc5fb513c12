/*
 * Arms a mine 2 s after Start. Once armed, the mine detonates when a trigger collider tagged
 * Boats, Player, Mines or Octopus_big enters: it spawns the explosion prefab at the mine's
 * position and rotation, then deactivates the mine.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


[Serializable]
public class mine_explode : MonoBehaviour
{   
    public Transform explosion;
    
    /// <summary>
    /// Stays false until SetMineOn finishes, so any tagged contact before then is ignored and the
    /// mine remains.
    /// </summary>
    private bool Enabled;
    
    void Start()
    {
        // The arming timer starts when the mine object starts, not when it is first touched.
        StartCoroutine(SetMineOn());
    }
    
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Boats")
        {
            if (Enabled == true)
            {
                Instantiate (explosion, transform.position, transform.rotation);
                gameObject.SetActive(false);
            }
        }
        
        if (other.tag == "Player")
        {
            if (Enabled == true)
            {
                Instantiate (explosion, transform.position, transform.rotation);
                gameObject.SetActive(false);
            }
        }
        
        if (other.tag == "Mines")
        {
            if (Enabled == true)
            {
                Instantiate (explosion, transform.position, transform.rotation);
                gameObject.SetActive(false);
            }
        }
        
        if (other.tag == "Octopus_big")
        {
            if (Enabled == true)
            {
                Instantiate (explosion, transform.position, transform.rotation);
                gameObject.SetActive(false);
            }
        }
    }
    
    public IEnumerator SetMineOn () 
    {
	    // Example: a mine that starts at Time.time 10 ignores contacts until about 12.
	    yield return new WaitForSeconds (2);
	    Enabled = true;
    }
}
