/*
 * Holds saved progress in one object that survives scene loads: the world count Worlds and 64
 * per-slot flags, sixteen each for chests, coins, maps and diamonds. Awake reads every value from
 * PlayerPrefs, and AddWorld and the All...Taken methods change them during play. Update copies all
 * of them back to PlayerPrefs every frame and publishes Worlds through the static WorldNumber.
 * Every per-slot method sets its flag to 1. This class never calls PlayerPrefs.Save itself, so
 * flushing to storage is done elsewhere, for example by click_save.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

[Serializable]
public class save_everything : MonoBehaviour
{
	/*VARIABLES TO SAVE FOR THE GAME PROGRESS*/
	public int Worlds = 1;
	/// <summary>
	/// Each slot field holds what Awake loaded, 0 for an absent key, until its All...Taken method
	/// sets it to 1; there are 16 slots for each of four kinds, 64 fields in all.
	/// </summary>
	public int Chests_1;
	public int Chests_2;
	public int Chests_3;
	public int Chests_4;
	public int Chests_5;
	public int Chests_6;
	public int Chests_7;
	public int Chests_8;
	public int Chests_9;
	public int Chests_10;
	public int Chests_11;
	public int Chests_12;
	public int Chests_13;
	public int Chests_14;
	public int Chests_15;
	public int Chests_16;
	/// <summary>
	/// Coins_n pairs with the key CoinsStored_n and the method AllCoinsTaken_n; the suffix must
	/// match in all three places, or one slot saves into another slot's key.
	/// </summary>
	public int Coins_1;
	public int Coins_2;
	public int Coins_3;
	public int Coins_4;
	public int Coins_5;
	public int Coins_6;
	public int Coins_7;
	public int Coins_8;
	public int Coins_9;
	public int Coins_10;
	public int Coins_11;
	public int Coins_12;
	public int Coins_13;
	public int Coins_14;
	public int Coins_15;
	public int Coins_16;
	/// <summary>
	/// Maps use the same field, key and method pairing, with MapsStored_n and AllMapsTaken_n.
	/// </summary>
	public int Maps_1;
	public int Maps_2;
	public int Maps_3;
	public int Maps_4;
	public int Maps_5;
	public int Maps_6;
	public int Maps_7;
	public int Maps_8;
	public int Maps_9;
	public int Maps_10;
	public int Maps_11;
	public int Maps_12;
	public int Maps_13;
	public int Maps_14;
	public int Maps_15;
	public int Maps_16;
	/// <summary>
	/// Diamonds pair with DiamondsStored_n and AllDiamondsTaken_n in the same way.
	/// </summary>
	public int Diamonds_1;
	public int Diamonds_2;
	public int Diamonds_3;
	public int Diamonds_4;
	public int Diamonds_5;
	public int Diamonds_6;
	public int Diamonds_7;
	public int Diamonds_8;
	public int Diamonds_9;
	public int Diamonds_10;
	public int Diamonds_11;
	public int Diamonds_12;
	public int Diamonds_13;
	public int Diamonds_14;
	public int Diamonds_15;
	public int Diamonds_16;
	/// <summary>
	/// These static fields are not among the values Awake loads or Update saves, so they last only
	/// for the running session.
	/// </summary>
	public static int CaribbeanGamemode1;
	public static int CaribbeanGamemode2;
	public static int AntarcticGamemode1;
	public static int AntarcticGamemode2;
	public static int IndianGamemode1;
	public static int IndianGamemode2;
	public static int EgyptianGamemode1;
	public static int EgyptianGamemode2;
	/// <summary>
	/// Static mirror of Worlds, refreshed each Update, so scripts such as click_next_level can read
	/// the world count without finding this object; it holds 1 until the first Update.
	/// </summary>
	public static int WorldNumber = 1;
	public static bool FinishedGame;

	/// <summary>
	/// Unity runs Awake before this object's first Update, so every field is filled from
	/// PlayerPrefs before Update writes them back; otherwise the first frame would overwrite stored
	/// progress with field defaults.
	/// </summary>
	void Awake(){

		//Stops this gameObject from destroying when load level
		DontDestroyOnLoad (this.transform.gameObject);
		
		//Grab the value when the load the game
		Chests_1 = PlayerPrefs.GetInt ("ChestsStored_1");
		// Like every GetInt here, a key that was never written returns 0, so a fresh install loads
		// all 64 slots as 0.
		Chests_2 = PlayerPrefs.GetInt ("ChestsStored_2");
		Chests_3 = PlayerPrefs.GetInt ("ChestsStored_3");
		Chests_4 = PlayerPrefs.GetInt ("ChestsStored_4");
		Chests_5 = PlayerPrefs.GetInt ("ChestsStored_5");
		Chests_6 = PlayerPrefs.GetInt ("ChestsStored_6");
		Chests_7 = PlayerPrefs.GetInt ("ChestsStored_7");
		Chests_8 = PlayerPrefs.GetInt ("ChestsStored_8");
		Chests_9 = PlayerPrefs.GetInt ("ChestsStored_9");
		Chests_10 = PlayerPrefs.GetInt ("ChestsStored_10");
		Chests_11 = PlayerPrefs.GetInt ("ChestsStored_11");
		Chests_12 = PlayerPrefs.GetInt ("ChestsStored_12");
		Chests_13 = PlayerPrefs.GetInt ("ChestsStored_13");
		Chests_14 = PlayerPrefs.GetInt ("ChestsStored_14");
		Chests_15 = PlayerPrefs.GetInt ("ChestsStored_15");
		Chests_16 = PlayerPrefs.GetInt ("ChestsStored_16");
		Coins_1 = PlayerPrefs.GetInt ("CoinsStored_1");
		Coins_2 = PlayerPrefs.GetInt ("CoinsStored_2");
		Coins_3 = PlayerPrefs.GetInt ("CoinsStored_3");
		Coins_4 = PlayerPrefs.GetInt ("CoinsStored_4");
		Coins_5 = PlayerPrefs.GetInt ("CoinsStored_5");
		Coins_6 = PlayerPrefs.GetInt ("CoinsStored_6");
		Coins_7 = PlayerPrefs.GetInt ("CoinsStored_7");
		Coins_8 = PlayerPrefs.GetInt ("CoinsStored_8");
		Coins_9 = PlayerPrefs.GetInt ("CoinsStored_9");
		Coins_10 = PlayerPrefs.GetInt ("CoinsStored_10");
		Coins_11 = PlayerPrefs.GetInt ("CoinsStored_11");
		Coins_12 = PlayerPrefs.GetInt ("CoinsStored_12");
		Coins_13 = PlayerPrefs.GetInt ("CoinsStored_13");
		Coins_14 = PlayerPrefs.GetInt ("CoinsStored_14");
		Coins_15 = PlayerPrefs.GetInt ("CoinsStored_15");
		Coins_16 = PlayerPrefs.GetInt ("CoinsStored_16");
		// Map flags load the same way; MapsStored_n is the key that Update writes for Maps_n.
		Maps_1 = PlayerPrefs.GetInt ("MapsStored_1");
		Maps_2 = PlayerPrefs.GetInt ("MapsStored_2");
		Maps_3 = PlayerPrefs.GetInt ("MapsStored_3");
		Maps_4 = PlayerPrefs.GetInt ("MapsStored_4");
		Maps_5 = PlayerPrefs.GetInt ("MapsStored_5");
		Maps_6 = PlayerPrefs.GetInt ("MapsStored_6");
		Maps_7 = PlayerPrefs.GetInt ("MapsStored_7");
		Maps_8 = PlayerPrefs.GetInt ("MapsStored_8");
		Maps_9 = PlayerPrefs.GetInt ("MapsStored_9");
		Maps_10 = PlayerPrefs.GetInt ("MapsStored_10");
		Maps_11 = PlayerPrefs.GetInt ("MapsStored_11");
		Maps_12 = PlayerPrefs.GetInt ("MapsStored_12");
		Maps_13 = PlayerPrefs.GetInt ("MapsStored_13");
		Maps_14 = PlayerPrefs.GetInt ("MapsStored_14");
		Maps_15 = PlayerPrefs.GetInt ("MapsStored_15");
		Maps_16 = PlayerPrefs.GetInt ("MapsStored_16");
		Diamonds_1 = PlayerPrefs.GetInt ("DiamondsStored_1");
		Diamonds_2 = PlayerPrefs.GetInt ("DiamondsStored_2");
		Diamonds_3 = PlayerPrefs.GetInt ("DiamondsStored_3");
		Diamonds_4 = PlayerPrefs.GetInt ("DiamondsStored_4");
		Diamonds_5 = PlayerPrefs.GetInt ("DiamondsStored_5");
		Diamonds_6 = PlayerPrefs.GetInt ("DiamondsStored_6");
		Diamonds_7 = PlayerPrefs.GetInt ("DiamondsStored_7");
		Diamonds_8 = PlayerPrefs.GetInt ("DiamondsStored_8");
		Diamonds_9 = PlayerPrefs.GetInt ("DiamondsStored_9");
		Diamonds_10 = PlayerPrefs.GetInt ("DiamondsStored_10");
		Diamonds_11 = PlayerPrefs.GetInt ("DiamondsStored_11");
		Diamonds_12 = PlayerPrefs.GetInt ("DiamondsStored_12");
		Diamonds_13 = PlayerPrefs.GetInt ("DiamondsStored_13");
		Diamonds_14 = PlayerPrefs.GetInt ("DiamondsStored_14");
		Diamonds_15 = PlayerPrefs.GetInt ("DiamondsStored_15");
		Diamonds_16 = PlayerPrefs.GetInt ("DiamondsStored_16");


		// Worked cases: a fresh install reads 0, which the next check turns into 1, while a stored
		// 3 gives Worlds 3. A Worlds of 0 or below from the Inspector skips this read.
		if (Worlds > 0) //YOU MIGHT FIRST JUST GO TO A LEVEL - MEANING LEVEL NUMBER IS 0
			Worlds = PlayerPrefs.GetInt ("SaveLevelNumber");
		// Keeps Worlds at least 1 when the read or the Inspector gave 0; a negative value passes
		// through unchanged.
		if (Worlds == 0) 
			Worlds = 1;

	}
	
	/// <summary>
	/// Each frame rewrites 65 keys, SaveLevelNumber plus the 64 slots, so a change made by AddWorld
	/// or a setter reaches PlayerPrefs by the next Update; click_save's PlayerPrefs.Save then
	/// writes them to storage.
	/// </summary>
	void Update(){

		// Example: once AddWorld takes Worlds from 2 to 3, this frame sets both WorldNumber and
		// SaveLevelNumber to 3.
		WorldNumber = Worlds;

		PlayerPrefs.SetInt ("SaveLevelNumber", Worlds);
		PlayerPrefs.SetInt ("ChestsStored_1", Chests_1);
		PlayerPrefs.SetInt ("ChestsStored_2", Chests_2);
		PlayerPrefs.SetInt ("ChestsStored_3", Chests_3);
		PlayerPrefs.SetInt ("ChestsStored_4", Chests_4);
		PlayerPrefs.SetInt ("ChestsStored_5", Chests_5);
		PlayerPrefs.SetInt ("ChestsStored_6", Chests_6);
		PlayerPrefs.SetInt ("ChestsStored_7", Chests_7);
		PlayerPrefs.SetInt ("ChestsStored_8", Chests_8);
		PlayerPrefs.SetInt ("ChestsStored_9", Chests_9);
		PlayerPrefs.SetInt ("ChestsStored_10", Chests_10);
		PlayerPrefs.SetInt ("ChestsStored_11", Chests_11);
		PlayerPrefs.SetInt ("ChestsStored_12", Chests_12);
		PlayerPrefs.SetInt ("ChestsStored_13", Chests_13);
		PlayerPrefs.SetInt ("ChestsStored_14", Chests_14);
		PlayerPrefs.SetInt ("ChestsStored_15", Chests_15);
		PlayerPrefs.SetInt ("ChestsStored_16", Chests_16);
		// Key strings here must match the ones Awake reads, character for character; a mismatch
		// would load 0 for that slot on the next run.
		PlayerPrefs.SetInt ("CoinsStored_1", Coins_1);
		PlayerPrefs.SetInt ("CoinsStored_2", Coins_2);
		PlayerPrefs.SetInt ("CoinsStored_3", Coins_3);
		PlayerPrefs.SetInt ("CoinsStored_4", Coins_4);
		PlayerPrefs.SetInt ("CoinsStored_5", Coins_5);
		PlayerPrefs.SetInt ("CoinsStored_6", Coins_6);
		PlayerPrefs.SetInt ("CoinsStored_7", Coins_7);
		PlayerPrefs.SetInt ("CoinsStored_8", Coins_8);
		PlayerPrefs.SetInt ("CoinsStored_9", Coins_9);
		PlayerPrefs.SetInt ("CoinsStored_10", Coins_10);
		PlayerPrefs.SetInt ("CoinsStored_11", Coins_11);
		PlayerPrefs.SetInt ("CoinsStored_12", Coins_12);
		PlayerPrefs.SetInt ("CoinsStored_13", Coins_13);
		PlayerPrefs.SetInt ("CoinsStored_14", Coins_14);
		PlayerPrefs.SetInt ("CoinsStored_15", Coins_15);
		PlayerPrefs.SetInt ("CoinsStored_16", Coins_16);
		PlayerPrefs.SetInt ("MapsStored_1", Maps_1);
		PlayerPrefs.SetInt ("MapsStored_2", Maps_2);
		PlayerPrefs.SetInt ("MapsStored_3", Maps_3);
		PlayerPrefs.SetInt ("MapsStored_4", Maps_4);
		PlayerPrefs.SetInt ("MapsStored_5", Maps_5);
		PlayerPrefs.SetInt ("MapsStored_6", Maps_6);
		PlayerPrefs.SetInt ("MapsStored_7", Maps_7);
		PlayerPrefs.SetInt ("MapsStored_8", Maps_8);
		PlayerPrefs.SetInt ("MapsStored_9", Maps_9);
		PlayerPrefs.SetInt ("MapsStored_10", Maps_10);
		PlayerPrefs.SetInt ("MapsStored_11", Maps_11);
		PlayerPrefs.SetInt ("MapsStored_12", Maps_12);
		PlayerPrefs.SetInt ("MapsStored_13", Maps_13);
		PlayerPrefs.SetInt ("MapsStored_14", Maps_14);
		PlayerPrefs.SetInt ("MapsStored_15", Maps_15);
		PlayerPrefs.SetInt ("MapsStored_16", Maps_16);
		PlayerPrefs.SetInt ("DiamondsStored_1", Diamonds_1);
		PlayerPrefs.SetInt ("DiamondsStored_2", Diamonds_2);
		PlayerPrefs.SetInt ("DiamondsStored_3", Diamonds_3);
		PlayerPrefs.SetInt ("DiamondsStored_4", Diamonds_4);
		PlayerPrefs.SetInt ("DiamondsStored_5", Diamonds_5);
		PlayerPrefs.SetInt ("DiamondsStored_6", Diamonds_6);
		PlayerPrefs.SetInt ("DiamondsStored_7", Diamonds_7);
		PlayerPrefs.SetInt ("DiamondsStored_8", Diamonds_8);
		PlayerPrefs.SetInt ("DiamondsStored_9", Diamonds_9);
		PlayerPrefs.SetInt ("DiamondsStored_10", Diamonds_10);
		PlayerPrefs.SetInt ("DiamondsStored_11", Diamonds_11);
		PlayerPrefs.SetInt ("DiamondsStored_12", Diamonds_12);
		PlayerPrefs.SetInt ("DiamondsStored_13", Diamonds_13);
		PlayerPrefs.SetInt ("DiamondsStored_14", Diamonds_14);
		PlayerPrefs.SetInt ("DiamondsStored_15", Diamonds_15);
		PlayerPrefs.SetInt ("DiamondsStored_16", Diamonds_16);
		
	}
	
	
	/*Called when the next level is loaded from the finish screen,
	 * this value is added */
	public void AddWorld(){
		
		// No upper bound: each call adds exactly one. click_next_level calls this when its world
		// snapshot equals its ThisWorld, so replaying an older world from there adds nothing.
		Worlds +=1;
		
		
	}
	
	/// <summary>
	/// Sets the flag to 1 whatever it held, so repeat calls change nothing, and no method here sets
	/// a slot back to 0. Example: AllChestsTaken_1 makes Chests_1 equal 1, and the next Update
	/// stores 1 under ChestsStored_1.
	/// </summary>
	public void AllChestsTaken_1(){
		
		Chests_1 = 1;
	}
	public void AllChestsTaken_2(){
		
		Chests_2 = 1;
	}
	public void AllChestsTaken_3(){
		
		Chests_3 = 1;
	}
	public void AllChestsTaken_4(){
		
		Chests_4 = 1;
	}
	public void AllChestsTaken_5(){
		
		Chests_5 = 1;
	}
	public void AllChestsTaken_6(){
		
		Chests_6 = 1;
	}
	public void AllChestsTaken_7(){
		
		Chests_7 = 1;
	}
	public void AllChestsTaken_8(){
		
		Chests_8 = 1;
	}
	public void AllChestsTaken_9(){
		
		Chests_9 = 1;
	}
	public void AllChestsTaken_10(){
		
		Chests_10 = 1;
	}
	public void AllChestsTaken_11(){
		
		Chests_11 = 1;
	}
	public void AllChestsTaken_12(){
		
		Chests_12 = 1;
	}
	public void AllChestsTaken_13(){
		
		Chests_13 = 1;
	}
	public void AllChestsTaken_14(){
		
		Chests_14 = 1;
	}
	public void AllChestsTaken_15(){
		
		Chests_15 = 1;
	}
	public void AllChestsTaken_16(){
		
		Chests_16 = 1;
	}
	/// <summary>
	/// Coin setters mirror the chest ones: AllCoinsTaken_n sets Coins_n, which is saved under
	/// CoinsStored_n.
	/// </summary>
	public void AllCoinsTaken_1(){
		
		Coins_1 = 1;
	}
	public void AllCoinsTaken_2(){
		
		Coins_2 = 1;
	}
	public void AllCoinsTaken_3(){
		
		Coins_3 = 1;
	}
	public void AllCoinsTaken_4(){
		
		Coins_4 = 1;
	}
	public void AllCoinsTaken_5(){
		
		Coins_5 = 1;
	}
	public void AllCoinsTaken_6(){
		
		Coins_6 = 1;
	}
	public void AllCoinsTaken_7(){
		
		Coins_7 = 1;
	}
	public void AllCoinsTaken_8(){
		
		Coins_8 = 1;
	}
	public void AllCoinsTaken_9(){
		
		Coins_9 = 1;
	}
	public void AllCoinsTaken_10(){
		
		Coins_10 = 1;
	}
	public void AllCoinsTaken_11(){
		
		Coins_11 = 1;
	}
	public void AllCoinsTaken_12(){
		
		Coins_12 = 1;
	}
	public void AllCoinsTaken_13(){
		
		Coins_13 = 1;
	}
	public void AllCoinsTaken_14(){
		
		Coins_14 = 1;
	}
	public void AllCoinsTaken_15(){
		
		Coins_15 = 1;
	}
	public void AllCoinsTaken_16(){
		
		Coins_16 = 1;
	}
	/// <summary>
	/// Map setters follow the same pattern for Maps_1 to Maps_16.
	/// </summary>
	public void AllMapsTaken_1(){
		
		Maps_1 = 1;
	}
	public void AllMapsTaken_2(){
		
		Maps_2 = 1;
	}
	public void AllMapsTaken_3(){
		
		Maps_3 = 1;
	}
	public void AllMapsTaken_4(){
		
		Maps_4 = 1;
	}
	public void AllMapsTaken_5(){
		
		Maps_5 = 1;
	}
	public void AllMapsTaken_6(){
		
		Maps_6 = 1;
	}
	public void AllMapsTaken_7(){
		
		Maps_7 = 1;
	}
	public void AllMapsTaken_8(){
		
		Maps_8 = 1;
	}
	public void AllMapsTaken_9(){
		
		Maps_9 = 1;
	}
	public void AllMapsTaken_10(){
		
		Maps_10 = 1;
	}
	public void AllMapsTaken_11(){
		
		Maps_11 = 1;
	}
	public void AllMapsTaken_12(){
		
		Maps_12 = 1;
	}
	public void AllMapsTaken_13(){
		
		Maps_13 = 1;
	}
	public void AllMapsTaken_14(){
		
		Maps_14 = 1;
	}
	public void AllMapsTaken_15(){
		
		Maps_15 = 1;
	}
	public void AllMapsTaken_16(){
		
		Maps_16 = 1;
	}
	/// <summary>
	/// Diamond setters follow the same pattern; a set flag survives scene loads along with this
	/// object, and survives restarts once PlayerPrefs is saved.
	/// </summary>
	public void AllDiamondsTaken_1(){
		
		Diamonds_1 = 1;
	}
	public void AllDiamondsTaken_2(){
		
		Diamonds_2 = 1;
	}
	public void AllDiamondsTaken_3(){
		
		Diamonds_3 = 1;
	}
	public void AllDiamondsTaken_4(){
		
		Diamonds_4 = 1;
	}
	public void AllDiamondsTaken_5(){
		
		Diamonds_5 = 1;
	}
	public void AllDiamondsTaken_6(){
		
		Diamonds_6 = 1;
	}
	public void AllDiamondsTaken_7(){
		
		Diamonds_7 = 1;
	}
	public void AllDiamondsTaken_8(){
		
		Diamonds_8 = 1;
	}
	public void AllDiamondsTaken_9(){
		
		Diamonds_9 = 1;
	}
	public void AllDiamondsTaken_10(){
		
		Diamonds_10 = 1;
	}
	public void AllDiamondsTaken_11(){
		
		Diamonds_11 = 1;
	}
	public void AllDiamondsTaken_12(){
		
		Diamonds_12 = 1;
	}
	public void AllDiamondsTaken_13(){
		
		Diamonds_13 = 1;
	}
	public void AllDiamondsTaken_14(){
		
		Diamonds_14 = 1;
	}
	public void AllDiamondsTaken_15(){
		
		Diamonds_15 = 1;
	}
	public void AllDiamondsTaken_16(){
		
		// Slot 16 is the last; another slot would need a field, a GetInt line, a SetInt line and a
		// setter, all with the same suffix.
		Diamonds_16 = 1;
	}
}
