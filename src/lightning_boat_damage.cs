/*
 * Tracks a boat's hit points and runs its hit flash, fire and sinking. Particle collisions and
 * cannonball triggers send ApplyDamage and OnHit to this object. Once points reach zero,
 * ApplyDamage schedules DelayedDetonate, which broadcasts Detonate and, through it, DestroyFire.
 * The statics ifFire and ifSank are shared by all instances, so they hold whatever value a boat
 * wrote last.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lightning_boat_damage : MonoBehaviour
{
	public int hitPoints = 100;
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;
	
	public GameObject Fire;
	private bool spawnedFire;
	public object FindFire;
	public AudioClip FireSound;
	
	
	[System.NonSerialized]
	public static float ifSank= 0.0f;
	
	[System.NonSerialized]
	public static bool ifFire= false;

	public void OnParticleCollision(GameObject other)
	{
		// Damage per particle hit depends on the tag: Ice deals 1, a mine explosion 5 and Fire 1,
		// and the last two also start a fire.
		if(other.tag == "Ice")
		{
			collider.gameObject.SendMessage("ApplyDamage", 1);
			collider.gameObject.SendMessage("OnHit");
		}
		
		if(other.tag == "explosion_mine")
		{
			collider.gameObject.SendMessage("startFire");
			collider.gameObject.SendMessage("ApplyDamage", 5);
			collider.gameObject.SendMessage("OnHit");
		}
		
		if(other.tag == "Fire")
		{
			collider.gameObject.SendMessage("startFire");
			collider.gameObject.SendMessage("ApplyDamage", 1);
			collider.gameObject.SendMessage("OnHit");
		}
	}

	public IEnumerator  startFire()
	{
		// spawnedFire keeps a second fire from starting; calls made during the 10 s wait do
		// nothing.
		if(!spawnedFire)
		{
		GameObject clone = (GameObject)Instantiate(Fire, transform.position, transform.rotation * Quaternion.Euler(-90, 0, 0));
		clone.transform.parent = gameObject.transform;
		FindFire = clone;
		audio.PlayOneShot (FireSound);
		BroadcastMessage ("ApplyDamage", 1);
		// The clone's 10 s lifetime matches the wait below, so the flags clear as the fire
		// disappears.
		Destroy(clone, 10.0f);
		ifFire = true;
		spawnedFire = true;
		yield return new WaitForSeconds(10.0f);
		spawnedFire = false;
		ifFire = false;
		}
	}

	public void DestroyFire()
	{
		// FindFire is this boat's own fire, kept by startFire, so another boat's fire stays.
		Destroy((Object)FindFire);
		audio.Stop();
	}

	public void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Cannonball")
		{
			collider.gameObject.SendMessage("ApplyDamage", 10);
			collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public IEnumerator  OnHit()
	{
		Transform Boat = this.gameObject.transform.Find("Box016");
	
		Boat.renderer.materials[0].color = new Color(1,1,1,1);
		Boat.renderer.materials[1].color = new Color(1,1,1,1);
		Boat.renderer.materials[2].color = new Color(1,1,1,0);
		Boat.renderer.materials[3].color = new Color(1,1,1,1);
		Boat.renderer.materials[4].color = new Color(1,1,1,1);
		Boat.renderer.materials[5].color = new Color(1,1,1,1);
		
		yield return new WaitForSeconds(0.05f);
		
		Boat.renderer.materials[0].color = new Color(0.04f,0.06f,0.09f,1);
		Boat.renderer.materials[1].color = new Color(0.02f,0.01f,0.0f,1);
		Boat.renderer.materials[2].color = new Color(0.24f,0.21f,0.19f,1);
		Boat.renderer.materials[3].color = new Color(0.59f,0.59f,0.59f,1);
		Boat.renderer.materials[4].color = new Color(0.59f,0.59f,0.59f,1);
		Boat.renderer.materials[5].color = new Color(0.0f,0.0f,0.0f,1);
	}

	public void ApplyDamage(float damage)
	{
		// At zero or below, further damage is ignored, so detonation is scheduled only once.
		if(hitPoints <= 0)
			return;
		
		// Damage is a float but points are an int, so the cast truncates: 100 - 2.5 gives 97.
		hitPoints = (int)(hitPoints - damage);
		if(hitPoints <= 0)
		{
			ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
			if (emitter)
				emitter.emit = true;
			
			Invoke("DelayedDetonate",detonationDelay);
		}
	}
	
	public void DelayedDetonate()
	{
		BroadcastMessage("Detonate");
	}
	
	public IEnumerator  Detonate()
	{
		// ifSank is raised only when an explosion prefab is set, and it is lowered 0.2 s later.
		if(explosion)
			lightning_boat_damage.ifSank = 1;
	
		ifFire  = false;

		BroadcastMessage("DestroyFire");
		
		if(explosion)
			Instantiate(explosion, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.2f);
		lightning_boat_damage.ifSank = 0;
		// Looked up before the boat is deactivated, since a hidden boat's children are not found.
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
		if(deadReplacement)
		{
			// The live boat is hidden before the replacement spawns at the same pose, and the
			// replacement takes over its linear and angular velocity.
			gameObject.SetActive(false);
			Rigidbody dead = (Rigidbody)Instantiate(deadReplacement, transform.position, transform.rotation);
			if(rigidbody)
			{
				dead.rigidbody.velocity = rigidbody.velocity;
				dead.angularVelocity = rigidbody.angularVelocity;
			}
		}
		if (emitter)
		{
			emitter.emit = false;
			emitter.transform.parent = null; // Detach the smoke particles
		}
	}
}
