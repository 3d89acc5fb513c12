/*
 * Gives a ship hit points, a burning fire and a one-material hit flash on its Box001 child. Fire
 * and mine particles and cannonball triggers send startFire, ApplyDamage and OnHit to this object;
 * ice particles do not hurt it. When hit points run out, DelayedDetonate broadcasts Detonate,
 * which clears the fire, spawns the explosion and swaps in the wreck. The static ifSank and ifFire
 * are shared among instances of this class.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class big_boat_ice_antarctic_damage : MonoBehaviour {
	public int hitPoints = 100;
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;



	public 	GameObject Fire;
	bool    spawnedFire = false;
	public  object FindFire;
	public  AudioClip FireSound;



	
	static public float ifSank;
	static public bool ifFire;



	public void OnParticleCollision(GameObject other) {
	    if (other.tag == "Fire") 
	    {
    	// The first fire hit costs 2: 1 from startFire's broadcast and 1 sent next. Further hits
    	// within ten seconds cost only 1.
    	collider.gameObject.SendMessage("startFire");
    	collider.gameObject.SendMessage("ApplyDamage", 1);
	    collider.gameObject.SendMessage("OnHit");
		}
		
	    if (other.tag == "explosion_mine") 
	    {
    	collider.gameObject.SendMessage("startFire");
    	collider.gameObject.SendMessage("ApplyDamage", 5);
	    collider.gameObject.SendMessage("OnHit");
		}
	    
	}
	
	
	public IEnumerator startFire()
	{
	    	    
	    if (!spawnedFire)
		{
    		// Parented to the ship so it travels with it; it is removed after ten seconds, when
    		// the guard also clears.
    		GameObject clone = (GameObject)Instantiate(Fire, transform.position, transform.rotation * Quaternion.Euler (-90, 0, 0));
    		clone.transform.parent = gameObject.transform;
    		FindFire = clone;
            audio.PlayOneShot(FireSound);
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
	
	// Requires a child named Box001; its first material flashes white for 0.05 seconds and then
	// gets its base colour back.
	Transform Boat = gameObject.transform.Find("Box001");	
	
	Boat.renderer.materials[0].color = new Color (1f, 1f, 1f, 1.0f);
	yield return new WaitForSeconds (0.05f);
	Boat.renderer.materials[0].color = new Color (0.25f, 0.21f, 0.18f, 1.0f);

	}	
	
	public void ApplyDamage (float damage) {
		
		if (hitPoints <= 0.0)
			return;
		// The int cast drops any fraction, so 10 - 2.5 leaves 7.
		hitPoints = (int)(hitPoints - damage);
		if (hitPoints <= 0.0){
			ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
			if (emitter)
    		emitter.emit = true;	
			
			// Scheduled only by the hit that takes hit points to zero or below, since later calls
			// return early.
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
	    ifFire=false;
	    // Reaches child scripts too, so any fires they hold are removed as well.
	    BroadcastMessage ("DestroyFire");
		if (explosion)
			Instantiate (explosion, transform.position, transform.rotation);
		yield return new WaitForSeconds (0.2f);
		
		ifSank= 0;
		// Looked up before the ship is deactivated, since a hidden ship's children are not found.
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
		if (deadReplacement) {
			// Hides the ship just before the wreck appears in its place; no yield follows, so the
			// method still completes.
			gameObject.SetActive(false);
			Rigidbody dead = (Rigidbody)Instantiate (deadReplacement, transform.position, transform.rotation);
			if (rigidbody) {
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
