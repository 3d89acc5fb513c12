/*
 * Each frame, reads sixteen saved flags from PlayerPrefs (chests, coins, maps and diamonds for
 * four worlds) into the public fields. For each flag equal to 1, it finds the matching named UI
 * object and tints its RawImage white. Nothing here resets a tint, so once an icon turns white it
 * stays white while the scene lives. Icons whose flag is unset keep the color the scene gave them.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class icons_caribbean_menu : MonoBehaviour {

	/// <summary>
	/// These are overwritten on every Update, so values typed into the Inspector are replaced on
	/// the next frame.
	/// </summary>
	public int Chests_1;
	public int Chests_2;
	public int Chests_3;
	public int Chests_4;
	
	public int Coins_1;
	public int Coins_2;
	public int Coins_3;
	public int Coins_4;
	
	public int Map_1;
	public int Map_2;
	public int Map_3;
	public int Map_4;
	
	public int Diamond_1;
	public int Diamond_2;
	public int Diamond_3;
	public int Diamond_4;
	
	
	// Update is called once per frame
	public void Update () {
		// GetInt returns 0 for a key that was never saved, so an item with no stored value counts
		// as not collected.
		Chests_1 = PlayerPrefs.GetInt("ChestsStored_1");
		Chests_2 = PlayerPrefs.GetInt("ChestsStored_2");
		Chests_3 = PlayerPrefs.GetInt("ChestsStored_3");
		Chests_4 = PlayerPrefs.GetInt("ChestsStored_4");
		
		Coins_1 = PlayerPrefs.GetInt("CoinsStored_1");
		Coins_2 = PlayerPrefs.GetInt("CoinsStored_2");
		Coins_3 = PlayerPrefs.GetInt("CoinsStored_3");
		Coins_4 = PlayerPrefs.GetInt("CoinsStored_4");
		
		Map_1 = PlayerPrefs.GetInt("MapsStored_1");
		Map_2 = PlayerPrefs.GetInt("MapsStored_2");
		Map_3 = PlayerPrefs.GetInt("MapsStored_3");
		Map_4 = PlayerPrefs.GetInt("MapsStored_4");
		
		Diamond_1 = PlayerPrefs.GetInt("DiamondsStored_1");
		Diamond_2 = PlayerPrefs.GetInt("DiamondsStored_2");
		Diamond_3 = PlayerPrefs.GetInt("DiamondsStored_3");
		Diamond_4 = PlayerPrefs.GetInt("DiamondsStored_4");
		
		// Only exactly 1 counts: a stored 0, 2 or -1 leaves the icon untouched. GameObject.Find
		// only sees active objects, so the named icon must be active whenever its flag is 1.
		if (Chests_1 == 1){
			// The named object must carry a RawImage for the cast to hold. For example,
			// ChestsStored_1 = 1 whitens Chest_world1.
			RawImage chest = (RawImage) GameObject.Find("Chest_world1").GetComponent(typeof(RawImage));
			chest.color = Color.white;
        }

		if (Chests_2 == 1){
			RawImage chest = (RawImage) GameObject.Find("Chest_world2").GetComponent(typeof(RawImage));
			chest.color = Color.white;
        }
		if (Chests_3 == 1){
			RawImage chest = (RawImage) GameObject.Find("Chest_world3").GetComponent(typeof(RawImage));
			chest.color = Color.white;
        }
		if (Chests_4 == 1){
			RawImage chest = (RawImage) GameObject.Find("Chest_world4").GetComponent(typeof(RawImage));
			chest.color = Color.white;
        }
		
		// Same rule for coins: CoinsStored_n = 1 whitens Coin_worldn.
		if (Coins_1 == 1){
			RawImage coin = (RawImage) GameObject.Find("Coin_world1").GetComponent(typeof(RawImage));
			coin.color = Color.white;
        }

		if (Coins_2 == 1){
			RawImage coin = (RawImage) GameObject.Find("Coin_world2").GetComponent(typeof(RawImage));
			coin.color = Color.white;
        }
		if (Coins_3 == 1){
			RawImage coin = (RawImage) GameObject.Find("Coin_world3").GetComponent(typeof(RawImage));
			coin.color = Color.white;
        }
		if (Coins_4 == 1){
			RawImage coin = (RawImage) GameObject.Find("Coin_world4").GetComponent(typeof(RawImage));
			coin.color = Color.white;
        }
		
		// Maps follow the same pattern, keyed by MapsStored_n.
		if (Map_1 == 1){
			RawImage map = (RawImage) GameObject.Find("Map_world1").GetComponent(typeof(RawImage));
			map.color = Color.white;
        }

		if (Map_2 == 1){
			RawImage map = (RawImage) GameObject.Find("Map_world2").GetComponent(typeof(RawImage));
			map.color = Color.white;
        }
		if (Map_3 == 1){
			RawImage map = (RawImage) GameObject.Find("Map_world3").GetComponent(typeof(RawImage));
			map.color = Color.white;
        }
		if (Map_4 == 1){
			RawImage map = (RawImage) GameObject.Find("Map_world4").GetComponent(typeof(RawImage));
			map.color = Color.white;
        }
		
		// Diamonds follow the same pattern, keyed by DiamondsStored_n.
		if (Diamond_1 == 1){
			RawImage diamond = (RawImage) GameObject.Find("Diamond_world1").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
        }

		if (Diamond_2 == 1){
			RawImage diamond = (RawImage) GameObject.Find("Diamond_world2").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
        }
		if (Diamond_3 == 1){
			RawImage diamond = (RawImage) GameObject.Find("Diamond_world3").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
        }
		if (Diamond_4 == 1){
			RawImage diamond = (RawImage) GameObject.Find("Diamond_world4").GetComponent(typeof(RawImage));
			diamond.color = Color.white;
        }
	}
}
