/*
 * Swaps the player's boat for an airplane for a fixed time. Touching the trigger sets the shared
 * AirplaneActive flag. The next Update then hides the boat, anchor, mast, cannons, weapon objects
 * and spume, and shows the airplane and its direct children. After eight seconds the coroutine
 * clears both flags, and the next Update restores the boat-side objects and hides the airplane
 * again. AirplaneHasStarted makes the switch to the airplane run once per activation, while the
 * restore block runs on every frame the airplane is inactive.
 */
using UnityEngine;
using System.Collections;

public class airplane : MonoBehaviour {

public GameObject AirplaneShip;

public GameObject Anchor;

public GameObject PlayerBoat;
public GameObject Mast;

public GameObject Cannon_lids_left;
public GameObject Cannon_lids_right;
public GameObject Cannon_lids_front;

public GameObject Cannon_sides_left;
public GameObject Cannon_sides_right;
public GameObject Cannon_sides_front;

public GameObject fire_left;
public GameObject fire_right;
public GameObject fire_front;
public GameObject ice_left;
public GameObject ice_right;
public GameObject ice_front;
public GameObject drop_mine;

public GameObject fire_player;


public GameObject Spume;

/// <summary>
/// Set by the switch block so that it runs once per flight; only ResetAirplane clears it.
/// </summary>
public bool AirplaneHasStarted = false;
/// <summary>
/// Static, so one flag is shared by every airplane instance and is reachable from other scripts
/// without a reference.
/// </summary>
public static bool AirplaneActive = false;

public void Update () {


// Runs on every frame while no flight is in progress, so the boat state is reapplied continuously,
// not just once.
if (!AirplaneActive && !AirplaneHasStarted) {

AirplaneHasStarted = false;



AirplaneShip.SetActive(false);

// SetActive on a parent leaves the children's own active flags unchanged, so each direct child is
// switched explicitly; grandchildren keep their state.
for (int i = 0; i < AirplaneShip.transform.childCount; ++i) 
    AirplaneShip.transform.GetChild(i).gameObject.SetActive(false);





Anchor.SetActive(true);

for (int i = 0; i < Anchor.transform.childCount; ++i) 
    Anchor.transform.GetChild(i).gameObject.SetActive(true);






PlayerBoat.SetActive(true);
Mast.SetActive(true);



Cannon_lids_left.SetActive(true);

for (int i = 0; i < Cannon_lids_left.transform.childCount; ++i) 
    Cannon_lids_left.transform.GetChild(i).gameObject.SetActive(true);



Cannon_lids_right.SetActive(true);

for (int i = 0; i < Cannon_lids_right.transform.childCount; ++i) 
    Cannon_lids_right.transform.GetChild(i).gameObject.SetActive(true);



Cannon_lids_front.SetActive(true);



Cannon_sides_left.SetActive(true);

for (int i = 0; i < Cannon_sides_left.transform.childCount; ++i) 
    Cannon_sides_left.transform.GetChild(i).gameObject.SetActive(true);



Cannon_sides_right.SetActive(true);

for (int i = 0; i < Cannon_sides_right.transform.childCount; ++i) 
    Cannon_sides_right.transform.GetChild(i).gameObject.SetActive(true);



Cannon_sides_front.SetActive(true);

for (int i = 0; i < Cannon_sides_front.transform.childCount; ++i) 
    Cannon_sides_front.transform.GetChild(i).gameObject.SetActive(true);



fire_left.SetActive(true);
fire_right.SetActive(true);
fire_front.SetActive(true);


ice_left.SetActive(true);
ice_right.SetActive(true);
ice_front.SetActive(true);


drop_mine.SetActive(true);

fire_player.SetActive(true);



Spume.SetActive(true);
}






// Entered on the first frame after OnTriggerEnter sets AirplaneActive; setting AirplaneHasStarted
// here stops the block from repeating until the reset.
if (AirplaneActive && !AirplaneHasStarted) {

AirplaneHasStarted = true;



AirplaneShip.SetActive(true);

for (int i = 0; i < AirplaneShip.transform.childCount; ++i) 
    AirplaneShip.transform.GetChild(i).gameObject.SetActive(true);







Anchor.SetActive(false);

for (int i = 0; i < Anchor.transform.childCount; ++i) 
    Anchor.transform.GetChild(i).gameObject.SetActive(false);





PlayerBoat.SetActive(false);
Mast.SetActive(false);



Cannon_lids_left.SetActive(false);

for (int i = 0; i < Cannon_lids_left.transform.childCount; ++i) 
    Cannon_lids_left.transform.GetChild(i).gameObject.SetActive(false);




Cannon_lids_right.SetActive(false);

for (int i = 0; i < Cannon_lids_right.transform.childCount; ++i) 
    Cannon_lids_right.transform.GetChild(i).gameObject.SetActive(false);



Cannon_lids_front.SetActive(false);


Cannon_sides_left.SetActive(false);

for (int i = 0; i < Cannon_sides_left.transform.childCount; ++i) 
    Cannon_sides_left.transform.GetChild(i).gameObject.SetActive(false);



Cannon_sides_right.SetActive(false);

for (int i = 0; i < Cannon_sides_right.transform.childCount; ++i) 
    Cannon_sides_right.transform.GetChild(i).gameObject.SetActive(false);



Cannon_sides_front.SetActive(false);

for (int i = 0; i < Cannon_sides_front.transform.childCount; ++i) 
    Cannon_sides_front.transform.GetChild(i).gameObject.SetActive(false);




fire_left.SetActive(false);
fire_right.SetActive(false);
fire_front.SetActive(false);


ice_left.SetActive(false);
ice_right.SetActive(false);
ice_front.SetActive(false);

drop_mine.SetActive(false);

fire_player.SetActive(false);


Spume.SetActive(false);


}



}





public void OnTriggerEnter(Collider player) {

// The AirplaneActive check ignores further touches until ResetAirplane clears it, so a second
// touch cannot start a second timer.
if (player.tag == "Player"  && AirplaneActive == false) {

animation.Play("Take");

StartCoroutine (ResetAirplane());

AirplaneActive = true;

}

}

/// <summary>
/// Timeline from the trigger: 8 s of flight, then both flags are cleared and Reset plays, then 0.5
/// s later Idle plays, at about 8.5 s in total.
/// </summary>
public IEnumerator ResetAirplane(){
yield return new WaitForSeconds(8);
AirplaneActive = false;
AirplaneHasStarted = false;
animation.Play("Reset");
yield return new WaitForSeconds(0.5f);
animation.Play("Idle");
}
}
