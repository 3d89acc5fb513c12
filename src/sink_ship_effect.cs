/*
 * Plays one sink sound each time any of eighteen other classes reports a ship or structure
 * destroyed. After a one-second delay in Start, Update copies each class's static ifSank or
 * ifDestroyed flag into a local float every frame. For each flag, aSound plays once when it reads
 * 1, and its hasPlayed guard re-arms when it reads 0. A flag that stays at 1 plays only once, and
 * it must drop to 0 before it can play again.
 */
using UnityEngine;
using System.Collections;

public class sink_ship_effect : MonoBehaviour {
	
			/// <summary>
			/// One guard per polled flag, in the order of the checks in Update, except that
			/// hasPlayed11 follows PlayDockTowerLeft_1 and hasPlayed12 follows
			/// PlayDockTowerRight_1.
			/// </summary>
			bool hasPlayed = false;
			bool hasPlayed2 = false;
			bool hasPlayed3 = false;
			bool hasPlayed4 = false;
			bool hasPlayed5 = false;
			bool hasPlayed6 = false;
			bool hasPlayed7 = false;
			bool hasPlayed8 = false;
			bool hasPlayed9 = false;
			bool hasPlayed10 = false;
			bool hasPlayed11 = false;
			bool hasPlayed12 = false;
			bool hasPlayed13 = false;
			bool hasPlayed14 = false;
			bool hasPlayed15 = false;
			bool hasPlayed16 = false;
			bool hasPlayed17 = false;
			bool hasPlayed18 = false;
		/// <summary>
		/// False for the first second, so the copies below keep their previous values, 0 at first,
		/// and nothing plays.
		/// </summary>
		public bool CanSearch;
		/// <summary>
		/// Local copies of the polled flags; integer flags convert exactly, so a flag of 1 compares
		/// equal to 1.0.
		/// </summary>
		float Play;
		float PlayEnemy;
		float PlayPlayer;
		float PlayCannonHouse;
		float PlayHiddenDoor;
		float PlayEnemy2 = 0.0f;
		float PlayFireHouse = 0.0f;
		float PlayDockTowerRight = 0.0f;
		float PlayDockTowerLeft = 0.0f;
		float PlayFireEnemy = 0.0f;
		float PlayDockTowerRight_1 = 0.0f;
		float PlayDockTowerLeft_1 = 0.0f;
		float PlayAntarcticBoat1 = 0.0f;
		float PlayAntarcticBoat2 = 0.0f;
		float PlayAntarcticBoat3 = 0.0f;
		float PlayIndianBoat1 = 0.0f;
		float PlayEgyptianBoat1 = 0.0f;
		float PlayLaserDestroy = 0.0f;
		public AudioClip aSound;
	
	/// <summary>
	/// Runs as a coroutine: the audio source is silenced at once, and the guards are cleared and
	/// polling enabled one second later.
	/// </summary>
	IEnumerator Start () {
		audio.Stop();
		yield return new WaitForSeconds(1.0f);
		CanSearch = true;
		hasPlayed = false;
		hasPlayed2 = false;
		hasPlayed3 = false;
		hasPlayed4 = false;
		hasPlayed5 = false;
		hasPlayed6 = false;
		hasPlayed7 = false;
		hasPlayed8 = false;
		hasPlayed9 = false;
		hasPlayed10 = false;
		hasPlayed11 = false;
		hasPlayed12 = false;
		hasPlayed13 = false;
		hasPlayed14 = false;
		hasPlayed15 = false;
		hasPlayed16 = false;
		hasPlayed17 = false;
		hasPlayed18 = false;
	}

