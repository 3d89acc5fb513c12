/*
 * Plays the Open animation and sound once, on the first trigger contact by an object tagged
 * Rocket.
 */
using UnityEngine;


public class play_balloon : MonoBehaviour {

private bool Opened = false;

public AudioClip aSound;

public void OnTriggerEnter(Collider collision){

if (collision.tag == "Rocket" && Opened == false) {

animation.Play("Open");

 audio.PlayOneShot(aSound, 1f);

Opened = true;

}

}
}
