/*
 * Tracks a fire house's hit points. Each cannonball trigger costs 10 points and flashes two child
 * meshes white for 0.05 seconds. At zero, ApplyDamage starts the child emitter and schedules
 * DelayedDetonate. Its broadcast Detonate spawns an explosion, destroys the house, spawns a
 * replacement and releases the emitter. The static ifDestroyed is shared by all instances and is 1
 * for about 0.1 seconds after an explosion.
 */
using System;

using UnityEngine;
using System.Collections;

[Serializable]
public class fire_house_damage : MonoBehaviour
{
	public int hitPoints = 100;
	
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;
	
	[NonSerialized]
	public static float ifDestroyed;
	
	public virtual void Start()
	{
		fire_house_damage.ifDestroyed = 0f;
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
		Transform Cannon1 = this.gameObject.transform.Find("Cylinder002");
		House.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		Cannon1.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.05f);
		House.renderer.materials[0].color = new Color(0.34f,0.34f,0.34f,1f);
		Cannon1.renderer.materials[0].color = new Color(0.63f,0.63f,0.63f,1f);
		
		
	}
	
	public virtual void  ApplyDamage(float damage)
	{
		// Once hit points run out, further hits are ignored, so detonation is scheduled once.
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
			fire_house_damage.ifDestroyed = 1f;
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
		}
		yield return new WaitForSeconds(0.1f);
		fire_house_damage.ifDestroyed = 0f;
		if (deadReplacement)
		{
			// Destroy takes effect only after this frame, so the transform and children used below
			// are still there.
			UnityEngine.Object.Destroy(this.gameObject);
			UnityEngine.Object.Instantiate(this.deadReplacement, this.transform.position, this.transform.rotation);
		}
		//detach children
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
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
