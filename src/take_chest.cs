/*
 * On the first Player contact, plays the pickup clip and Take animation, tells the bonuses
 * component on Chests, and deactivates the chest 0.4 seconds later.
 */
using UnityEngine;
using System.Collections;

public class take_chest : MonoBehaviour
{
	public GameObject Chests;
	public AudioClip TakeSound;
	private bool TakeChest = false;

	void OnTriggerEnter(Collider other)
	{	
		if(other.tag == "Player" && TakeChest == false)
		{
			audio.PlayOneShot(TakeSound);
			animation.Play("Take");
			Chests.GetComponent<bonuses>().ChestTaken();
			StartCoroutine(DestroyChest());
			// Blocks a second pickup while the 0.4-second wait runs.
			TakeChest = true;
		}
	}	
	
	IEnumerator DestroyChest()
	{
		yield return new WaitForSeconds(0.4f);
		gameObject.SetActive(false);
	}

}
