/*
 * Tracks which weapons the player has unlocked. Start loads five unlock values from PlayerPrefs,
 * and Update writes them back every frame and turns any value of 1 into a static flag that
 * SwitchWeapons and shoot_rocket read. OnTriggerEnter runs as a coroutine: touching a powerup
 * whose flag is still false plays the sound and the Take animation on the matching scene object,
 * waits 0.1 s, records the unlock, and starts a coroutine that deactivates that object 0.6 s
 * later.
 */
using UnityEngine;
using System.Collections;

public class powerups_weapons : MonoBehaviour 
{
	public GameObject WeaponsActivate;
	
	public GameObject Rocket_Powerup;
	public GameObject Fire_Powerup;
	public GameObject Ice_Powerup;
	public GameObject Mine_Powerup;
	public GameObject Laser_Powerup;
	public GameObject Stun_Powerup;
	public GameObject Thun_Powerup;
	
	
	
	/// <summary>
	/// Within this class these are only ever set to true, never cleared; Stun and Thun are set
	/// directly by OnTriggerEnter.
	/// </summary>
	static public bool RocketPowerup;
	static public bool FirePowerup;
	static public bool IcePowerup;
	static public bool MinePowerup;
	static public bool LaserPowerup;
	static public bool StunPowerup;
	static public bool ThunPowerup;
	
	
	/// <summary>
	/// 1 means unlocked; PlayerPrefs.GetInt gives 0 for a missing key, so a fresh save starts with
	/// all five locked.
	/// </summary>
	public int RocketOn;
	public int FireOn;
	public int IceOn;
	public int MineOn;
	public int LaserOn;
	
	
	public AudioClip TakeSound;
	
	public void Start ()
	{
		
		RocketOn = PlayerPrefs.GetInt("Rocket");
		FireOn = PlayerPrefs.GetInt("Fire");
		IceOn = PlayerPrefs.GetInt("Ice");
		MineOn = PlayerPrefs.GetInt("Mine");
		LaserOn = PlayerPrefs.GetInt("Laser");
	}
	
	/// <summary>
	/// Saving every frame persists a pickup without a separate save call, and the static flag
	/// follows on the Update after the value becomes 1.
	/// </summary>
	public void Update ()
	{
		PlayerPrefs.SetInt("Rocket", RocketOn);
		PlayerPrefs.SetInt("Fire", FireOn);
		PlayerPrefs.SetInt("Ice", IceOn);
		PlayerPrefs.SetInt("Mine", MineOn);
		PlayerPrefs.SetInt("Laser", LaserOn);
		
		
		if (RocketOn == 1) {RocketPowerup = true;}
		if (FireOn == 1) {FirePowerup = true;}
		if (IceOn == 1) {IcePowerup = true;}
		if (MineOn == 1) {MinePowerup = true;}
		if (LaserOn == 1) {LaserPowerup = true;}
		
	}
	
	
	
	/// <summary>
	/// An object carries one tag, so at most one branch runs per entry, and the false checks keep
	/// an owned powerup from being taken again.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other) 
	{
		
		if (other.tag == "Rocket_Powerup" && RocketPowerup == false)
		{
			
			audio.PlayOneShot (TakeSound);
			Rocket_Powerup.animation.Play ("Take");
			
			yield return new WaitForSeconds (0.1f);
			
			// Sets only the saved value; RocketPowerup itself turns true on the next Update.
			RocketOn = 1;
			
			StartCoroutine (DestroyRocketPower());
		}
		
		if (other.tag == "Fire_Powerup" && FirePowerup == false)
		{
			
			audio.PlayOneShot (TakeSound);
			Fire_Powerup.animation.Play ("Take");
			
			yield return new WaitForSeconds (0.1f);
			
			FireOn = 1;
			
			StartCoroutine (DestroyFirePower());
		}
		
		if (other.tag == "Ice_Powerup" && IcePowerup == false)
		{
			
			audio.PlayOneShot (TakeSound);
			Ice_Powerup.animation.Play ("Take");
			
			yield return new WaitForSeconds (0.1f);
			
			IceOn = 1;
			
			StartCoroutine (DestroyIcePower());
		}
		
		if (other.tag == "Mine_Powerup" && MinePowerup == false)
		{
			
			audio.PlayOneShot (TakeSound);
			Mine_Powerup.animation.Play ("Take");
			
			yield return new WaitForSeconds (0.1f);
			
			MineOn = 1;
			
			StartCoroutine (DestroyMinePower());
		}
		
		if (other.tag == "Laser_Powerup" && LaserPowerup == false)
		{
			
			audio.PlayOneShot (TakeSound);
			Laser_Powerup.animation.Play ("Take");
			
			yield return new WaitForSeconds (0.1f);
			
			LaserOn = 1;
			
			StartCoroutine (DestroyLaserPower());
		}
		
		if (other.tag == "Stun_Powerup" && StunPowerup == false)
		{
			
			audio.PlayOneShot (TakeSound);
			Stun_Powerup.animation.Play ("Take");
			
			yield return new WaitForSeconds (0.1f);
			
			// Stun has no PlayerPrefs key, so this unlock sets the static flag directly and is not
			// written to storage.
			StunPowerup = true;
			
			StartCoroutine (DestroyStunPower());
		}
		
		if (other.tag == "Thun_Powerup" && ThunPowerup == false)
		{
			
			audio.PlayOneShot (TakeSound);
			Thun_Powerup.animation.Play ("Take");
			
			yield return new WaitForSeconds (0.1f);
			
			ThunPowerup = true;
			
			StartCoroutine (DestroyThunPower());
		}
	}
	
	/// <summary>
	/// This 0.6 s delay starts after the 0.1 s wait, so the powerup vanishes 0.7 s after contact.
	/// </summary>
	public IEnumerator DestroyRocketPower ()
	{
		yield return new WaitForSeconds (0.6f);
		Rocket_Powerup.SetActive(false);
	}
	
	public IEnumerator DestroyFirePower ()
	{
		yield return new WaitForSeconds (0.6f);
		Fire_Powerup.SetActive(false);
	}
	
	public IEnumerator DestroyIcePower ()
	{
		yield return new WaitForSeconds (0.6f);
		Ice_Powerup.SetActive(false);
	}
	
	public IEnumerator DestroyMinePower ()
	{
		yield return new WaitForSeconds (0.6f);
		Mine_Powerup.SetActive(false);
	}
	
	public IEnumerator DestroyLaserPower ()
	{
		yield return new WaitForSeconds (0.6f);
		Laser_Powerup.SetActive(false);
	}
	
	public IEnumerator DestroyStunPower ()
	{
		yield return new WaitForSeconds (0.6f);
		Stun_Powerup.SetActive(false);
	}
	
	public IEnumerator DestroyThunPower ()
	{
		yield return new WaitForSeconds (0.6f);
		Thun_Powerup.SetActive(false);
	}
}
