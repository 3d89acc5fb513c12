/*
 * Tints a button by whether save_everything.WorldNumber, read once in Start, reaches LockButton,
 * and on click loads a scene index chosen by that number.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class continue_game : MonoBehaviour
{
	public GameObject ButtonObject;
	public int Level;
	public float LockButton;

	public void Start () {

		Level = save_everything.WorldNumber;

		RawImage Button = (RawImage)ButtonObject.GetComponent(typeof(RawImage));

		// The button is full white when Level is at least LockButton and dark grey otherwise;
		// Level 3 with LockButton 5 gives the dark tint.
		if (Level >= LockButton) {
			Button.color = new Color(1f, 1f, 1f, 1f);
		} else {
			Button.color = new Color(0.1f, 0.1f, 0.1f, 1f);
		}
	}

	public void OnClick()
	{
		// Level values 1 to 16 each map to one fixed scene build index, and any other Level loads
		// nothing.
		if(Level == 1) {
			Application.LoadLevel (8);
		}
		if(Level == 2) {
			Application.LoadLevel (10);
		}
		if(Level == 3) {
			Application.LoadLevel (12);
		}
		if(Level == 4) {
			Application.LoadLevel (14);
		}
		if(Level == 5) {
			Application.LoadLevel (17);
		}
		if(Level == 6) {
			Application.LoadLevel (19);
		}
		if(Level == 7) {
			Application.LoadLevel (21);
		}
		if(Level == 8) {
			Application.LoadLevel (23);
		}
		if(Level == 9) {
			Application.LoadLevel (26);
		}
		if(Level == 10) {
			Application.LoadLevel (28);
		}
		if(Level == 11) {
			Application.LoadLevel (30);
		}
		if(Level == 12) {
			Application.LoadLevel (32);
		}
		if(Level == 13) {
			Application.LoadLevel (35);
		}
		if(Level == 14) {
			Application.LoadLevel (37);
		}
		if(Level == 15) {
			Application.LoadLevel (39);
		}
		if(Level == 16) {
			Application.LoadLevel (41);
		}
	}
}
