/*
 * Tracks, in a static flag shared by every instance, whether the player is inside this trigger:
 * set on entry, cleared on exit, reset in Start.
 */
using UnityEngine;

public class detect_player_in_dock_2 : MonoBehaviour {

public static bool isPlayerDock = false;
	public void Start () {
	
isPlayerDock = false;
	}
	


public void OnTriggerEnter(Collider other) {

if (other.tag == "Player") {

isPlayerDock = true;

}

}

public void OnTriggerExit(Collider other) {

if (other.tag == "Player") {

isPlayerDock = false;

}
}
}
