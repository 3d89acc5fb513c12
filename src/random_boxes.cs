/*
 * Shows one of three boxes at a time, switching every Timer seconds until the player enters the
 * trigger, then hides all three half a second later. SetBoxRandom steps BoxNumber to 2, 3 and 4,
 * waiting before each step. Update wraps 4 back to 1, shows the matching box, and restarts the
 * coroutine whenever Enabled is cleared.
 */
using UnityEngine;
using System.Collections;

public class random_boxes : MonoBehaviour {

bool BoxTaken = false;

bool PlayerInside = false;

public GameObject Box1;
public GameObject Box2;
public GameObject Box3;


public int BoxNumber = 1;


public float Timer = 0.5f;

public bool BoxEnabled1 = false;
public bool BoxEnabled2 = false;
public bool BoxEnabled3 = false;

public bool HasEnabled = false;

public bool DeleteBoxes = false;


	public bool Enabled = false;

	public void OnTriggerEnter(Collider other) {

// PlayerInside is never cleared, so only the first player entry counts.
if (other.tag == "Player" && PlayerInside == false) {

BoxTaken = true;

PlayerInside = true;

}

}
	public void Update () {

if (Enabled == false) {

StartCoroutine(SetBoxRandom());

Enabled = true;

}



if (BoxNumber == 4) BoxNumber = 1;



if (BoxNumber == 1) {
Box1.SetActive(true);
Box2.SetActive(false);
Box3.SetActive(false);
}

if (BoxNumber == 2) {
Box1.SetActive(false);
Box2.SetActive(true);
Box3.SetActive(false);
}

if (BoxNumber == 3) {
Box1.SetActive(false);
Box2.SetActive(false);
Box3.SetActive(true);
}






if (BoxTaken == true && HasEnabled == false) {

// A larger Timer only affects waits created later; a wait already in progress keeps its 0.5 s
// length.
Timer = 100;

HasEnabled = true;

StartCoroutine(DeleteBoxesFunction());

}




if (DeleteBoxes == true) {

Box1.SetActive(false);

Box2.SetActive(false);

Box3.SetActive(false);

}



}



public IEnumerator SetBoxRandom(){

// Once the box is taken, this does nothing and leaves Enabled true, so Update stops restarting the
// cycle and the shown box stays fixed until DeleteBoxes hides it.
if (BoxTaken == false) {


yield return new WaitForSeconds (Timer);

BoxNumber = 2;

yield return new WaitForSeconds (Timer);

BoxNumber = 3;

yield return new WaitForSeconds (Timer);

BoxNumber = 4;

Enabled = false;
}

}


public IEnumerator DeleteBoxesFunction(){

yield return new WaitForSeconds (0.5f);

DeleteBoxes = true;

}

}
