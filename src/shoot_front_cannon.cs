/*
 * Plays Cannons_open on MouseDown and Cannons_close on MouseUp while weapon 2 is selected, with
 * hasPlayed making each run once per press. Switching to a weapon above 2 closes the cannons if
 * they are open.
 */
using UnityEngine;

[System.Serializable]
public class shoot_front_cannon : MonoBehaviour
{
	bool hasPlayed;
	float selectedWeapon;

	public void Update () {

		selectedWeapon = SwitchWeapons.changeWeapons;

		if(selectedWeapon > 2) {
			if(hasPlayed) {
				animation.Play("Cannons_close");
				hasPlayed = false;
			}
		}
	}

	public void MouseDown() {
		if(selectedWeapon == 2) {
			if(!hasPlayed) {
				animation.Play("Cannons_open");
				hasPlayed = true;
			}
		}
	}

	public void MouseUp() {
		if(selectedWeapon == 2) {
			if(hasPlayed) {
				animation.Play("Cannons_close");
				hasPlayed = false;
			}
		}
	}
}
