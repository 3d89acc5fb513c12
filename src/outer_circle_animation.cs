/*
 * Rotates this object around Z to follow SwitchWeapons.changeWeapons. Each index from 2 to 9 has a
 * target 45 degrees further negative, from 0 at 2 to -315 at 9, and every frame the angle eases
 * toward that target.
 */
using UnityEngine;

public class outer_circle_animation : MonoBehaviour 
{
	
	private int selectedWeapon;
	private Vector3 v3To = new Vector3(0, 0, 0);
	public float speed = 3.0f;
	/// <summary>
	/// Serves as the working angle instead of reading transform.eulerAngles back, since Unity
	/// reports those in 0 to 360 and easing toward a negative target would then fail.
	/// </summary>
	public Vector3 v3Current = new Vector3(0, 0, 0);
	
	public void Start ()
	{
		transform.eulerAngles = v3Current;
	}
	
	public void Update ()
	{
		
		selectedWeapon = SwitchWeapons.changeWeapons;
		
		
		// An index outside 2 to 9 matches no branch and leaves the rotation where it is.
		if (selectedWeapon == 2)
		{
			v3To = new Vector3(0, 0, 0);
			// Lerp by deltaTime * speed closes that fraction of the remaining gap each frame; at
			// 60 fps and speed 3 that is 5%, so a move from 0 toward -45 first reaches -2.25.
			v3Current = Vector3.Lerp(v3Current, v3To, Time.deltaTime * speed);
			transform.eulerAngles = v3Current;
		}
		
		if (selectedWeapon == 3)
		{
			v3To = new Vector3(0, 0, -45);
			v3Current = Vector3.Lerp(v3Current, v3To, Time.deltaTime * speed);
			transform.eulerAngles = v3Current;
		}
		
		if (selectedWeapon == 4)
		{
			v3To = new Vector3(0, 0, -90);
			v3Current = Vector3.Lerp(v3Current, v3To, Time.deltaTime * speed);
			transform.eulerAngles = v3Current;
		}
		
		if (selectedWeapon == 5)
		{
			v3To = new Vector3(0, 0, -135);
			v3Current = Vector3.Lerp(v3Current, v3To, Time.deltaTime * speed);
			transform.eulerAngles = v3Current;
		}
		
		if (selectedWeapon == 6)
		{
			v3To = new Vector3(0, 0, -180);
			v3Current = Vector3.Lerp(v3Current, v3To, Time.deltaTime * speed);
			transform.eulerAngles = v3Current;
		}
		
		if (selectedWeapon == 7)
		{
			v3To = new Vector3(0, 0, -225);
			v3Current = Vector3.Lerp(v3Current, v3To, Time.deltaTime * speed);
			transform.eulerAngles = v3Current;
		}
		
		if (selectedWeapon == 8)
		{
			v3To = new Vector3(0, 0, -270);
			v3Current = Vector3.Lerp(v3Current, v3To, Time.deltaTime * speed);
			transform.eulerAngles = v3Current;
		}
		
		if (selectedWeapon == 9)
		{
			v3To = new Vector3(0, 0, -315);
			v3Current = Vector3.Lerp(v3Current, v3To, Time.deltaTime * speed);
			transform.eulerAngles = v3Current;
		}
		
	}
}
