/*
 * Handles cannonball damage for a tower through Unity messages. A trigger hit sends ApplyDamage
 * and OnHit to the tower's own scripts, and ApplyDamage counts hit points down. At zero it starts
 * the emitter and Invokes DelayedDetonate, which broadcasts Detonate. Detonate updates the static
 * EnabledLeft and ifDestroyed fields, spawns the explosion and replaces the tower with
 * deadReplacement. These static fields belong to this class alone and are separate from those of
 * towers_damage_left.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class towers_damage_left_1 : MonoBehaviour
{
    public static bool EnabledLeft;
    public int hitPoints = 100;
    public float detonationDelay;
    public Transform explosion;
    public Rigidbody deadReplacement;
    public static float ifDestroyed;
    
    void Start()
    {
        EnabledLeft = true;
    }
    
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Cannonball")
        {
            // collider is this tower's own collider, so both messages reach every script on the
            // tower, not the cannonball.
            collider.gameObject.SendMessage("ApplyDamage", 10);
            collider.gameObject.SendMessage("OnHit");
        }
    }
    
    IEnumerator OnHit()
    {
        var Tower = gameObject.transform.Find("Cylinder002");
        Tower.renderer.materials[0].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        yield return new WaitForSeconds(0.05f);
        Tower.renderer.materials[0].color = new Color(0.32f, 0.32f, 0.32f, 1.0f);
    }
    
    void ApplyDamage(float damage)
    {
        if (hitPoints > 0)
        {
            // The cast truncates toward zero: damage of 2.5 from 100 leaves 97.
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
        BroadcastMessage("Detonate");
    }
    
    IEnumerator Detonate()
    {
        // Destroy the building and replace it with a ruined version
        if (explosion)
            ifDestroyed = 1;
        EnabledLeft = false;
        if (explosion)
            Instantiate(explosion, transform.position, transform.rotation);
        yield return new WaitForSeconds(0.1f);
        ifDestroyed = 0;
        if (deadReplacement)
        {
            // Destroy only takes effect after the current frame, so transform stays readable for
            // placing the replacement.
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
