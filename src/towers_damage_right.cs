/*
 * Handles damage for a right-side tower. Cannonball trigger hits flash the tower and take 10 hit
 * points each, and the hit that reaches zero starts the emitter and, after detonationDelay
 * seconds, a detonation. The detonation clears EnabledRight and holds ifDestroyed at 1 for 0.1
 * seconds when an explosion is set. It leaves behind a ruined replacement and a detached emitter.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class towers_damage_right : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by all instances of this class; one tower's detonation turns it off
    /// for all of them.
    /// </summary>
    public static bool EnabledRight;
    public int hitPoints = 100;
    public float detonationDelay;
    public Transform explosion;
    public Rigidbody deadReplacement;
    public static float ifDestroyed;
    
    void Start()
    {
        EnabledRight = true;
    }
    
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Cannonball")
        {
            collider.gameObject.SendMessage("ApplyDamage", 10);
            collider.gameObject.SendMessage("OnHit");
        }
    }
    
    IEnumerator OnHit()
    {
        // Find matches direct children by name. The first material shows white for 0.05 seconds
        // and is then set to a fixed dark grey, not restored to its earlier color.
        var Tower = gameObject.transform.Find("Cylinder002");
        Tower.renderer.materials[0].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        yield return new WaitForSeconds(0.05f);
        Tower.renderer.materials[0].color = new Color(0.32f, 0.32f, 0.32f, 1.0f);
    }
    
    void ApplyDamage(float damage)
    {
        if (hitPoints > 0)
        {
            hitPoints = (int)(hitPoints - damage);
            if (hitPoints <= 0)
            {
                // Enable the emitter
                var emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
                if (emitter)
                    emitter.emit = true;
                // Start the delayed detonation
                Invoke("DelayedDetonate", detonationDelay);
            }
        }
    }
    
    void DelayedDetonate()
    {
        // BroadcastMessage runs Detonate on the scripts of this object and all its children.
        BroadcastMessage("Detonate");
    }
    
    IEnumerator Detonate()
    {
        // Destroy the building and replace it with a ruined version
        if (explosion)
            ifDestroyed = 1;
        EnabledRight = false;
        if (explosion)
            Instantiate(explosion, transform.position, transform.rotation);
        yield return new WaitForSeconds(0.1f);
        ifDestroyed = 0;
        if (deadReplacement)
        {
            Destroy(gameObject);
            var dead = (Rigidbody)Instantiate(deadReplacement, transform.position, transform.rotation);
            dead.transform.Rotate(-90,0, 0);
        }
        // Stop and unparent the emitter
        var emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
        if (emitter)
        {
            emitter.emit = false;
            emitter.transform.parent = null;
        }
    }
}
