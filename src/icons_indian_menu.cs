/*
 * Every frame, reads stored chest, coin, map and diamond flags for worlds 9 to 12 from PlayerPrefs
 * and whitens the matching menu icon when a flag equals 1. World 9 pairs with icons named world1,
 * and 12 pairs with world4. This code only ever sets colors to white and never sets them back.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class icons_indian_menu : MonoBehaviour
{
	/// <summary>
	/// These fields hold the values read in the most recent frame; a flag counts only when it is
	/// exactly 1, and any other number leaves its icon untouched.
	/// </summary>
	public int Chests_9;
	public int Chests_10;
	public int Chests_11;
	public int Chests_12;
	public int Coins_9;
	public int Coins_10;
	public int Coins_11;
	public int Coins_12;
	public int Map_9;
	public int Map_10;
	public int Map_11;
	public int Map_12;
	public int Diamond_9;
	public int Diamond_10;
	public int Diamond_11;
	public int Diamond_12;
	public void Update () {
	
		// An unsaved key makes PlayerPrefs.GetInt return 0, which leaves that icon in its scene
		// color.
		Chests_9 = PlayerPrefs.GetInt("ChestsStored_9");
		Chests_10 = PlayerPrefs.GetInt("ChestsStored_10");
		Chests_11 = PlayerPrefs.GetInt("ChestsStored_11");
		Chests_12 = PlayerPrefs.GetInt("ChestsStored_12");
    
		Coins_9 = PlayerPrefs.GetInt("CoinsStored_9");
		Coins_10 = PlayerPrefs.GetInt("CoinsStored_10");
		Coins_11 = PlayerPrefs.GetInt("CoinsStored_11");
		Coins_12 = PlayerPrefs.GetInt("CoinsStored_12");

		Map_9 = PlayerPrefs.GetInt("MapsStored_9");
		Map_10 = PlayerPrefs.GetInt("MapsStored_10");
		Map_11 = PlayerPrefs.GetInt("MapsStored_11");
		Map_12 = PlayerPrefs.GetInt("MapsStored_12");

		Diamond_9 = PlayerPrefs.GetInt("DiamondsStored_9");
		Diamond_10 = PlayerPrefs.GetInt("DiamondsStored_10");
		Diamond_11 = PlayerPrefs.GetInt("DiamondsStored_11");
		Diamond_12 = PlayerPrefs.GetInt("DiamondsStored_12");

		// Every frame the flag is 1, this looks the icon up by name again, so the scene must hold
		// a RawImage object with exactly that name.
		if(Chests_9 == 1) {
			RawImage chest = (RawImage)GameObject.Find("Chest_world1").GetComponent(typeof(RawImage));
			chest.color = Color.white;
		}

		if(Chests_10 == 1) {
			RawImage chest = (RawImage)GameObject.Find("Chest_world2").GetComponent(typeof(RawImage));
			chest.color = Color.white;
		}

		if(Chests_11 == 1) {
			RawImage chest = (RawImage)GameObject.Find("Chest_world3").GetComponent(typeof(RawImage));
			chest.color = Color.white;
		}

		if(Chests_12 == 1) {
			RawImage chest = (RawImage)GameObject.Find("Chest_world4").GetComponent(typeof(RawImage));
			chest.color = Color.white;
		}

		// Coin flags for worlds 9 to 12 light Coin_world1 to Coin_world4 in order.
		if(Coins_9 == 1) {
			RawImage coin = (RawImage)GameObject.Find("Coin_world1").GetComponent(typeof(RawImage));
			coin.color = Color.white;
		}

		if(Coins_10 == 1) {
			RawImage coin = (RawImage)GameObject.Find("Coin_world2").GetComponent(typeof(RawImage));
			coin.color = Color.white;
		}

		if(Coins_11 == 1) {
			RawImage coin = (RawImage)GameObject.Find("Coin_world3").GetComponent(typeof(RawImage));
			coin.color = Color.white;
		}

		if(Coins_12 == 1) {
			RawImage coin = (RawImage)GameObject.Find("Coin_world4").GetComponent(typeof(RawImage));
			coin.color = Color.white;
		}

		// Map flags use the MapsStored prefix but feed the Map_world icons, offset the same way,
		// with world 9 lighting Map_world1.
		if(Map_9 == 1) {
			RawImage map = (RawImage)GameObject.Find("Map_world1").GetComponent(typeof(RawImage));
			map.color = Color.white;
		}

		if(Map_10 == 1) {
			RawImage map = (RawImage)GameObject.Find("Map_world2").GetComponent(typeof(RawImage));
			map.color = Color.white;
		}

		if(Map_11 == 1) {
			RawImage map = (RawImage)GameObject.Find("Map_world3").GetComponent(typeof(RawImage));
			map.color = Color.white;
		}

		if(Map_12 == 1) {
			RawImage map = (RawImage)GameObject.Find("Map_world4").GetComponent(typeof(RawImage));
			map.color = Color.white;
		}

		// Diamond flags for worlds 9 to 12 light Diamond_world1 to Diamond_world4.
		if(Diamond_9 == 1) {
			RawImage diamond = (RawImage)GameObject.Find("Diamond_world1").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
		}

		if(Diamond_10 == 1) {
			RawImage diamond = (RawImage)GameObject.Find("Diamond_world2").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
		}

		if(Diamond_11 == 1) {
			RawImage diamond = (RawImage)GameObject.Find("Diamond_world3").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
		}

		if(Diamond_12 == 1) {
			RawImage diamond = (RawImage)GameObject.Find("Diamond_world4").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
		}
	}
}
