/*
 * Tracks a ship's hit points the same way as DamageReceiver, turning hits into damage, a hull
 * flash and, at zero, a wreck. Ice and mine particles and cannonball triggers send startFire,
 * ApplyDamage and OnHit to this object. Fire-tagged particles do no damage to this ship. Zero hit
 * points lead through DelayedDetonate to Detonate. The hull flash covers seven materials, and
 * ifSank and ifFire are static, so all instances of this class share them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class big_boat_antarctic_damage : MonoBehaviour {
	public int hitPoints = 100;
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;



	public 	GameObject Fire;
	/// <summary>
	/// True for the ten seconds a fire burns, so repeated mine hits do not stack fires.
	/// </summary>
	bool    spawnedFire = false;
	public  object FindFire;
	public  AudioClip FireSound;



	
	static public float ifSank;
	static public bool ifFire;



	public void OnParticleCollision(GameObject other) {
	    if (other.tag == "Ice") 
	    {
    	collider.gameObject.SendMessage("ApplyDamage", 1);
	    collider.gameObject.SendMessage("OnHit");
		}
		
		
	    if (other.tag == "explosion_mine") 
	    {
    	// A mine costs 5, plus 1 more when startFire spawns a new fire.
    	collider.gameObject.SendMessage("startFire");
    	collider.gameObject.SendMessage("ApplyDamage", 5);
	    collider.gameObject.SendMessage("OnHit");
		}
	    
	}
	
	
	public IEnumerator startFire()
	{
	    	if (!spawnedFire)
			{
    		GameObject clone = (GameObject)Instantiate(Fire, transform.position, transform.rotation * Quaternion.Euler (-90, 0, 0));
    		clone.transform.parent = gameObject.transform;
    		FindFire = clone;
            audio.PlayOneShot(FireSound);
	  		// Broadcast, so children that define ApplyDamage lose a point too.
	  		BroadcastMessage("ApplyDamage", 1);
    		Destroy (clone, 10);
    		ifFire = true;
    		spawnedFire = true;
    		yield return new WaitForSeconds (10);
    		spawnedFire = false;
    		ifFire = false;
    		}
	}			
		
	public void DestroyFire()
	{
		// FindFire is this ship's own fire, kept by startFire, so another ship's fire stays.
		Destroy((Object)FindFire);
		audio.Stop();
	}	
			
	
	public void OnTriggerEnter (Collider other) {
	    if (other.tag == "Cannonball") 
	    {
    	collider.gameObject.SendMessage("ApplyDamage", 10);
      	collider.gameObject.SendMessage("OnHit");
		}
	}
	
			public IEnumerator OnHit () {
	
	// Needs a child named Plane001 with at least seven materials, matching slots 0 to 6 below.
	Transform Boat = gameObject.transform.Find("Plane001");	
	
	
	Boat.renderer.materials[0].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[1].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[2].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[3].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[4].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[5].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[6].color = new Color (1f, 1f, 1f, 1.0f);



	
	
	yield return new WaitForSeconds (0.05f);
	
	
	// Base colours come back after the 0.05-second white flash; each is tied to its slot's index.
	Boat.renderer.materials[0].color = new Color (0.25f, 0.21f, 0.18f, 1.0f);
	Boat.renderer.materials[1].color = new Color (.03f, .004f, 0, 1.0f);
	Boat.renderer.materials[2].color = new Color (1, 1, 1, 1.0f);
	Boat.renderer.materials[3].color = new Color (0.14f, 0, 0, 1);
	Boat.renderer.materials[4].color = new Color (0.59f, 0.59f, 0.59f, 1.0f);
	Boat.renderer.materials[5].color = new Color (0.59f, 0.59f, 0.59f, 1.0f);
	Boat.renderer.materials[6].color = new Color (0, 0, 0, 1.0f);

	}	
	
	public void ApplyDamage (float damage) {
		
		// A dead ship ignores hits, so detonation is scheduled only once.
		if (hitPoints <= 0.0)
			return;
		// The cast truncates toward zero; at 100 hit points, the tenth 10-point cannonball reaches
		// 0.
		hitPoints = (int)(hitPoints - damage);
		if (hitPoints <= 0.0){
			ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
			if (emitter)
    		emitter.emit = true;	
			
			Invoke("DelayedDetonate", detonationDelay);
		}
	}

	public void DelayedDetonate () 
	{
		BroadcastMessage ("Detonate");
	}
	
	public IEnumerator Detonate () {
		
		if (explosion)
		    ifSank=1;
	    // Cleared here as well as by startFire's timer, because the fire is removed at once.
	    ifFire=false;
	    BroadcastMessage ("DestroyFire");
		if (explosion)
			Instantiate (explosion, transform.position, transform.rotation);
		// ifSank reads 1 only during this wait, and only if an explosion was assigned.
		yield return new WaitForSeconds (0.2f);
		
		ifSank= 0;
		// Looked up before the ship is deactivated, since a hidden ship's children are not found.
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
		if (deadReplacement) {
			gameObject.SetActive(false);
			Rigidbody dead = (Rigidbody)Instantiate (deadReplacement, transform.position, transform.rotation);
			if (rigidbody) {
		    	// The wreck inherits the ship's motion, so it does not stop when it replaces the
		    	// ship.
		    	dead.rigidbody.velocity = rigidbody.velocity;
		    	dead.angularVelocity = rigidbody.angularVelocity;
			}
		}
			
		if (emitter) {
				emitter.emit = false;
				emitter.transform.parent = null;
			}
	}
}
