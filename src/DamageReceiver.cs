/*
 * Tracks a ship's hit points and turns hits into damage, a hull flash and, at zero, a delayed
 * explosion that swaps the ship for a wreck. Particle and trigger collisions pick a damage amount
 * from the other object's tag. They then send startFire, ApplyDamage and OnHit, in that order, to
 * this object by message. ApplyDamage schedules DelayedDetonate once hit points run out, and that
 * broadcasts Detonate, which broadcasts DestroyFire before replacing the ship. The static ifSank
 * and ifFire are shared by all instances of this class.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DamageReceiver : MonoBehaviour {
	public int hitPoints = 100;
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;



	public 	GameObject Fire;
	/// <summary>
	/// Blocks a second fire while one burns; startFire sets it and clears it ten seconds later.
	/// </summary>
	bool    spawnedFire = false;
	/// <summary>
	/// Holds the last fire spawned by startFire so DestroyFire can remove it early.
	/// </summary>
	public  object FindFire;
	public  AudioClip FireSound;


	
	/// <summary>
	/// Detonate sets this to 1 only when an explosion is assigned and back to 0 after 0.2 seconds,
	/// so readers see a short pulse rather than a lasting state.
	/// </summary>
	static public float ifSank;
	static public bool ifFire;




	public void Start () 
	
	{
	// Being static, this resets the value for every ship whenever any instance starts.
	ifSank= 0;
	}
	
	public void OnParticleCollision(GameObject other) {
		Debug.Log("HIT");
	    if (other.tag == "Ice") 
	    {
    	// The message reaches every script on this object's GameObject that defines the method,
    	// not just this one.
    	collider.gameObject.SendMessage("ApplyDamage", 1);
	    collider.gameObject.SendMessage("OnHit");
		}
		
		
	    if (other.tag == "Fire") 
	    {
    	// Sent before the damage, so a new fire's extra point lands first; while a fire burns,
    	// startFire does nothing.
    	collider.gameObject.SendMessage("startFire");
    	collider.gameObject.SendMessage("ApplyDamage", 1);
	    collider.gameObject.SendMessage("OnHit");
		}
		
	    if (other.tag == "explosion_mine") 
	    {
    	// A mine costs 5, plus the 1 that startFire broadcasts when it spawns a new fire, so 6 in
    	// all.
    	collider.gameObject.SendMessage("startFire");
    	collider.gameObject.SendMessage("ApplyDamage", 5);
	    collider.gameObject.SendMessage("OnHit");
		}
	    
	}
	
	
	public IEnumerator startFire()
	{
	    	if (!spawnedFire)
			{
    		// Rotated -90 degrees about X relative to the ship and parented to it, so the fire
    		// follows the ship.
    		GameObject clone = (GameObject)Instantiate(Fire, transform.position, transform.rotation * Quaternion.Euler (-90, 0, 0));
    		clone.transform.parent = gameObject.transform;
    		FindFire = clone;
            audio.PlayOneShot(FireSound);
	  		// A broadcast reaches this object and all its children, so each child with an
	  		// ApplyDamage method also loses 1 point.
	  		BroadcastMessage("ApplyDamage", 1);
    		// The ten-second lifetime matches the wait below, so the guard reopens about when the
    		// fire disappears.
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
    	// At the default 100 hit points, the tenth cannonball sinks the ship.
    	collider.gameObject.SendMessage("ApplyDamage", 10);
      	collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public IEnumerator OnHit () {
	
	// Requires a direct child named Plane001 whose renderer has at least 19 materials, one for
	// each slot set below.
	Transform Boat = gameObject.transform.Find("Plane001");	
	
	
	Boat.renderer.materials[0].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[1].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[2].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[3].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[4].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[5].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[6].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[7].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[8].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[9].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[10].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[11].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[12].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[13].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[14].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[15].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[16].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[17].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[18].color = new Color (1f, 1f, 1f, 1.0f);
	
	
	// The white flash lasts 0.05 seconds; the base colours below are tied to slot indices and must
	// match the model's material order.
	yield return new WaitForSeconds (0.05f);
	
	
	Boat.renderer.materials[0].color = new Color (0.35f, 0.24f, 0.18f, 1.0f);
	Boat.renderer.materials[1].color = new Color (0.35f, 0.24f, 0.18f, 1.0f);
	Boat.renderer.materials[2].color = new Color (0.39f, 0.39f, 0.39f, 1.0f);
	Boat.renderer.materials[3].color = new Color (0.41f, 0.41f, 0.41f, 1.0f);
	Boat.renderer.materials[4].color = new Color (0.4f, 0.4f, 0.4f, 1.0f);
	Boat.renderer.materials[5].color = new Color (0.59f, 0.59f, 0.59f, 1.0f);
	Boat.renderer.materials[6].color = new Color (0.37f, 0.37f, 0.37f, 1.0f);
	Boat.renderer.materials[7].color = new Color (0.37f, 0.37f, 0.37f, 1.0f);
	Boat.renderer.materials[8].color = new Color (0.46f, 0.46f, 0.46f, 1.0f);
	Boat.renderer.materials[9].color = new Color (0.59f, 0.59f, 0.59f, 1.0f);
	Boat.renderer.materials[10].color = new Color (0.39f, 0.39f, 0.39f, 1.0f);
	Boat.renderer.materials[11].color = new Color (0.39f, 0.39f, 0.39f, 1.0f);
	Boat.renderer.materials[12].color = new Color (0.39f, 0.39f, 0.39f, 1.0f);
	Boat.renderer.materials[13].color = new Color (0.39f, 0.39f, 0.39f, 1.0f);
	Boat.renderer.materials[14].color = new Color (0, 0, 0, 1.0f);
	Boat.renderer.materials[15].color = new Color (0, 0, 0, 1.0f);
	Boat.renderer.materials[16].color = new Color (0, 0, 0, 1.0f);
	Boat.renderer.materials[17].color = new Color (0, 0, 0, 1.0f);
	Boat.renderer.materials[18].color = new Color (0, 0, 0, 1.0f);
	}	
	
	public void ApplyDamage (float damage) {
		
		// Once dead, the ship ignores further hits, so DelayedDetonate is scheduled only once.
		if (hitPoints <= 0.0)
			return;
		// The cast truncates toward zero: 3 - 5 gives -2, and 7 - 0.5 gives 6.
		hitPoints = (int)(hitPoints - damage);
		if (hitPoints <= 0.0){
			ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
			if (emitter)
    		emitter.emit = true;	
			
			// During detonationDelay the emitter started above shows the ship burning.
			Invoke("DelayedDetonate", detonationDelay);
		}
	}

	public void DelayedDetonate () 
	{
		// Also reaches child scripts, so each one defining Detonate runs it.
		BroadcastMessage ("Detonate");
	}
	
	/// <summary>
	/// The explosion prefab is spawned only when one is assigned.
	/// </summary>
	public IEnumerator Detonate () {
		
		if (explosion)
		    ifSank=1;
	    ifFire=false;
	    BroadcastMessage ("DestroyFire");
		if (explosion)
			Instantiate (explosion, transform.position, transform.rotation);
		yield return new WaitForSeconds (0.2f);
		
		ifSank= 0;
		// Looked up before the ship is deactivated, since a hidden ship's children are not found.
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
		if (deadReplacement) {
			// Deactivation stops this object's coroutines, but no yield follows, so the method
			// still finishes.
			gameObject.SetActive(false);
			Rigidbody dead = (Rigidbody)Instantiate (deadReplacement, transform.position, transform.rotation);
			if (rigidbody) {
		    	// The wreck takes over the ship's linear and angular velocity, so it keeps moving
		    	// as the ship did.
		    	dead.rigidbody.velocity = rigidbody.velocity;
		    	dead.angularVelocity = rigidbody.angularVelocity;
			}
		}
			
		if (emitter) {
				emitter.emit = false;
				// Detaching it from the hidden ship lets its remaining particles stay visible in
				// the world.
				emitter.transform.parent = null;
			}
	}
}
