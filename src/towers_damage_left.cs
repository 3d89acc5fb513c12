/*
 * Turns cannonball trigger hits into damage on a tower. Each hit flashes the Cylinder002 child and
 * costs 10 hit points, and the hit that reaches zero starts an emitter on the tower or its
 * children and schedules detonation after detonationDelay seconds. Detonation clears EnabledLeft,
 * raises ifDestroyed for 0.1 seconds and spawns the explosion. It then swaps the tower for
 * deadReplacement and leaves the emitter behind, unparented.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class towers_damage_left : MonoBehaviour {
  /// <summary>
  /// Static, so one flag is shared by every instance of this class: any instance's Start sets it
  /// and any detonation clears it.
  /// </summary>
  public static bool EnabledLeft;
  public int hitPoints = 100;
  public float detonationDelay;
  public Transform explosion;
  public Rigidbody deadReplacement;
  public static float ifDestroyed;

  void Start () {
    EnabledLeft = true;
  }

  void OnTriggerEnter (Collider other) {
    if (other.tag == "Cannonball") {
      collider.gameObject.SendMessage ("ApplyDamage", 10);
      collider.gameObject.SendMessage ("OnHit");
    }
  }

  IEnumerator OnHit () {
    Transform Tower = gameObject.transform.Find ("Cylinder002");
    Tower.renderer.materials [0].color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
    yield return new WaitForSeconds (0.05f);
    Tower.renderer.materials [0].color = new Color (0.32f, 0.32f, 0.32f, 1.0f);
  }

  void ApplyDamage (float damage) {
    // After hit points reach zero, further hits are ignored, so detonation is scheduled only once;
    // from 100, the tenth hit of 10 triggers it.
    if (hitPoints > 0) {
      hitPoints = (int)(hitPoints - damage);
      if (hitPoints <= 0) {
        // Enable the emitter
        ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren (typeof(ParticleEmitter));
        if (emitter) emitter.emit = true;
        // Start the delayed detonation
        Invoke ("DelayedDetonate", detonationDelay);
      }
    }
  }

  void DelayedDetonate () {
    BroadcastMessage ("Detonate");
  }
  IEnumerator Detonate () {
    // Destroy the building and replace it with a ruined version
    if (explosion)
      ifDestroyed = 1;
    EnabledLeft = false;
    if (explosion)
      Instantiate (explosion, transform.position, transform.rotation);
    yield return new WaitForSeconds (0.1f);
    ifDestroyed = 0;
    if (deadReplacement) {
      Destroy (gameObject);
      Rigidbody dead = (Rigidbody)Instantiate (deadReplacement, transform.position, transform.rotation);
      dead.transform.Rotate (-90, 0, 0);
    }
    // Stop and unparent the emitter
    ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren (typeof(ParticleEmitter));
    if (emitter) {
      emitter.emit = false;
      emitter.transform.parent = null;
    }
  }
}
