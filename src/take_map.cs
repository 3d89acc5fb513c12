/*
 * On the first player contact, plays the sound and Take animation and adds one map through the
 * bonuses component on Map. It deactivates this object 0.4 s later; TakeMap blocks repeat pickups
 * in the meantime.
 */
using UnityEngine;
using System.Collections;

public class take_map : MonoBehaviour{

public GameObject Map;
public AudioClip TakeSound;

private bool TakeMap = false;

public static bool MapWorld1 = false;


public void OnTriggerEnter(Collider other) {
if (other.tag == "Player" && TakeMap == false) {


audio.PlayOneShot ( TakeSound , 1f );

animation.Play("Take");
Map.GetComponent<bonuses>().MapTaken();
StartCoroutine(DestroyMap());

TakeMap = true;
}
}


public IEnumerator DestroyMap(){
yield return new WaitForSeconds ( 0.4f );
gameObject.SetActive(false);
}

}
