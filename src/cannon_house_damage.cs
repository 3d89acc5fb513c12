/*
 * Tracks a cannon house's hit points. Each cannonball trigger costs 10 points and flashes the
 * house and three cannons white for 0.05 seconds. At zero, ApplyDamage starts the child emitter
 * and schedules DelayedDetonate. Its broadcast Detonate spawns an explosion, swaps in a wreck and
 * releases the emitter. The static ifDestroyed is shared by all instances and is 1 only for about
 * 0.1 seconds after an explosion is spawned.
 */
using System;

using UnityEngine;
using System.Collections;

[Serializable]
public class cannon_house_damage : MonoBehaviour
{
	/// <summary>
	/// At the default 100, ten cannonball hits destroy the house.
	/// </summary>
	public int hitPoints = 100;
	
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;
	
	
	/// <summary>
	/// Start in any instance resets this to 0.
	/// </summary>
	[NonSerialized]
	public static float ifDestroyed;
	
	public virtual void Start()
	{
		cannon_house_damage.ifDestroyed = 0f;
	}
	
	public virtual void  OnTriggerEnter(Collider other)
	{
		if (other.tag == "Cannonball")
		{
			this.collider.gameObject.SendMessage("ApplyDamage", 10);
			this.collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public virtual IEnumerator OnHit()
	{
		Transform House = this.gameObject.transform.Find("Cylinder001");
		Transform Cannon1 = this.gameObject.transform.Find("Cylinder020");
		Transform Cannon2 = this.gameObject.transform.Find("Cylinder021");
		Transform Cannon3 = this.gameObject.transform.Find("Cylinder022");
		House.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		Cannon1.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		Cannon2.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		Cannon3.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.05f);
		House.renderer.materials[0].color = new Color(0.59f,0.59f,0.59f,1f);
		Cannon1.renderer.materials[0].color = new Color(0.63f,0.63f,0.63f,1f);
		Cannon2.renderer.materials[0].color = new Color(0.63f,0.63f,0.63f,1f);
		Cannon3.renderer.materials[0].color = new Color(0.63f,0.63f,0.63f,1f);
	}
	
	public virtual void  ApplyDamage(float damage)
	{
		// Later hits are ignored once hit points reach zero, so the detonation is scheduled only
		// once.
		if (this.hitPoints<=0)
			return;
		// Truncated to a whole number, so 100 - 10 gives 90.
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
			cannon_house_damage.ifDestroyed = 1f;
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
		}
		yield return new WaitForSeconds(0.1f);
		cannon_house_damage.ifDestroyed = 0f;
		// Looked up before the house is deactivated, since a hidden house's children are not found.
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
		if (deadReplacement)
		{
			this.gameObject.SetActive(false);
			var dead = (Rigidbody)UnityEngine.Object.Instantiate(this.deadReplacement, this.transform.position, this.transform.rotation);
			// Turns the wreck -90 degrees about its own X axis after placing it at the house's
			// pose.
			dead.transform.Rotate(-90, 0, 0);
		}
		//detach children
		if (emitter)
		{
			emitter.emit = false;
			// Unparented so the emitter stays out of the deactivated house.
			emitter.transform.parent = null;
		}
	}
	public virtual void Main()
	{
	}
}
