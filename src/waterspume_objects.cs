/*
 * Attaches empty Start, Update and Main methods, so the component adds no behavior.
 */
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using System;

[Serializable]
public class waterspume_objects : MonoBehaviour
{
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
