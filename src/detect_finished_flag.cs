/*
 * Counts colliders inside this trigger and, each frame, publishes through the static
 * TakeFlagEnabled whether more than 36 are inside.
 */
using UnityEngine;

[System.Serializable]
public class detect_finished_flag : MonoBehaviour {

	[System.NonSerialized]
	public static bool TakeFlagEnabled= false;
	public int objects;

	public void OnTriggerEnter(Collider other)
	{
		objects += 1;
	}

	public void OnTriggerExit(Collider other) {
		objects -= 1;
	}
	
	public void Update()
	{
		if(this.objects > 36)
			TakeFlagEnabled = true;
		else
			TakeFlagEnabled = false;
	}
}
