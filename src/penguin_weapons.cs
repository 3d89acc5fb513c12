/*
 * Tracks a weapon's hit points. Each cannonball trigger costs 10 points and flashes the object's
 * own materials white for 0.05 seconds. At zero, ApplyDamage starts a child emitter and schedules
 * DelayedDetonate. Its broadcast Detonate plays a sound, spawns an explosion and deactivates the
 * object after half a second.
 */
using System;

using UnityEngine;

[Serializable]
public class penguin_weapons : MonoBehaviour
{
	/// <summary>
	/// At 300 points, thirty cannonball hits destroy it.
	/// </summary>
	public int hitPoints = 300;
	public float detonationDelay;
	public Transform explosion;
	public AudioClip ExplodeSound;
	
	
	public virtual void  OnTriggerEnter(Collider other)
	{
		if (other.tag == "Cannonball")
		{
			this.collider.gameObject.SendMessage("ApplyDamage", 10);
			this.collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public virtual System.Collections.IEnumerator OnHit()
	{
		this.renderer.materials[1].color = new Color(1f,1f,1f,1f);
		this.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.05f);
		// Material 1 stays white after the flash. Only material 0 gets its dark color back.
		this.renderer.materials[1].color = new Color(1f,1f,1f,1f);
		this.renderer.materials[0].color = new Color(0.02f,0.03f,0.04f,1f);
	}
	
	public virtual void  ApplyDamage(float damage)
	{
		// Ignored after reaching zero, so the detonation is scheduled only once.
		if (this.hitPoints<=0)
			return;
		// Truncated to a whole number, so 300 - 10 gives 290.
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
	
	public virtual System.Collections.IEnumerator Detonate()
	{
		// Without an explosion prefab there is no sound, no effect and no deactivation. Only the
		// emitter is released. It is looked up first, since a deactivated object's children are
		// not found.
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
		if (explosion)
		{
			this.audio.PlayOneShot(this.ExplodeSound);
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			yield return new WaitForSeconds(0.5f);
			this.gameObject.SetActive(false);
		}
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
