/*
 * Opens both doors with a sound once target_bullseye_door.TargetShot equals number, then closes
 * them Timer seconds later; HasOpened stops a second opening.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class target_open_doors : MonoBehaviour
{
	public GameObject DoorLeft;
	public GameObject DoorRight;
	public int Shots;
	public float number;
	public float Timer;
	private bool HasOpened;
	public AudioClip SoundOpen;

	public void Update()
	{
		Shots = target_bullseye_door.TargetShot;

		// An int is compared with a float here, so only whole values of number, such as 3, can
		// match.
		if (Shots == number && !HasOpened)
		{
			DoorLeft.animation.Play("Open");
			DoorRight.animation.Play("Open");
			audio.PlayOneShot(SoundOpen);
			HasOpened = true;
			StartCoroutine(Reset());
		}
	}

	public IEnumerator Reset()
	{
		if (HasOpened)
		{
			yield return new WaitForSeconds(Timer);
			DoorLeft.animation.Play("Close");
			DoorRight.animation.Play("Close");
			audio.PlayOneShot(SoundOpen);
		}
	}
}
