/*
 * Once the "Sink" animation is not playing, spawns one bubble particle effect at the object's
 * position, turned -90° about x from its rotation, parents it to the object and gives it the
 * assigned material and fixed emission, energy and size ranges.
 */
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using System;

[Serializable]
public class create_bubbles : MonoBehaviour
{
    public bool hasCreated;
    
    public GameObject bubbles;
    
    public Material material;
    
    public virtual void Update()
    {
        if (!animation.IsPlaying("Sink") && !hasCreated)
        {
            GameObject clone = (GameObject) UnityEngine.Object.Instantiate(bubbles, transform.position, transform.rotation * Quaternion.Euler(-90, 0, 0));
            clone.transform.parent = gameObject.transform;
            clone.renderer.material = material;
            clone.particleEmitter.maxEmission = 4;
            clone.particleEmitter.minEmission = 3;
            clone.particleEmitter.minEnergy = 2;
            clone.particleEmitter.maxEnergy = 2;
            clone.particleEmitter.maxSize = 0.07f;
            clone.particleEmitter.minSize = 0.04f;
            // Without this flag a new emitter would spawn every frame; the check also passes on
            // the very first frame if "Sink" is not playing then.
            hasCreated = true;
        }
    }
    
    public virtual void Main()
    {
    }
}
