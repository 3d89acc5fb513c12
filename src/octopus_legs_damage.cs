/*
 * Handles damage and destruction for one part, in the same way as the boss component but with 300
 * hit points, no health bar and no defeat flag. A "Cannonball" trigger deals 10 damage. At zero
 * hit points its child emitter starts, and after detonationDelay Detonate is broadcast to it and
 * its children.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class octopus_legs_damage : MonoBehaviour
{
	public int hitPoints = 300;

	public float detonationDelay;

	public Transform explosion;

	public AudioClip ExplodeSound;

	public virtual void OnParticleCollision()
	{
		Debug.Log("HIT");
		// There is no tag check here, unlike the boss: any particle collision sets it alight and
		// deals 2, so 150 such hits destroy a full-health part.
		collider.gameObject.SendMessage("startFire");
		collider.gameObject.SendMessage("ApplyDamage", 2);
		collider.gameObject.SendMessage("OnHit");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Cannonball")
		{
			collider.gameObject.SendMessage("ApplyDamage", 10);
			collider.gameObject.SendMessage("OnHit");
		}
	}

	public virtual System.Collections.IEnumerator OnHit()
	{
		// Only this object's own renderer flashes, white for 0.05 seconds and then dark grey.
		this.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.05f);
		this.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
	}

	public virtual void ApplyDamage(float damage)
	{
		if (hitPoints > 0)
		{
			// Float damage is truncated; 300 hit points take 30 cannonballs, and once they reach
			// zero or below, later damage is ignored.
			hitPoints = (int)(hitPoints - damage);
			if (hitPoints <= 0)
			{
				ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
				if (emitter)
				{
					emitter.emit = true;
				}
				Invoke("DelayedDetonate", detonationDelay);
			}
		}
	}

	public virtual void DelayedDetonate()
	{
		this.BroadcastMessage("Detonate");
	}

	public virtual System.Collections.IEnumerator Detonate()
	{
		// Without an explosion prefab, the tentacle stays active and only its emitter is stopped
		// and detached. The emitter is looked up first, since a deactivated object's children are
		// not found.
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
		if (explosion)
		{
			this.audio.PlayOneShot(ExplodeSound);
			UnityEngine.Object.Instantiate(explosion, this.transform.position, this.transform.rotation);
			// The part stays visible for half a second after the explosion is spawned.
			yield return new WaitForSeconds(0.5f);
			this.gameObject.SetActive(false);
		}
		// This runs in both cases, stopping the emitter started in ApplyDamage and unparenting it.
		if (emitter)
		{
			emitter.emit = false;
			emitter.transform.parent = null;
		}
	}

	public virtual void Main()
	{
	}
}
