/*
 * Tracks the boss's hit points, shows them as a health bar and removes the boss at zero. Fire
 * particles and cannonball triggers each cost 10 points and flash the boss's child mesh white. At
 * zero, ApplyDamage schedules DelayedDetonate, whose broadcast Detonate plays a sound, spawns an
 * explosion and deactivates the boss. The static PenguinAlive is shared by all instances. Start
 * sets it true, and it turns false only when an explosion prefab is set.
 */
using System;

using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class penguin_boss_damage : MonoBehaviour
{
	/// <summary>
	/// At 1000 points, 100 hits of 10 destroy the boss.
	/// </summary>
	public int hitPoints = 1000;
	public float detonationDelay;
	public Transform explosion;
	public AudioClip ExplodeSound;
	
	
	[NonSerialized]
	public static bool PenguinAlive = true;
	
	public virtual void Start()
	{
		penguin_boss_damage.PenguinAlive = true;
	}
	
	public virtual void Update()
	{
		// Looked up by name every frame. The width is hitPoints / 10 in integer division, so 1000
		// gives 100 and 995 gives 99.
		RawImage health = (RawImage)GameObject.Find("healthbar_boss").GetComponent(typeof(RawImage));
		health.rectTransform.sizeDelta = new Vector2(hitPoints / 10, 100);
		// Below 20 points the width is 1 or less, so the bar is hidden. Nothing here enables it
		// again.
		if (hitPoints < 20)
		{
			health.enabled = false;
		}
	}
	
	public virtual void  OnParticleCollision( GameObject other)
	{
		if (other.tag == "Fire")
		{
			this.collider.gameObject.SendMessage("ApplyDamage", 10);
			this.collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public virtual void  OnTriggerEnter( Collider other)
	{
		if (other.tag == "Cannonball")
		{
			this.collider.gameObject.SendMessage("ApplyDamage", 10);
			this.collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public virtual IEnumerator OnHit()
	{
		Transform Enemy = this.gameObject.transform.Find("Sphere004");
		Enemy.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		Enemy.renderer.materials[1].color = new Color(1f,1f,1f,1f);
		Enemy.renderer.materials[2].color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.05f);
		Enemy.renderer.materials[0].color = new Color(0.03f,0.03f,0.03f,1f);
		Enemy.renderer.materials[1].color = new Color(1f,1f,1f,1f);
		Enemy.renderer.materials[2].color = new Color(0.26f,0.08f,0f,1f);
	}
	
	public virtual void  ApplyDamage( float damage)
	{
		// Ignored after death, so the detonation is scheduled only once.
		if (this.hitPoints<=0)
			return;
		// Truncates to an int, so 1000 - 10 gives 990.
		this.hitPoints = (int)(this.hitPoints - damage);
		if (this.hitPoints<=0)
		{
			ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
			if (emitter)
				emitter.emit = true;
			this.Invoke("DelayedDetonate", this.detonationDelay);
		}
	}
	
	public virtual void  DelayedDetonate()
	{
		this.BroadcastMessage("Detonate");
	}
	
	public virtual IEnumerator Detonate()
	{
		if (explosion)
		{
			penguin_boss_damage.PenguinAlive = false;
		}
		this.audio.PlayOneShot(this.ExplodeSound);
		if (explosion)
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
		// Half a second lets the sound and explosion start before the boss is hidden.
		yield return new WaitForSeconds(0.5f);
		// The emitter is looked up first, since a deactivated object's children are not found. The
		// cleanup below still runs in this same step.
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
		this.gameObject.SetActive(false);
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
