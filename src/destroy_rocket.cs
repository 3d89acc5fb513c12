/*
 * When the rocket enters a Sky-tagged trigger, it spawns the explosion prefab at its position,
 * destroys itself, and removes the explosion after one second.
 */
using UnityEngine;

public class destroy_rocket : MonoBehaviour 
{
	public GameObject explosion;
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Sky")
	{
		GameObject rocketExplosion = (GameObject) Instantiate (explosion, transform.position, Quaternion.identity);
			rocketExplosion.name = rocketExplosion.name.Replace("(Clone)", string.Empty);
			Destroy (gameObject);
			Destroy (rocketExplosion, 1);
	}
		
	}
}
