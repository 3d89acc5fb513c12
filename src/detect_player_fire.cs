/*
 * Sets a static flag, shared by all instances, when a Player-tagged collider enters this trigger
 * and clears it on exit.
 */
using UnityEngine;
 
[System.Serializable]
public class detect_player_fire : MonoBehaviour
{
	public static bool isPlayerHere;
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			isPlayerHere = true;
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			isPlayerHere = false;
		}
	}
}
