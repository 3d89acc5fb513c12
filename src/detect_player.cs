/*
 * Keeps a static flag, shared by all instances, that is set while a Player-tagged collider is
 * inside this trigger and cleared at Start.
 */
using UnityEngine;
 
[System.Serializable]
public class detect_player : MonoBehaviour
{
	
	public static bool isPlayerHere;
	
	public void Start()
	{
		isPlayerHere = false;
	}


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
