/*
 * Tracks a boat's hit points and turns hits into damage, a white flash, fire and finally its
 * destruction. Tagged particle collisions and cannonball triggers send ApplyDamage and OnHit to
 * the boat's own object. Fire and mine hits also send startFire, which adds a timed fire and one
 * more point of damage. At zero, ApplyDamage schedules DelayedDetonate, whose broadcast Detonate
 * swaps the boat for a wreck. The static ifSank and ifFire are shared by every instance.
 */
using System;

using UnityEngine;
using System.Collections;

[Serializable]
public class big_boat_damage : MonoBehaviour
{
	/// <summary>
	/// Counts down in whole numbers. At zero or below, the boat takes no more damage and detonates
	/// once.
	/// </summary>
	public int hitPoints = 100;
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;
	public GameObject Fire;
	/// <summary>
	/// Blocks a second fire while one burns. It is cleared 10 seconds after startFire begins.
	/// </summary>
	private bool spawnedFire;
	public object FindFire;
	public AudioClip FireSound;
	
	
	/// <summary>
	/// Shared by all boats. It is 1 for about 0.2 seconds during Detonate when an explosion prefab
	/// is set, and 0 otherwise. Start in any boat resets it.
	/// </summary>
	[NonSerialized]
	public static float ifSank;
	[NonSerialized]
	public static bool ifFire;
	
	public virtual void Start()
	{
		big_boat_damage.ifSank = 0f;
	}
	
	public virtual void  OnParticleCollision(GameObject other)
	{
		Debug.Log("HIT");
		// Damage per tag: Ice costs 1, Fire costs 1 plus startFire, and explosion_mine costs 5
		// plus startFire. A first Fire hit costs 2, since startFire deals 1 of its own. Later Fire
		// hits within 10 seconds cost 1.
		if (other.tag == "Ice")
		{
			this.collider.gameObject.SendMessage("ApplyDamage", 1);
			this.collider.gameObject.SendMessage("OnHit");
		}
		if (other.tag == "Fire")
		{
			this.collider.gameObject.SendMessage("startFire");
			this.collider.gameObject.SendMessage("ApplyDamage", 1);
			this.collider.gameObject.SendMessage("OnHit");
		}
		if (other.tag == "explosion_mine")
		{
			this.collider.gameObject.SendMessage("startFire");
			this.collider.gameObject.SendMessage("ApplyDamage", 5);
			this.collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public virtual IEnumerator startFire()
	{
		if (!this.spawnedFire)
		{
			// The fire is turned -90 degrees about X and parented to the boat so that it follows
			// the boat.
			GameObject clone = (GameObject)UnityEngine.Object.Instantiate(Fire, transform.position, transform.rotation * Quaternion.Euler(-90, 0, 0));
			clone.transform.parent = this.gameObject.transform;
			this.FindFire = clone;
			this.audio.PlayOneShot(this.FireSound);
			// BroadcastMessage also reaches this component, so the fire itself costs 1 point.
			this.BroadcastMessage("ApplyDamage", 1);
			// The fire removes itself after 10 seconds, matching the wait below that clears
			// spawnedFire and ifFire.
			UnityEngine.Object.Destroy(clone, 10);
			big_boat_damage.ifFire = true;
			this.spawnedFire = true;
			yield return new WaitForSeconds(10);
			this.spawnedFire = false;
			big_boat_damage.ifFire = false;
		}
	}
	
	/// <summary>
	/// FindFire is this boat's own fire, kept by startFire, so another boat's fire stays.
	/// </summary>
	public virtual void  DestroyFire()
	{
		UnityEngine.Object.Destroy(this.FindFire as UnityEngine.Object);
		this.audio.Stop();
	}
	
	public virtual void  OnTriggerEnter(Collider other)
	{
		if (other.tag == "Cannonball")
		{
			// Each cannonball costs 10, so a boat at 100 detonates on the tenth cannonball.
			this.collider.gameObject.SendMessage("ApplyDamage", 10);
			this.collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public virtual IEnumerator OnHit()
	{
		//you hit the Ship Gameobject, you now need to get to the material of the true child mesh in order to change its material
		Transform Boat = this.gameObject.transform.Find("Plane001");
		
		
		//using the build in shader to start a material switch that the color changes between frames ( at least 2)
		Boat.renderer.materials[0].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[1].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[2].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[3].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[4].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[5].color = new Color(1f,1f,1f,1f);
		Boat.renderer.materials[6].color = new Color(1f,1f,1f,1f);
		// Holds the white flash for 0.05 seconds, then gives each of the seven material slots its
		// own fixed color.
		yield return new WaitForSeconds(0.05f);
		Boat.renderer.materials[0].color = new Color(0.24f,0.18f,0.15f,1f);
		Boat.renderer.materials[1].color = new Color(0.22f,0.29f,0.18f,1f);
		Boat.renderer.materials[2].color = new Color(0.59f,0.59f,0.59f,1f);
		Boat.renderer.materials[3].color = new Color(0.59f,0.59f,0.59f,1f);
		Boat.renderer.materials[4].color = new Color(0.59f,0.59f,0.59f,1f);
		Boat.renderer.materials[5].color = new Color(1f,0.81f,0.39f,1f);
		Boat.renderer.materials[6].color = new Color(0f,0f,0f,1f);
		
		
	}
	public virtual void  ApplyDamage(float damage)
	{
		// Once at zero, later hits are ignored, so DelayedDetonate is scheduled only once.
		if (this.hitPoints<=0)
			return;
		// Subtracts and truncates to an int: 100 - 10 gives 90, and 95 - 0.5 gives 94.
		this.hitPoints = (int)(this.hitPoints - damage);
		if (this.hitPoints<=0)
		{
			ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
			if (emitter)
				emitter.emit = true;
			// Detonation waits detonationDelay seconds while the emitter runs.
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
			big_boat_damage.ifSank = 1f;
		}
		ifFire = false;
		// Removes the boat's fire and stops its audio before the explosion appears.
		BroadcastMessage("DestroyFire");
		
		if (explosion)
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
		yield return new WaitForSeconds(0.2f);
		big_boat_damage.ifSank = 0f;
		// Looked up before the boat is deactivated, since a hidden boat's children are not found.
		ParticleEmitter emitter = (ParticleEmitter)this.GetComponentInChildren(typeof(ParticleEmitter));
		if (deadReplacement)
		{
			this.gameObject.SetActive(false);
			var dead = (Rigidbody)UnityEngine.Object.Instantiate(this.deadReplacement, this.transform.position, this.transform.rotation);
			if (this.rigidbody)
			{
				// The wreck keeps the boat's linear and angular velocity.
				dead.rigidbody.velocity = this.rigidbody.velocity;
				dead.angularVelocity = this.rigidbody.angularVelocity;
			}
		}
		//detach children
		if (emitter)
		{
			emitter.emit = false;
			// Unparented so the emitter is not left inside the deactivated boat.
			emitter.transform.parent = null;
		}
	}
	public virtual void Main()
	{
	}
}
