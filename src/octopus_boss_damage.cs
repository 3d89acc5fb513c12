/*
 * Tracks the boss's hit points, turns hits into damage and removes the boss once they run out.
 * Particle hits tagged "Fire" or "explosion_mine" and trigger hits tagged "Cannonball" send
 * ApplyDamage and OnHit as messages to this object, so every component on it with those methods
 * receives them. When hit points first reach zero or below, ApplyDamage turns on a child emitter
 * and schedules DelayedDetonate, which broadcasts Detonate. Update mirrors the hit points on the
 * "healthbar_boss" bar each frame, and the defeat is exposed through the static OctopusDestroyed
 * flag, which Start clears.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class octopus_boss_damage : MonoBehaviour
{
	public int hitPoints = 1000;

	public float detonationDelay;

	public Transform explosion;

	public AudioClip ExplodeSound;

	[NonSerialized]
	public static bool OctopusDestroyed;

	public virtual void Start()
	{
		octopus_boss_damage.OctopusDestroyed = false;
	}

	public virtual void Update()
	{
		// The bar is looked up by name on every frame, so an object called healthbar_boss must
		// exist while this runs.
		RawImage health = (RawImage)GameObject.Find("healthbar_boss").GetComponent(typeof(RawImage));
		// Integer division makes the width a tenth of the hit points: 1000 gives 100, and 555
		// gives 55.
		health.rectTransform.sizeDelta = new Vector2(hitPoints / 10, 100);
		// Below 20 the width would be under 2, so the bar is hidden instead; nothing here shows it
		// again.
		if (hitPoints < 20)
		{
			health.enabled = false;
		}
	}

	public virtual void OnParticleCollision(GameObject other)
	{
		Debug.Log("HIT");
		// Fire particles also send startFire and deal 2 damage, against 5 for mine explosions.
		if (other.tag == "Fire")
		{
			collider.gameObject.SendMessage("startFire");
			collider.gameObject.SendMessage("ApplyDamage", 2);
			collider.gameObject.SendMessage("OnHit");
		}
		if (other.tag == "explosion_mine")
		{
			collider.gameObject.SendMessage("ApplyDamage", 5);
			collider.gameObject.SendMessage("OnHit");
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Cannonball")
		{
			// At 10 per cannonball, the default 1000 hit points take 100 hits.
			collider.gameObject.SendMessage("ApplyDamage", 10);
			collider.gameObject.SendMessage("OnHit");
		}
	}

	public virtual System.Collections.IEnumerator OnHit()
	{
		// Each name must match a direct child of this object, or the colour assignments below
		// fail; the nine parts flash white for 0.05 seconds and then return to dark grey.
		Transform Enemy = this.gameObject.transform.Find("head");
		Transform Enemy2 = this.gameObject.transform.Find("Box002");
		Transform Enemy3 = this.gameObject.transform.Find("Box003");
		Transform Enemy4 = this.gameObject.transform.Find("Box004");
		Transform Enemy5 = this.gameObject.transform.Find("Box005");
		Transform Enemy6 = this.gameObject.transform.Find("Box006");
		Transform Enemy7 = this.gameObject.transform.Find("Box007");
		Transform Enemy8 = this.gameObject.transform.Find("Sphere001");
		Transform Enemy9 = this.gameObject.transform.Find("Sphere002");
		Enemy.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		Enemy2.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		Enemy3.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		Enemy4.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		Enemy5.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		Enemy6.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		Enemy7.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		Enemy8.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		Enemy9.renderer.materials[0].color = new Color(1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.05f);
		Enemy.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
		Enemy2.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
		Enemy3.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
		Enemy4.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
		Enemy5.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
		Enemy6.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
		Enemy7.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
		Enemy8.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
		Enemy9.renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
	}

	public virtual void ApplyDamage(float damage)
	{
		// Once hit points are zero or below, further damage is ignored, so detonation is scheduled
		// only once.
		if (hitPoints > 0)
		{
			// The float damage is subtracted and truncated: 15 - 2 gives 13, and 5 - 10 gives -5,
			// which starts the death sequence.
			hitPoints = (int)(hitPoints - damage);
			if (hitPoints <= 0)
			{
				ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
				if (emitter)
				{
					emitter.emit = true;
				}
				// The emitter runs through the detonationDelay before the explosion.
				Invoke("DelayedDetonate", detonationDelay);
			}
		}
	}

	public virtual void DelayedDetonate()
	{
		// Calls Detonate on components of this object and of all its children.
		this.BroadcastMessage("Detonate");
	}

	public virtual System.Collections.IEnumerator Detonate()
	{
		// The defeat flag is set only when an explosion prefab is assigned. The sound still plays
		// without one.
		if (explosion)
		{
			OctopusDestroyed = true;
		}
		this.audio.PlayOneShot(ExplodeSound);
		if (explosion)
		{
			UnityEngine.Object.Instantiate(explosion, this.transform.position, this.transform.rotation);
		}
		// The boss stays visible for half a second after the explosion is spawned.
		yield return new WaitForSeconds(0.5f);
		// Looked up before the object is deactivated, since a hidden object's children are not found.
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
		this.gameObject.SetActive(false);
		// The emitter is stopped and unparented so it leaves the deactivated hierarchy.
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
