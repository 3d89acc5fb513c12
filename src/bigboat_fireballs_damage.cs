/*
 * Gives a ship hit points and a seven-material hit flash, without fire handling of its own. Ice
 * and mine particles and cannonball triggers send damage and OnHit to this object. A mine also
 * sends startFire, which reaches any other component on this object that defines it. At zero hit
 * points DelayedDetonate broadcasts Detonate, which spawns the explosion, raises the static ifSank
 * for 0.2 seconds and swaps the ship for its wreck.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bigboat_fireballs_damage : MonoBehaviour {
	public int hitPoints = 100;
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;



	
	static public float ifSank;



	public void OnParticleCollision(GameObject other) {
	    if (other.tag == "Ice") 
	    {
    	// Each ice particle collision event costs 1 point.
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
	
	
			
	
	public void OnTriggerEnter (Collider other) {
	    if (other.tag == "Cannonball") 
	    {
    	collider.gameObject.SendMessage("ApplyDamage", 10);
      	collider.gameObject.SendMessage("OnHit");
		}
	}
	
	public IEnumerator OnHit () {
	
	// Requires a child named Plane001 whose renderer has at least seven materials.
	Transform Boat = gameObject.transform.Find("Plane001");	
	
	Boat.renderer.materials[0].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[1].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[2].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[3].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[4].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[5].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[6].color = new Color (1f, 1f, 1f, 1.0f);

	yield return new WaitForSeconds (0.05f);
	
	
	// Restores each slot's base colour after the 0.05-second white flash; the values must follow
	// the model's material order.
	Boat.renderer.materials[0].color = new Color (0.24f, 0.21f, 0.19f, 1.0f);
	Boat.renderer.materials[1].color = new Color (0.22f, 0.29f, 0.18f, 1.0f);
	Boat.renderer.materials[2].color = new Color (0.46f, 0.46f, 0.46f, 1.0f);
	Boat.renderer.materials[3].color = new Color (0.83f, 0.83f, 0.83f, 1.0f);
	Boat.renderer.materials[4].color = new Color (0.59f, 0.59f, 0.59f, 1.0f);
	Boat.renderer.materials[5].color = new Color (1f, 1f, 1f, 1.0f);
	Boat.renderer.materials[6].color = new Color (0, 0, 0, 1.0f);

	}	
			
	public void ApplyDamage (float damage) {
		
		if (hitPoints <= 0.0)
			return;
		// The cast truncates: 4 hit points less a 5-point mine gives -1, which triggers
		// detonation.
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
		
		// ifSank is raised only when an explosion is assigned; this class clears no fire before
		// detonating.
		if (explosion) {
		    ifSank=1;
			Instantiate (explosion, transform.position, transform.rotation);
		}
		yield return new WaitForSeconds (0.2f);
		
		// Lowered after 0.2 seconds, so other code must read it within that window to see it.
		ifSank= 0;
		// Looked up before the ship is deactivated, since a hidden ship's children are not found.
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
		if (deadReplacement) {
			gameObject.SetActive(false);
			// The wreck takes the ship's position, rotation and velocities.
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
