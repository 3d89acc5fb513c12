/*
 * A parrot power-up box. Start finds the object named Player. The first player contact plays the
 * sound and Take animation, calls SetParrotEnabled on that object's Player_damage, and hides the
 * box after 0.8 s. Update mirrors Player_damage.Parrot into ParrotEnabled and shows or hides
 * Parrot to match.
 */
using UnityEngine;
using System.Collections;

public class take_parrot_powerup : MonoBehaviour {

public GameObject Parrot;

public static bool ParrotEnabled = false;


public GameObject ParrotStart;
public void Start () {



ParrotStart = GameObject.Find ( "Player" );
}

public AudioClip TakeSound;

private bool TakeParrot = false;



public void OnTriggerEnter(Collider other) {

if (other.tag == "Player" && TakeParrot == false) {
audio.PlayOneShot ( TakeSound , 1f );

animation.Play("Take");

ParrotStart.GetComponent<Player_damage>().SetParrotEnabled();

StartCoroutine(DestroyBox());

TakeParrot = true;
}
}


public IEnumerator DestroyBox(){
yield return new WaitForSeconds ( 0.8f );
gameObject.SetActive(false);
}

public void Update () {

// Re-read every frame, so the Parrot object follows Player_damage.Parrot, not the pickup itself.
ParrotEnabled = Player_damage.Parrot;


if (ParrotEnabled == true) Parrot.SetActive(true);

else

Parrot.SetActive(false);
}
}
