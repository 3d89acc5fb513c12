using UnityEngine;
using System.Collections;

/// <summary>
/// Destructible door; ifDestroyed is static, shared by every door and watched by sink_ship_effect.
/// </summary>
public class secret_door_car : MonoBehaviour
{
	public int hitPoints = 100;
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
	}
	
	IEnumerator SetDestroyedReset()
	{
		yield return new WaitForSeconds(2);
		ifDestroyed = 0;
	}
	
	/// <summary>
	/// Damage goes through SendMessage to this object, so the hit flash and ApplyDamage run
	/// together.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Cannonball")
		{
			collider.gameObject.SendMessage("ApplyDamage", 10);
			collider.gameObject.SendMessage("OnHit");
		}
	}
	
	IEnumerator OnHit()
	{
		renderer.materials[0].color = new Color(1,1,1,1);
		yield return new WaitForSeconds(0.05f);
		renderer.materials[0].color = new Color(0.22f, 0.19f, 0.19f, 1);
	}
	
	void ApplyDamage (float damage) 
	{
		// Ignores hits after death so DelayedDetonate is invoked only once.
		if (hitPoints <= 0) 
			return;
		
		// Truncated to int, so 10 damage on 100 points gives 90, and the tenth hit destroys it.
		hitPoints = (int)(hitPoints - damage);
		
		if (hitPoints <= 0) 
		{
			ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
			if (emitter)
				emitter.emit = true;
			Invoke ("DelayedDetonate", detonationDelay);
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
		// Raised briefly so the sink sound plays; another door's Update clears it 2 seconds later.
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
