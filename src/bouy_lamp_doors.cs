/*
 * A lamp buoy: Start colours the first material of the child Cylinder002 red. The first cannonball
 * hit opens both doors and turns it green. Every hit plays the sound, but Opened limits the door
 * and colour change to once.
 */
using UnityEngine;

public class bouy_lamp_doors : MonoBehaviour {


public GameObject Door_right;
public GameObject Door_left;

public AudioClip aSound;

public bool Opened = false;




public void OnTriggerEnter(Collider other) {


Transform lights = this.gameObject.transform.Find("Cylinder002");



if (other.tag == "Cannonball") {

audio.PlayOneShot ( aSound , 1f );

if (Opened == false) {
Door_right.animation.Play("Open");
Door_left.animation.Play("Open");

  lights.renderer.materials [ 0 ].color = Color.green;

Opened = true;

}


}



}


public void Start () {


Transform lights = this.gameObject.transform.Find("Cylinder002");


   lights.renderer.materials [ 0 ].color = Color.red;

}
}
