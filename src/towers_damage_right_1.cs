/*
 * Applies cannonball damage to a right-side tower. Each trigger hit by a Cannonball-tagged
 * collider flashes the tower and removes 10 hit points, and reaching zero starts the emitter and
 * schedules DelayedDetonate. Detonate then signals through the static EnabledRight and ifDestroyed
 * fields and spawns the explosion. It destroys the tower in favor of deadReplacement, then stops
 * and detaches the emitter.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class towers_damage_right_1 : MonoBehaviour
{
    public static bool EnabledRight;
    public int hitPoints = 100;
    public float detonationDelay;
    public Transform explosion;
    public Rigidbody deadReplacement;
    /// <summary>
    /// Static and shared by all instances: it is 1 only during the 0.1 seconds after a detonation
    /// with an explosion assigned, and 0 otherwise.
    /// </summary>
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
                // The emitter is looked up on this object or its children and starts emitting at
                // death, while the detonationDelay wait runs.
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
        EnabledRight = false;
        if (explosion)
            Instantiate(explosion, transform.position, transform.rotation);
        yield return new WaitForSeconds(0.1f);
        ifDestroyed = 0;
        if (deadReplacement)
        {
            Destroy(gameObject);
            var dead = (Rigidbody)Instantiate(deadReplacement, transform.position, transform.rotation);
            // The replacement spawns with the tower's rotation and is then turned -90 degrees
            // about its own x axis.
            dead.transform.Rotate(-90,0, 0);
        }
        // Stop and unparent the emitter
        var emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
        if (emitter)
        {
            emitter.emit = false;
            // Detaching the emitter takes it out of the destroyed tower's hierarchy, so it is not
            // removed along with the tower.
            emitter.transform.parent = null;
        }
    }
}
