/*
 * Tracks the player ship's health and reacts to hazards. Particle hits, triggers and cannonballs
 * each send ApplyDamage and OnHit to the ship's own object, and fire or mine hits also start a
 * 10-second fire. When health reaches zero, a Detonate broadcast is scheduled that spawns the
 * explosion and a dead replacement. Health, the sink flag, the fire flag and the parrot shield are
 * static, so every instance shares them, and Start resets them. While Parrot is true, damage and
 * the hit flash are skipped, and Update ends the shield 10 seconds after SetParrotEnabled.
 */
using UnityEngine;
using System.Collections;
using System;

public class Player_damage : MonoBehaviour
{
	public float detonationDelay;
	public Transform explosion; // prefab with sound and explosive blast
	public Rigidbody deadReplacement; // model when really dead
	public GameObject Fire;
	bool spawnedFire = false;
	public GameObject ParrotObject;
	/// <summary>
	/// While true, ApplyDamage and OnHit do nothing; SetParrotEnabled sets it and ResetParrot
	/// clears it.
	/// </summary>
	public static bool Parrot = false;
	public object FindFire;
	public AudioClip FireSound;
	public AudioClip FireWater;
	public bool Laser = false;
	/// <summary>
	/// Update caps this at 200, so AddHealth's +50 on 180 leaves 200 after the next frame.
	/// </summary>
	public static int hitPoints = 200;
	/// <summary>
	/// Detonate sets this to 1 when an explosion prefab is assigned, and sink_ship_effect reads it
	/// to play its sink sound; only Start sets it back to 0.
	/// </summary>
	public static float ifSank = 0;
	/// <summary>
	/// True while a fire from startFire is within its 10-second span; a WaterFall trigger acts only
	/// while it is set.
	/// </summary>
	public static bool ifFire = false;

	bool started = false;

	void Start()
	{
		ParrotObject = GameObject.Find("parrot_ship");
		hitPoints = 200;
		ifSank = 0;
		ifFire = false;
		Parrot = false;
	}

	void Update()
	{
		// One ResetParrot starts for each parrot; started is cleared when it ends.
		if(Parrot == true && !started)
		{
			started = true;
			StartCoroutine(ResetParrot());
		}

		// Caps health after AddHealth; between an add and this check the value can exceed 200.
		if(hitPoints > 200)
		{
			hitPoints = 200;
		}
	}

	void OnParticleCollision (GameObject other)
	{
		if(other.tag == "Fire")
		{
			
			// collider.gameObject is this ship, so these messages reach its own startFire,
			// ApplyDamage and OnHit, and any other component on it with those names.
			collider.gameObject.SendMessage("startFire");
			collider.gameObject.SendMessage("ApplyDamage", 1);
			collider.gameObject.SendMessage("OnHit");
		}
		
		if(other.tag == "explosion_mine")
		{
			
			collider.gameObject.SendMessage("startFire");
			collider.gameObject.SendMessage("ApplyDamage", 5);
			collider.gameObject.SendMessage("OnHit");
		}
		
		if(other.tag == "Ice")
		{
			collider.gameObject.SendMessage("ApplyDamage", 1);
			collider.gameObject.SendMessage("OnHit");
		}
	}
	
	IEnumerator startFire()
	{
		// A fire hit within the 10 seconds finds spawnedFire true and adds no second fire, sound
		// or broadcast damage.
		if(spawnedFire == false)
		{

			audio.PlayOneShot(FireSound);
			// The prefab is turned -90 degrees about X relative to the ship and parented to it so
			// it moves with the hull.
			GameObject clone = (GameObject) Instantiate(Fire, transform.position, transform.rotation * Quaternion.Euler(-90,0,0));
			clone.transform.parent = gameObject.transform;
			FindFire = clone;
			// BroadcastMessage also reaches this component's ApplyDamage, so starting a fire costs
			// 1 point on top of the hit itself: a Fire particle hit that starts a fire takes 2 in
			// all.
			BroadcastMessage("ApplyDamage", 1);
			// The clone goes after 10 seconds, matching the wait below, unless DestroyFire removes
			// it first.
			Destroy(clone, 10);
			ifFire = true;
			spawnedFire = true;
			// spawnedFire stays true through this wait even if a waterfall puts the fire out
			// early, so no new fire starts before the 10 seconds end.
			yield return new WaitForSeconds(10);
			audio.Stop();
			spawnedFire = false;
			ifFire = false;
		}
	}
	
