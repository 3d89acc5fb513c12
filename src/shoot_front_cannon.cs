using UnityEngine;

[System.Serializable]
public class shoot_front_cannon : MonoBehaviour
{
	bool hasPlayed;
	float changeTrue;

	/// <summary>
	/// Switching to a mode above 2 closes cannons left open. The hasPlayed flag keeps the open and
	/// close animations from repeating.
	/// </summary>
	public void Update () {

		changeTrue = SwitchWeapons.changeWeapons;

		if(changeTrue > 2) {
			if(hasPlayed) {
				animation.Play("Cannons_close");
				hasPlayed = false;
			}
		}
	}

	public void MouseDown() {
		if(changeTrue == 2) {
			if(!hasPlayed) {
				animation.Play("Cannons_open");
				hasPlayed = true;
			}
		}
	}

	public void MouseUp() {
		if(changeTrue == 2) {
			if(hasPlayed) {
				animation.Play("Cannons_close");
				hasPlayed = false;
			}
		}
	}
}
