/*
 * Holds one shared weapon index, changeWeapons, that outer_circle_animation and shoot_rocket read.
 * Each frame Update copies the unlock flags from powerups_weapons, steps the index with the
 * SwitchLeft and SwitchRight buttons, then broadcasts messages. Their handlers run in the order
 * sent and wrap or clamp the index to the slots of the unlocked weapons, which start at 2.
 */
using UnityEngine;

public class SwitchWeapons : MonoBehaviour 
{
	
	public bool RocketEnabled = false;
	public bool FireEnabled  = false;
	public bool IceEnabled = false;
	public bool MineEnabled = false;
	public bool LaserEnabled = false;
	public bool StunEnabled = false;
	public bool ThunEnabled = false;
	
	
	/// <summary>
	/// Static, so every reader sees the same value; 2 is the first slot and shoot_rocket treats 3
	/// as the rocket. Start resets it because a static value outlives this component.
	/// </summary>
	static public int changeWeapons = 2;
	
	public void Start ()
	{
		changeWeapons = 2;
	}
	
	public void Update ()
	{
		RocketEnabled = powerups_weapons.RocketPowerup;
		FireEnabled = powerups_weapons.FirePowerup;
		IceEnabled = powerups_weapons.IcePowerup;
		MineEnabled = powerups_weapons.MinePowerup;
		LaserEnabled = powerups_weapons.LaserPowerup;
		StunEnabled = powerups_weapons.StunPowerup;
		ThunEnabled = powerups_weapons.ThunPowerup;
		
		
		// Stepping comes before the broadcasts, so an index pushed out of range is pulled back
		// within the same frame.
		if (Input.GetButtonDown ("SwitchLeft")) {changeWeapons--;}
		if (Input.GetButtonDown ("SwitchRight")) {changeWeapons++;}
		
		
		// BroadcastMessage reaches every script on this object and its children. Only the last
		// unlocked weapon in the order Rocket, Fire, Ice, Mine, Laser, Stun sends an Unlocked
		// message, so weapons are assumed to unlock in that order.
		if (RocketEnabled == false) {BroadcastMessage ("RocketLocked");}
		// Example with only Rocket unlocked: pressing right at 3 gives 4, RocketUnlocked sets 2
		// and FireLocked leaves it, so the index cycles between 2 and 3.
		if (RocketEnabled == true && FireEnabled == false) {BroadcastMessage ("RocketUnlocked");}
		
		if (FireEnabled == false) {BroadcastMessage ("FireLocked");}
		if (FireEnabled == true && IceEnabled == false) {BroadcastMessage ("FireUnlocked");}
		
		if (IceEnabled == false) {BroadcastMessage ("IceLocked");}
		if (IceEnabled == true && MineEnabled == false) {BroadcastMessage ("IceUnlocked");}
		
		if (MineEnabled == false) {BroadcastMessage ("MineLocked");}
		if (MineEnabled == true && LaserEnabled == false) {BroadcastMessage ("MineUnlocked");}
		
		if (LaserEnabled == false) {BroadcastMessage ("LaserLocked");}
		if (LaserEnabled == true && StunEnabled == false) {BroadcastMessage ("LaserUnlocked");}
		
		if (StunEnabled == true) {BroadcastMessage ("AllUnlocked");}
		
	}
	
	/// <summary>
	/// Full range is 2 to 8: stepping right from 8 gives 9, which wraps to 2, and stepping left
	/// from 2 wraps to 8.
	/// </summary>
	public void AllUnlocked ()
	{
		if (changeWeapons > 8) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 8;}
	}
	
	public void RocketLocked ()
	{
		if (changeWeapons > 2) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 2;}
	}
	
	public void RocketUnlocked ()
	{
		if (changeWeapons > 3) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 3;}
	}
			
	/// <summary>
	/// Caps the index at 3 and sends anything below 3 to 2, which keeps the 2 to 3 range set by
	/// RocketUnlocked.
	/// </summary>
	public void FireLocked ()
	{
		if (changeWeapons > 3) {changeWeapons = 3;}
		if (changeWeapons < 3) {changeWeapons = 2;}
	}
	
	public void FireUnlocked ()
	{
		if (changeWeapons > 4) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 4;}
	}
	
	public void IceLocked ()
	{
		if (changeWeapons > 4) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 4;}
	}
	
	public void IceUnlocked ()
	{
		if (changeWeapons > 5) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 5;}
	}
	
	public void MineLocked ()
	{
		if (changeWeapons > 5) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 5;}
	}
	
	public void MineUnlocked ()
	{
		if (changeWeapons > 6) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 6;}
	}
		
	public void LaserLocked ()
	{
		if (changeWeapons > 6) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 6;}
	}
	
	public void LaserUnlocked ()
	{
		if (changeWeapons > 7) {changeWeapons = 2;}
		if (changeWeapons < 2) {changeWeapons = 7;}
	}
	
	/// <summary>
	/// Steps without bounds; the broadcasts in the next Update bring the index back into range.
	/// </summary>
	public void ButtonLeftWeapons ()
	{
		changeWeapons--;
	}
	
	public void ButtonRightWeapons ()
	{
		changeWeapons++;
	}
	
}
