/*
 * On the first Player contact, plays the pickup clip and Take animation, tells the bonuses
 * component on Coins, and deactivates the coin 0.4 seconds later.
 */
using UnityEngine;
using System.Collections;

public class take_coin : MonoBehaviour
{
	public GameObject Coins;
	public AudioClip TakeSound;
	private bool TakeCoin = false;

	void OnTriggerEnter(Collider other)
	{	
		if(other.tag == "Player" && TakeCoin == false)
		{
			audio.PlayOneShot(TakeSound);
			animation.Play("Take");
			Coins.GetComponent<bonuses>().CoinTaken();
			StartCoroutine(DestroyCoin());
			// Blocks a second pickup while the 0.4-second wait runs.
			TakeCoin = true;
		
		}
	}	
	
	IEnumerator DestroyCoin()
	{
		yield return new WaitForSeconds(0.4f);
		gameObject.SetActive(false);
	}

}
