using System;

using UnityEngine;
using System.Collections;

/// <summary>
/// Fire boat damage: like the big boat, but ice and mines are its only particle damage and it uses
/// a four-slot mesh.
/// </summary>
[Serializable]
public class fire_boat_damage : MonoBehaviour
{
	public int hitPoints = 100;
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;
	public GameObject Fire;
	private bool spawnedFire;
	public object FindFire;
	public AudioClip FireSound;
	
	
	[NonSerialized]
	public static float ifSank;
	[NonSerialized]
	public static bool ifFire;
	
	public virtual void Start()
	{
		fire_boat_damage.ifSank = 0f;
	}
	
	public virtual void  OnParticleCollision(GameObject other)
	{
		if (other.tag == "Ice")
		{
			this.collider.gameObject.SendMessage("ApplyDamage", 1);
			this.collider.gameObject.SendMessage("OnHit");
		}
		if (other.tag == "explosion_mine")
		{
			// A mine starts the burn and then deals 5, so a first mine hit costs 6 in total.
			this.collider.gameObject.SendMessage("startFire");
			this.collider.gameObject.SendMessage("ApplyDamage", 5);
			this.collider.gameObject.SendMessage("OnHit");
		}
	}
	
	/// <summary>
	/// Only one fire at a time: spawnedFire blocks new fires for the 10 seconds the clone lives.
	/// </summary>
	public virtual IEnumerator startFire()
	{
		if (!this.spawnedFire)
		{
			GameObject clone = (GameObject)UnityEngine.Object.Instantiate(Fire, transform.position, transform.rotation * Quaternion.Euler(-90, 0, 0));
			clone.transform.parent = this.gameObject.transform;
			this.FindFire = clone;
			this.audio.PlayOneShot(this.FireSound);
			// This reaches child components too, adding 1 damage to this boat when the fire
			// starts.
			this.BroadcastMessage("ApplyDamage", 1);
			UnityEngine.Object.Destroy(clone, 10);
			fire_boat_damage.ifFire = true;
			this.spawnedFire = true;
			yield return new WaitForSeconds(10);
			this.spawnedFire = false;
			fire_boat_damage.ifFire = false;
		}
	}
	
	public virtual void  DestroyFire()
	{
		// FindFire is this boat's own fire, kept by startFire, so another boat's fire stays.
		UnityEngine.Object.Destroy(this.FindFire as UnityEngine.Object);
		this.audio.Stop();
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
		//you hit the Ship Gameobject, you now need to get to the material of the true child mesh in order to change its material
		Transform Boat = this.gameObject.transform.Find("Box001");
		
		
		//using the build in shader to start a material switch that the color changes between frames ( at least 2)
		Boat.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[1].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[2].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[3].color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.05f);
		Boat.renderer.materials[0].color = new Color(0.22f,0.3f,0.18f,1f);
		Boat.renderer.materials[1].color = new Color(0.25f,0.21f,0.18f,1f);
		Boat.renderer.materials[2].color = new Color(0.05f,0.02f,0f,1f);
		Boat.renderer.materials[3].color = new Color(0.57f,0.56f,0.32f,1f);
		
		
	}
	public virtual void  ApplyDamage(float damage)
	{
		// This guard keeps the dying boat from scheduling a second detonation.
		if (this.hitPoints<=0)
			return;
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
		//here it only executes when theres also an explosion prefab
		if (explosion)
		{
			fire_boat_damage.ifSank = 1f;
		}
		
		// This only clears the shared flag. A running startFire will set it false again when its
		// 10 seconds end.
		ifFire = false;
		BroadcastMessage("DestroyFire");
		
		if (explosion)
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
		yield return new WaitForSeconds(0.2f);
		fire_boat_damage.ifSank = 0f;
		// Looked up before the boat is deactivated, since a hidden boat's children are not found.
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
		if (deadReplacement)
		{
			this.gameObject.SetActive(false);
			var dead = (Rigidbody)UnityEngine.Object.Instantiate(this.deadReplacement, this.transform.position, this.transform.rotation);
			// Without a rigidbody the wreck starts at rest.
			if (this.rigidbody)
			{
				dead.rigidbody.velocity = this.rigidbody.velocity;
				dead.angularVelocity = this.rigidbody.angularVelocity;
			}
		}
		//detach children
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
