/*
 * Opens both dock doors, with a sound, the first time the player enters after take_flag.OpenDoors
 * becomes true. Update copies that flag each frame, and Opened blocks repeats.
 */
using UnityEngine;

public class open_dock_doors : MonoBehaviour {


public GameObject Door_right;
public GameObject Door_left;

public AudioClip aSound;

bool FlagUp = false;


bool Opened = false;

public void Update () {

FlagUp = take_flag.OpenDoors;
}




public void OnTriggerEnter(Collider collision){

if (collision.tag == "Player" && FlagUp == true && Opened == false) {

Door_right.animation.Play("Open");
Door_left.animation.Play("Open");


 audio.PlayOneShot(aSound, 1f);


Opened = true;


}

}
}
