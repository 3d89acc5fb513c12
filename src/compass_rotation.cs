/*
 * Each frame, finds the arrow image and the Player by name and turns the arrow against the
 * player's yaw.
 */
using UnityEngine;
using UI = UnityEngine.UI;
 
[System.Serializable]
public class compass_rotation : MonoBehaviour
{
	

	public void Update()
	{
		UI::RawImage Arrow = (UI::RawImage)GameObject.Find("compass_arrow").GetComponent(typeof(UI::RawImage));
		GameObject Player = GameObject.Find("Player");
		Arrow.transform.rotation = Quaternion.Euler(0, 0, -Player.transform.rotation.eulerAngles.y);                       
	}
}
