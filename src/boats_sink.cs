/*
 * Raises the rigidbody's drag to dragAmount, 2 by default, when the object enters a trigger tagged
 * UnderWater, slowing its motion from then on.
 */
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using System;

[Serializable]
public class boats_sink : MonoBehaviour
{
    public float dragAmount;
    
    public boats_sink()
    {
        dragAmount = 2.0f;
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "UnderWater")
        {
            rigidbody.drag = dragAmount;
        }
    }
    
    public virtual void Main()
    {
    }
}
