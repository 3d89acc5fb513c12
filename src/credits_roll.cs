/*
 * Moves this object up by creditscroll units per second and deactivates it once its y reaches
 * Screen.height.
 */
using System;
using UnityEngine;

[Serializable]
public class credits_roll : MonoBehaviour
{
	public int creditscroll;

	void Update(){

		transform.Translate(
				Vector3.up * Time.deltaTime * creditscroll
				);

		if(transform.position.y >= Screen.height)
			this.gameObject.SetActive(false);
	
	}
}