	void Update () {
		
		if(CanSearch == true)
		{
			Play = DamageReceiver.ifSank;
			PlayEnemy = small_boat_damage.ifSank;
			PlayPlayer = Player_damage.ifSank;
			PlayCannonHouse = cannon_house_damage.ifDestroyed;
			PlayHiddenDoor = secret_door_car.ifDestroyed;
			PlayEnemy2 = big_boat_damage.ifSank;
			PlayFireHouse = fire_house_damage.ifDestroyed;
			PlayDockTowerRight = towers_damage_right.ifDestroyed;
			PlayDockTowerLeft = towers_damage_left.ifDestroyed;
			PlayFireEnemy = fire_boat_damage.ifSank;
			PlayDockTowerRight_1 = towers_damage_right_1.ifDestroyed;	
			PlayDockTowerLeft_1 = towers_damage_left_1.ifDestroyed;
			PlayAntarcticBoat1 = big_boat_antarctic_damage.ifSank;
			PlayAntarcticBoat2 = bigboat_fireballs_damage.ifSank;
			PlayAntarcticBoat3 = big_boat_ice_antarctic_damage.ifSank;
			PlayIndianBoat1 = boat_enemy_1.ifSank;
			PlayEgyptianBoat1 = lightning_boat_damage.ifSank;
			PlayLaserDestroy = laser_destroy_all.ifDestroyed;
		}
		
		// A value other than 0 or 1 neither plays nor re-arms, so the guard keeps its state.
		if(Play == 1.0 && hasPlayed == false)
		{
			// Each flag that reads 1 in the same frame calls PlayOneShot, so two sinkings at once
			// give overlapping sounds.
			audio.PlayOneShot(aSound);
			hasPlayed = true;
		}
		if(Play == 0.0)
		{
			hasPlayed = false;
		}
		
		if(PlayEnemy == 1.0 && hasPlayed2 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed2 = true;
		}
		if(PlayEnemy == 0.0)
		{
			hasPlayed2 = false;
		}
		
		// Player_damage.ifSank returns to 0 only in its Start, so the player's sink sound plays
		// once until that Start runs again.
		if(PlayPlayer == 1.0 && hasPlayed3 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed3 = true;
		}
		if(PlayPlayer == 0.0)
		{
			hasPlayed3 = false;
		}
		
		if(PlayCannonHouse == 1.0 && hasPlayed4 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed4 = true;
		}
		if(PlayCannonHouse == 0.0)
		{
			hasPlayed4 = false;
		}

		// secret_door_car.ifDestroyed is 1 for only one to two seconds after a door detonates; one
		// frame read in that span is enough to play.
		if(PlayHiddenDoor == 1.0 && hasPlayed5 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed5 = true;
		}
		if(PlayHiddenDoor == 0.0)
		{
			hasPlayed5 = false;
		}
		
		if(PlayEnemy2 == 1.0 && hasPlayed6 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed6 = true;
		}
		if(PlayEnemy2 == 0.0)
		{
			hasPlayed6 = false;
		}
		
		if(PlayFireHouse == 1.0 && hasPlayed7 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed7 = true;
		}
		if(PlayFireHouse == 0.0)
		{
			hasPlayed7 = false;
		}
		
		if(PlayDockTowerRight == 1.0 && hasPlayed8 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed8 = true;
		}
		if(PlayDockTowerRight == 0.0)
		{
			hasPlayed8 = false;
		}
		
		if(PlayDockTowerLeft == 1.0 && hasPlayed9 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed9 = true;
		}
		if(PlayDockTowerLeft == 0.0)
		{
			hasPlayed9 = false;
		}
		
		if(PlayFireEnemy == 1.0 && hasPlayed10 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed10 = true;
		}
		if(PlayFireEnemy == 0.0)
		{
			hasPlayed10 = false;
		}
		if(PlayDockTowerLeft_1 == 1.0 && hasPlayed11 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed11 = true;
		}
		if(PlayDockTowerLeft_1 == 0.0)
		{
			hasPlayed11 = false;
		}
		
		if(PlayDockTowerRight_1 == 1.0 && hasPlayed12 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed12 = true;
		}
		if(PlayDockTowerRight_1 == 0.0)
		{
			hasPlayed12 = false;
		}
		
		if(PlayAntarcticBoat1 == 1.0 && hasPlayed13 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed13 = true;
		}
		if(PlayAntarcticBoat1 == 0.0)
		{
			hasPlayed13 = false;
		}
		
		if(PlayAntarcticBoat2 == 1.0 && hasPlayed14 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed14 = true;
		}
		if(PlayAntarcticBoat2 == 0.0)
		{
			hasPlayed14 = false;
		}

		if(PlayAntarcticBoat3 == 1.0 && hasPlayed15 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed15 = true;
		}
		if(PlayAntarcticBoat3 == 0.0)
		{
			hasPlayed15 = false;
		}
		
		if(PlayIndianBoat1 == 1.0 && hasPlayed16 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed16 = true;
		}
		if(PlayIndianBoat1 == 0.0)
		{
			hasPlayed16 = false;
		}
		
		if(PlayEgyptianBoat1 == 1.0 && hasPlayed17 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed17 = true;
		}
		if(PlayEgyptianBoat1 == 0.0)
		{
			hasPlayed17 = false;
		}
		
		if(PlayIndianBoat1 == 0.0)
		{
			hasPlayed16 = false;
		}
		
		// laser_destroy_all.ifDestroyed is also raised only briefly, so this check must catch it
		// within that span.
		if(PlayLaserDestroy == 1.0 && hasPlayed18 == false)
		{
			audio.PlayOneShot(aSound);
			hasPlayed18 = true;
		}
		if(PlayLaserDestroy == 0.0)
		{
			hasPlayed18 = false;
		}
	}
}