	void DestroyFire()
	{
		// FindFire is the ship's own fire, kept by startFire, so an enemy's fire stays.
		Destroy((UnityEngine.Object)FindFire);
	}
		
	IEnumerator OnTriggerEnter (Collider other)
	{
		if(other.tag == "Cannonball_enemy")
		{
			collider.gameObject.SendMessage("ApplyDamage", 12);
			collider.gameObject.SendMessage("OnHit");
		}
		
		if(other.tag == "Banana")
		{
			collider.gameObject.SendMessage("ApplyDamage", 2);
			collider.gameObject.SendMessage("OnHit");
		}
		
		// Only while a fire burns: the fire sound stops, and half a second later the quench clip
		// plays and the fire object is destroyed.
		if(other.tag == "WaterFall" && ifFire == true)
		{
			audio.Stop();
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(FireWater);
			DestroyFire();
			
		}
	}
	
	/// <summary>
	/// Called on every physics step while overlapping, so these amounts are per step: a small
	/// octopus held for 50 steps costs 200 points.
	/// </summary>
	void OnTriggerStay (Collider other)
	{

		
		if(other.tag == "Octopus_small")
		{
			
			collider.gameObject.SendMessage("ApplyDamage", 4);
			collider.gameObject.SendMessage("OnHit");
		}
		
		if(other.tag == "Octopus_big")
		{
			collider.gameObject.SendMessage("ApplyDamage", 1);
			collider.gameObject.SendMessage("OnHit");
			
		}
		
		if(other.tag == "Octopus_feets")
		{
			collider.gameObject.SendMessage("ApplyDamage", 1);
			collider.gameObject.SendMessage("OnHit");
			
		}
		
		
		if(other.tag == "Death_Laser")
		{
			// When Laser is true, the ship takes no Death_Laser damage.
			if(!Laser)
			{

				collider.gameObject.SendMessage("ApplyDamage", 10);
				collider.gameObject.SendMessage("OnHit");
			}	
		}
	}
	
	
	IEnumerator OnHit()
	{
		
		// Plane001 must be a child with at least 19 materials, since the flash sets each of
		// indexes 0 to 18 to white.
		Transform Boat = gameObject.transform.Find("Plane001");
		if(!Parrot)
		{
			Boat.renderer.materials[0].color = new Color(1,1,1,1);
			Boat.renderer.materials[1].color = new Color(1,1,1,1);
			Boat.renderer.materials[2].color = new Color(1,1,1,1);
			Boat.renderer.materials[3].color = new Color(1,1,1,1);
			Boat.renderer.materials[4].color = new Color(1,1,1,1);
			Boat.renderer.materials[5].color = new Color(1,1,1,1);
			Boat.renderer.materials[6].color = new Color(1,1,1,1);
			Boat.renderer.materials[7].color = new Color(1,1,1,1);
			Boat.renderer.materials[8].color = new Color(1,1,1,1);
			Boat.renderer.materials[9].color = new Color(1,1,1,1);
			Boat.renderer.materials[10].color = new Color(1,1,1,1);
			Boat.renderer.materials[11].color = new Color(1,1,1,1);
			Boat.renderer.materials[12].color = new Color(1,1,1,1);
			Boat.renderer.materials[13].color = new Color(1,1,1,1);
			Boat.renderer.materials[14].color = new Color(1,1,1,1);
			Boat.renderer.materials[15].color = new Color(1,1,1,1);
			Boat.renderer.materials[16].color = new Color(1,1,1,1);
			Boat.renderer.materials[17].color = new Color(1,1,1,1);
			Boat.renderer.materials[18].color = new Color(1,1,1,1);
			// After 0.1 seconds each slot gets the fixed colour listed here, so a change to the
			// boat's materials must be matched in these values.
			yield return new WaitForSeconds(0.1f);
			Boat.renderer.materials[0].color = new Color(0.35f, 0.24f, 0.18f, 1);
			Boat.renderer.materials[1].color = new Color(0.35f, 0.24f, 0.18f, 1);
			Boat.renderer.materials[2].color = new Color(0.39f, 0.39f, 0.39f, 1);
			Boat.renderer.materials[3].color = new Color(0.41f, 0.41f, 0.41f, 1);
			Boat.renderer.materials[4].color = new Color(0.40f, 0.40f, 0.40f, 1);
			Boat.renderer.materials[5].color = new Color(0.59f, 0.59f, 0.59f, 1);
			Boat.renderer.materials[6].color = new Color(0.37f, 0.37f, 0.37f, 1);
			Boat.renderer.materials[7].color = new Color(0.37f, 0.37f, 0.37f, 1);
			Boat.renderer.materials[8].color = new Color(0.46f, 0.46f, 0.46f, 1);
			Boat.renderer.materials[9].color = new Color(0.59f, 0.59f, 0.59f, 1);
			Boat.renderer.materials[10].color = new Color(0.39f, 0.39f, 0.39f, 1);
			Boat.renderer.materials[11].color = new Color(0.39f, 0.39f, 0.39f, 1);
			Boat.renderer.materials[12].color = new Color(0.39f, 0.39f, 0.39f, 1);
			Boat.renderer.materials[13].color = new Color(0.39f, 0.39f, 0.39f, 1);
			Boat.renderer.materials[14].color = new Color(0.59f, 0.59f, 0.59f, 1);
			Boat.renderer.materials[15].color = new Color(0, 0, 0, 1);
			Boat.renderer.materials[16].color = new Color(0, 0, 0, 1);
			Boat.renderer.materials[17].color = new Color(0.59f, 0.59f, 0.59f, 1);
			Boat.renderer.materials[18].color = new Color(0, 0, 0, 1);

		}
	}
	
