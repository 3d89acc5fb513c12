/*
 * Every frame, reads stored chest, coin, map and diamond flags for worlds 13 to 16 from
 * PlayerPrefs, and turns the matching menu icon white when a flag equals 1. Worlds 13 to 16 map to
 * icons named world1 to world4, in that order. Nothing here sets an icon's color back, so an icon
 * that has been lit keeps its color in this code.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class icons_egyptian_menu : MonoBehaviour
{
	/// <summary>
	/// These fields mirror the stored values and are refreshed every frame; only the value 1
	/// counts, so 0, 2 or any other value leaves the icon as it is.
	/// </summary>
	public int Chests_13;
	public int Chests_14;
	public int Chests_15;
	public int Chests_16;
	public int Coins_13;
	public int Coins_14;
	public int Coins_15;
	public int Coins_16;
	public int Map_13;
	public int Map_14;
	public int Map_15;
	public int Map_16;
	public int Diamond_13;
	public int Diamond_14;
	public int Diamond_15;
	public int Diamond_16;
	public void Update () {
	
		// Keys follow the pattern KindStored_world, and PlayerPrefs.GetInt returns 0 for a key
		// that was never saved, so an unplayed world reads as not collected.
		Chests_13 = PlayerPrefs.GetInt("ChestsStored_13");
		Chests_14 = PlayerPrefs.GetInt("ChestsStored_14");
		Chests_15 = PlayerPrefs.GetInt("ChestsStored_15");
		Chests_16 = PlayerPrefs.GetInt("ChestsStored_16");
    
		Coins_13 = PlayerPrefs.GetInt("CoinsStored_13");
		Coins_14 = PlayerPrefs.GetInt("CoinsStored_14");
		Coins_15 = PlayerPrefs.GetInt("CoinsStored_15");
		Coins_16 = PlayerPrefs.GetInt("CoinsStored_16");

		Map_13 = PlayerPrefs.GetInt("MapsStored_13");
		Map_14 = PlayerPrefs.GetInt("MapsStored_14");
		Map_15 = PlayerPrefs.GetInt("MapsStored_15");
		Map_16 = PlayerPrefs.GetInt("MapsStored_16");

		Diamond_13 = PlayerPrefs.GetInt("DiamondsStored_13");
		Diamond_14 = PlayerPrefs.GetInt("DiamondsStored_14");
		Diamond_15 = PlayerPrefs.GetInt("DiamondsStored_15");
		Diamond_16 = PlayerPrefs.GetInt("DiamondsStored_16");

		// Each lookup runs again every frame the flag is 1, and needs an object of exactly this
		// name with a RawImage in the active scene.
		if(Chests_13 == 1) {
			RawImage chest = (RawImage)GameObject.Find("Chest_world1").GetComponent(typeof(RawImage));
			chest.color = Color.white;
		}

		if(Chests_14 == 1) {
			RawImage chest = (RawImage)GameObject.Find("Chest_world2").GetComponent(typeof(RawImage));
			chest.color = Color.white;
		}

		if(Chests_15 == 1) {
			RawImage chest = (RawImage)GameObject.Find("Chest_world3").GetComponent(typeof(RawImage));
			chest.color = Color.white;
		}

		if(Chests_16 == 1) {
			RawImage chest = (RawImage)GameObject.Find("Chest_world4").GetComponent(typeof(RawImage));
			chest.color = Color.white;
		}

		// The coin icons follow the same order: world 13 lights Coin_world1, and 16 lights
		// Coin_world4.
		if(Coins_13 == 1) {
			RawImage coin = (RawImage)GameObject.Find("Coin_world1").GetComponent(typeof(RawImage));
			coin.color = Color.white;
		}

		if(Coins_14 == 1) {
			RawImage coin = (RawImage)GameObject.Find("Coin_world2").GetComponent(typeof(RawImage));
			coin.color = Color.white;
		}

		if(Coins_15 == 1) {
			RawImage coin = (RawImage)GameObject.Find("Coin_world3").GetComponent(typeof(RawImage));
			coin.color = Color.white;
		}

		if(Coins_16 == 1) {
			RawImage coin = (RawImage)GameObject.Find("Coin_world4").GetComponent(typeof(RawImage));
			coin.color = Color.white;
		}

		if(Map_13 == 1) {
			RawImage map = (RawImage)GameObject.Find("Map_world1").GetComponent(typeof(RawImage));
			map.color = Color.white;
		}

		if(Map_14 == 1) {
			RawImage map = (RawImage)GameObject.Find("Map_world2").GetComponent(typeof(RawImage));
			map.color = Color.white;
		}

		if(Map_15 == 1) {
			RawImage map = (RawImage)GameObject.Find("Map_world3").GetComponent(typeof(RawImage));
			map.color = Color.white;
		}

		if(Map_16 == 1) {
			RawImage map = (RawImage)GameObject.Find("Map_world4").GetComponent(typeof(RawImage));
			map.color = Color.white;
		}

		// The diamond icons end the set: world 13 lights Diamond_world1, and 16 lights
		// Diamond_world4.
		if(Diamond_13 == 1) {
			RawImage diamond = (RawImage)GameObject.Find("Diamond_world1").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
		}

		if(Diamond_14 == 1) {
			RawImage diamond = (RawImage)GameObject.Find("Diamond_world2").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
		}

		if(Diamond_15 == 1) {
			RawImage diamond = (RawImage)GameObject.Find("Diamond_world3").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
		}

		if(Diamond_16 == 1) {
			RawImage diamond = (RawImage)GameObject.Find("Diamond_world4").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
		}
	}
}
