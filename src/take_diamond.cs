/*
 * On the first player contact, plays the sound and Take animation and adds one diamond through the
 * bonuses component on Diamond. It deactivates this object 0.4 s later; TakeDiamond blocks repeat
 * pickups in the meantime.
 */
using UnityEngine;
using System.Collections;

public class take_diamond : MonoBehaviour{

public GameObject Diamond;
public AudioClip TakeSound;

private bool TakeDiamond = false;


public static bool DiamondWorld1 = false;


public void OnTriggerEnter(Collider other) {


if (other.tag == "Player" && TakeDiamond == false) {

audio.PlayOneShot ( TakeSound , 1f );

animation.Play("Take");
Diamond.GetComponent<bonuses>().DiamondTaken();
StartCoroutine(DestroyDiamond());

TakeDiamond = true;
}
}


public IEnumerator DestroyDiamond(){
yield return new WaitForSeconds ( 0.4f );
gameObject.SetActive(false);
}

}