	void ApplyDamage (float damage) 
	{
		if(!Parrot)
		{
			// Once health is at or below 0, further damage is ignored, so DelayedDetonate is
			// scheduled once per life.
			if (hitPoints <= 0) 
				return;
			
			// The result is truncated to int: 200 - 12 gives 188, and 200 - 0.5 gives 199.
			hitPoints = (int)(hitPoints - damage);
			
			if (hitPoints <= 0) 
			{
				ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
				if (emitter)
					emitter.emit = true;
				// With 5 points left, a 12-point cannonball drives health to -7 and schedules the
				// blast detonationDelay seconds later.
				Invoke ("DelayedDetonate", detonationDelay);
			}
		}
	}
	
	void DelayedDetonate () 
	{
		// Reaches Detonate on this object and on every child.
		BroadcastMessage ("Detonate");
	}
	
	void Detonate () 
	{
		if(explosion)
		{
			// ifSank is raised only when an explosion prefab is set.
			ifSank = 1;
			// destroy the old ship
			Instantiate (explosion, transform.position, transform.rotation);
		}
		// Looked up before the ship is disabled, since a disabled ship's children are not found.
		ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
		if (deadReplacement) 
		{
			// The ship is hidden before the wreck appears at its pose; the wreck takes this body's
			// linear and angular velocity when it has one.
			gameObject.SetActive(false);
			Rigidbody dead = (Rigidbody) Instantiate (deadReplacement, transform.position, transform.rotation);
			if (rigidbody) 
			{
				dead.rigidbody.velocity = rigidbody.velocity;
				dead.angularVelocity = rigidbody.angularVelocity;
			}
		}
		if (emitter) 
		{
			emitter.emit = false;
			// Unparented so the emitter no longer sits under the disabled ship.
			emitter.transform.parent = null;
		}
	}
	
	public void AddHealth()
	{
		hitPoints = hitPoints + 50;
	}
	
	public void SetParrotEnabled()
	{
		// Update sees this on its next frame and starts the 10-second ResetParrot; a second call
		// while it runs does not restart the timer.
		Parrot = true;
	}
	
	IEnumerator ResetParrot()
	{
		yield return new WaitForSeconds(10);
		Parrot = false;
		ParrotObject.SetActive(false);
		started = false;
	}
}
