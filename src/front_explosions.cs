/*
 * Every frame, plays this object's particle system while Cannonball_front.CanFrontFired is true.
 */
using UnityEngine;

[System.Serializable]
public class front_explosions : MonoBehaviour
{
	public bool StartExplode;

	public void Update () {

		StartExplode = Cannonball_front.CanFrontFired;

		//particle spark
		if(StartExplode){
			((ParticleSystem)gameObject.GetComponent(typeof(ParticleSystem))).Play();
		}           
	}
}
