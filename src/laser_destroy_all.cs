using UnityEngine;
using System.Collections;

/// <summary>
/// Destructible target worn down by lasers; ifDestroyed is shared by all instances for the sink
/// sound.
/// </summary>
public class laser_destroy_all : MonoBehaviour
{
	public int hitPoints = 200;
	public float detonationDelay;
	
	public Transform explosion; // prefab with sound and explosive blast
	public static int ifDestroyed;	
	void Start()
	{
		ifDestroyed = 0;
	}
	
	void Update()
	{
		if(ifDestroyed == 1)
		{
			StartCoroutine(SetDestroyedReset());
		}
		
		// Checked every frame, so Invoke is queued again on each frame while health is at or below
		// zero.
		if (hitPoints <= 0) 
		{
			ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
			if (emitter)
				emitter.emit = true;
			Invoke ("DelayedDetonate", detonationDelay);
		}		
	}
	
	IEnumerator SetDestroyedReset()
	{
		yield return new WaitForSeconds(2);
		ifDestroyed = 0;
	}
	
	void OnParticleCollision(GameObject other) 
	{
		if(other.tag == "Laser")
		{
			hitPoints = hitPoints - 1;
		}
		
		
	}
	
	void OnTriggerStay (Collider other)
	{
		// One point per physics step while inside a laser, so time spent in the beam sets the
		// damage.
		if(other.tag == "Laser")
		{
			hitPoints = hitPoints - 1;
		}

	}
	
	void DelayedDetonate () 
	{
		BroadcastMessage ("Detonate");
	}
	
	IEnumerator Detonate () 
	{
		// destroy the old ship
		if (explosion) 
		{
			Instantiate (explosion, transform.position, transform.rotation);
		}
		// Held at 1 briefly so sink_ship_effect sees it and plays its sound once.
		ifDestroyed = 1;
		// The emitter is released before the object is deactivated, which also ends this
		// coroutine at its wait; a hidden object's children are not found.
		ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
		if (emitter) 
		{
			emitter.emit = false;
			emitter.transform.parent = null;
		}
		gameObject.SetActive(false);
		yield return new WaitForSeconds(1);
		ifDestroyed = 0;
	}
}
