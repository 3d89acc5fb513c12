using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Damage component for a single tentacle. It has its own health, flash and explosion, and has no
/// health bar or defeat flag.
/// </summary>
[Serializable]
public class octopus_legs_damage : MonoBehaviour
{
	public int hitPoints = 300;

	public float detonationDelay;

	public Transform explosion;

	public AudioClip ExplodeSound;

	/// <summary>
	/// Any particle that touches the tentacle counts as fire, whatever its tag, so it starts a fire
	/// and does 2 damage.
	/// </summary>
	public virtual void OnParticleCollision()
	{
		Debug.Log("HIT");
		((Component)collider).gameObject.SendMessage("startFire");
		((Component)collider).gameObject.SendMessage("ApplyDamage", 2);
		((Component)collider).gameObject.SendMessage("OnHit");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		bool flag = ((Component)other).tag == "Cannonball";
		if (flag)
		{
			((Component)collider).gameObject.SendMessage("ApplyDamage", 10);
			((Component)collider).gameObject.SendMessage("OnHit");
		}
	}

	/// <summary>
	/// Only this object's own renderer flashes white for 0.05 s, then it returns to grey 0.35.
	/// </summary>
	public virtual System.Collections.IEnumerator OnHit()
	{
		((Component)this).renderer.materials[0].color = new Color((float)1, (float)1, (float)1, 1f);
		yield return new WaitForSeconds(0.05f);
		((Component)this).renderer.materials[0].color = new Color(0.35f, 0.35f, 0.35f, 1f);
	}

	public virtual void ApplyDamage(float damage)
	{
		// Once health reaches zero, further hits are ignored, so the delayed detonation is
		// scheduled only once.
		bool flag = (float)hitPoints <= 0f;
		if (!flag)
		{
			hitPoints = (int)((float)hitPoints - damage);
			bool flag2 = (float)hitPoints <= 0f;
			if (flag2)
			{
				ParticleEmitter particleEmitter = (ParticleEmitter)((Component)this).GetComponentInChildren(typeof(ParticleEmitter));
				bool flag3 = particleEmitter;
				if (flag3)
				{
					particleEmitter.emit = true;
				}
				Invoke("DelayedDetonate", detonationDelay);
			}
		}
	}

	public virtual void DelayedDetonate()
	{
		((Component)this).BroadcastMessage("Detonate");
	}

	public virtual System.Collections.IEnumerator Detonate()
	{
		bool flag = explosion;
		// Without an explosion prefab, the tentacle stays active and only its emitter is stopped
		// and detached. The emitter is looked up first, since a deactivated object's children are
		// not found.
		ParticleEmitter particleEmitter = (ParticleEmitter)((Component)this).GetComponentInChildren(typeof(ParticleEmitter));
		if (flag)
		{
			((Component)this).audio.PlayOneShot(ExplodeSound);
			UnityEngine.Object.Instantiate(explosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
			yield return new WaitForSeconds(0.5f);
			((Component)this).gameObject.SetActive(false);
		}
		bool flag2 = particleEmitter;
		if (flag2)
		{
			particleEmitter.emit = false;
			((Component)particleEmitter).transform.parent = null;
		}
	}

	public virtual void Main()
	{
	}
}
