using UnityEngine;

[System.Serializable]
public class player_forward_sound : MonoBehaviour
{
	public AudioClip aSound;
	
	// Update is called once per frame
	public void Update () {
		// The clip starts only on the frame the key goes down and stops on release, so holding the
		// key does not restart it.
		if(Input.GetButtonDown("Vertical")) {
			audio.clip = aSound;
			audio.Play();
		}

		if(Input.GetButtonUp("Vertical")) {
			audio.Stop();
		}
	}
}
