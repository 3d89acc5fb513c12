/*
 * Counts cannonball hits in the static TargetShot, shared by all targets and reset to 0 at Start.
 * Each target turns materials 1 to 4 green, plays a sound and counts once.
 */
using UnityEngine;
 
[System.Serializable]
public class target_bullseye_door : MonoBehaviour
{
	public static int TargetShot;
	bool Disable;
	public AudioClip Audio;

	public void Start()
	{
		TargetShot = 0;
	}

	public void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Cannonball" && !Disable)
		{
			gameObject.renderer.materials[1].color = Color.green;
			gameObject.renderer.materials[2].color = Color.green;
			gameObject.renderer.materials[3].color = Color.green;
			gameObject.renderer.materials[4].color = Color.green;
			TargetShot++;
			audio.PlayOneShot(Audio);
			Disable = true;
		}
	}
}
