/*
 * Counts the current level's collectables in four static counters and shows them in the UI each
 * frame. Pickup scripts such as take_diamond and take_map call the Taken methods to add one to a
 * counter. Update finds the text and image elements by name. It reports a finished set (10 chests,
 * 5 coins, 1 map, 1 diamond) once to save_everything on the object named
 * load_bonuses_weapons_progress, choosing the method by World from 1 to 16. It then tints each
 * icon and caps the counters. The counters are static, so every instance shares them and each
 * Start zeroes them.
 */
using UnityEngine;
using UnityEngine.UI;

public class bonuses : MonoBehaviour {


/// <summary>
/// Static counters shared by all instances; Update caps them at 10, 5, 1 and 1 after drawing.
/// </summary>
public static int Chests;
public static int Coins;
public static int Map;
public static int Diamond;


/// <summary>
/// Per-instance latches that make each completion report fire once; Start does not reset them.
/// </summary>
public bool AddChest = false;
public bool AddCoins = false;
public bool AddMap = false;
public bool AddDiamond = false;


/// <summary>
/// Compared with the whole numbers 1 to 16 to pick the save method; any other value reports nothing
/// and leaves the latch unset, so the check repeats every frame.
/// </summary>
public float World;
public GameObject WorldObject;

/// <summary>
/// Zeroes the shared counters whenever an instance starts, so any earlier counts are discarded.
/// </summary>
public void Start () {

Chests = 0;

Coins = 0;

Map = 0;

Diamond = 0;
}

public void Update () {

// These lookups run every frame and need the named objects to exist with the expected components;
// GameObject.Find returns null when no object has the name.
WorldObject = GameObject.Find("load_bonuses_weapons_progress");


Text ChestValue = (Text)GameObject.Find("Treasures").GetComponent(typeof(Text));

Text CoinValue = (Text)GameObject.Find("Coin_aztec_count").GetComponent(typeof(Text));

Text MapValue = (Text)GameObject.Find("Map").GetComponent(typeof(Text));



RawImage Chest = (RawImage)GameObject.Find("Chest_collectables_menu").GetComponent(typeof(RawImage));

RawImage Coin = (RawImage)GameObject.Find("Coin_collectables_menu").GetComponent(typeof(RawImage));

RawImage MapImage = (RawImage)GameObject.Find("Map_collectables_menu").GetComponent(typeof(RawImage));

RawImage DiamondImage = (RawImage)GameObject.Find("Diamond_collectables_menu").GetComponent(typeof(RawImage));





// Tests equality, not at-least. If the count jumps from 9 to 11 in one frame, this misses it, the
// clamp below sets it to 10, and the report fires on the next frame.
if (Chests == 10 && AddChest == false){

if (World == 1){

// The save call goes to the component on the WorldObject found this frame.
WorldObject.GetComponent<save_everything>().AllChestsTaken_1();

AddChest = true;

}

if (World == 2){

WorldObject.GetComponent<save_everything>().AllChestsTaken_2();

AddChest = true;

}

if (World == 3){

WorldObject.GetComponent<save_everything>().AllChestsTaken_3();

AddChest = true;

}

if (World == 4){

WorldObject.GetComponent<save_everything>().AllChestsTaken_4();

AddChest = true;

}

if (World == 5){


WorldObject.GetComponent<save_everything>().AllChestsTaken_5();

AddChest = true;

}


if (World == 6){

WorldObject.GetComponent<save_everything>().AllChestsTaken_6();

AddChest = true;

}


if (World == 7){

WorldObject.GetComponent<save_everything>().AllChestsTaken_7();

AddChest = true;

}


if (World == 8){

WorldObject.GetComponent<save_everything>().AllChestsTaken_8();

AddChest = true;

}


if (World == 9){

WorldObject.GetComponent<save_everything>().AllChestsTaken_9();

AddChest = true;

}


if (World == 10){

WorldObject.GetComponent<save_everything>().AllChestsTaken_10();

AddChest = true;

}

if (World == 11){

WorldObject.GetComponent<save_everything>().AllChestsTaken_11();

AddChest = true;

}


if (World == 12){

WorldObject.GetComponent<save_everything>().AllChestsTaken_12();

AddChest = true;

}



if (World == 13){

WorldObject.GetComponent<save_everything>().AllChestsTaken_13();

AddChest = true;

}


if (World == 14){

WorldObject.GetComponent<save_everything>().AllChestsTaken_14();

AddChest = true;

}


if (World == 15){

WorldObject.GetComponent<save_everything>().AllChestsTaken_15();

AddChest = true;

}


if (World == 16){

WorldObject.GetComponent<save_everything>().AllChestsTaken_16();

AddChest = true;

}



}


// Same pattern for coins, reported once the count is exactly 5.
if (Coins == 5 && AddCoins == false){


if (World == 1){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_1();

AddCoins = true;

}

if (World == 2){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_2();

AddCoins = true;

}

if (World == 3){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_3();

AddCoins = true;

}

if (World == 4){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_4();

AddCoins = true;

}

if (World == 5){


WorldObject.GetComponent<save_everything>().AllCoinsTaken_5();

AddCoins = true;

}


if (World == 6){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_6();

AddCoins = true;

}


if (World == 7){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_7();

AddCoins = true;

}


if (World == 8){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_8();

AddCoins = true;

}


if (World == 9){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_9();

AddCoins = true;

}


if (World == 10){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_10();

AddCoins = true;

}

if (World == 11){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_11();

AddCoins = true;

}


if (World == 12){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_12();

AddCoins = true;

}



if (World == 13){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_13();

AddCoins = true;

}


if (World == 14){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_14();

AddCoins = true;

}


if (World == 15){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_15();

AddCoins = true;

}


if (World == 16){

WorldObject.GetComponent<save_everything>().AllCoinsTaken_16();

AddCoins = true;

}


}


// A map set is complete at a count of 1, and the diamond block below works the same way.
if (Map == 1 && AddMap == false){


if (World == 1){

WorldObject.GetComponent<save_everything>().AllMapsTaken_1();

AddMap = true;

}

if (World == 2){

WorldObject.GetComponent<save_everything>().AllMapsTaken_2();

AddMap = true;

}

if (World == 3){

WorldObject.GetComponent<save_everything>().AllMapsTaken_3();

AddMap = true;

}

if (World == 4){

WorldObject.GetComponent<save_everything>().AllMapsTaken_4();

AddMap = true;

}

if (World == 5){


WorldObject.GetComponent<save_everything>().AllMapsTaken_5();

AddMap = true;

}


if (World == 6){

WorldObject.GetComponent<save_everything>().AllMapsTaken_6();

AddMap = true;

}


if (World == 7){

WorldObject.GetComponent<save_everything>().AllMapsTaken_7();

AddMap = true;

}


if (World == 8){

WorldObject.GetComponent<save_everything>().AllMapsTaken_8();

AddMap = true;

}


if (World == 9){

WorldObject.GetComponent<save_everything>().AllMapsTaken_9();

AddMap = true;

}


if (World == 10){

WorldObject.GetComponent<save_everything>().AllMapsTaken_10();

AddMap = true;

}

if (World == 11){

WorldObject.GetComponent<save_everything>().AllMapsTaken_11();

AddMap = true;

}


if (World == 12){

WorldObject.GetComponent<save_everything>().AllMapsTaken_12();

AddMap = true;

}



if (World == 13){

WorldObject.GetComponent<save_everything>().AllMapsTaken_13();

AddMap = true;

}


if (World == 14){

WorldObject.GetComponent<save_everything>().AllMapsTaken_14();

AddMap = true;

}


if (World == 15){

WorldObject.GetComponent<save_everything>().AllMapsTaken_15();

AddMap = true;

}


if (World == 16){

WorldObject.GetComponent<save_everything>().AllMapsTaken_16();

AddMap = true;

}


}


// Diamond completion uses the same once-only latch as the other three.
if (Diamond == 1 && AddDiamond == false){


if (World == 1){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_1();

AddDiamond = true;

}

if (World == 2){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_2();

AddDiamond = true;

}

if (World == 3){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_3();

AddDiamond = true;

}

if (World == 4){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_4();

AddDiamond = true;

}

if (World == 5){


WorldObject.GetComponent<save_everything>().AllDiamondsTaken_5();

AddDiamond = true;

}


if (World == 6){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_6();

AddDiamond = true;

}


if (World == 7){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_7();

AddDiamond = true;

}


if (World == 8){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_8();

AddDiamond = true;

}


if (World == 9){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_9();

AddDiamond = true;

}


if (World == 10){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_10();

AddDiamond = true;

}

if (World == 11){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_11();

AddDiamond = true;

}


if (World == 12){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_12();

AddDiamond = true;

}



if (World == 13){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_13();

AddDiamond = true;

}


if (World == 14){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_14();

AddDiamond = true;

}


if (World == 15){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_15();

AddDiamond = true;

}


if (World == 16){

WorldObject.GetComponent<save_everything>().AllDiamondsTaken_16();

AddDiamond = true;

}


}





// Each icon stays black until its set is complete, then turns white; for example, 7 chests leaves
// the chest icon black.
if (Chests < 10) Chest.color = Color.black; else Chest.color = Color.white;

if (Coins < 5) Coin.color = Color.black; else Coin.color = Color.white;

if (Map < 1) MapImage.color = Color.black; else MapImage.color = Color.white;

if (Diamond < 1) DiamondImage.color = Color.black; else DiamondImage.color = Color.white;




// Text is written before the clamp below, so an over-limit count such as 11 shows for one frame;
// no text is written for diamonds.
ChestValue.text = Chests + " /10";

CoinValue.text = Coins + " / 5";

MapValue.text = Map + " / 1";


 // Clamping last means the next frame's equality checks see the capped value.
 if (Chests > 10) Chests = 10;
 
 if (Coins > 5) Coins = 5;

 if (Map > 1) Map = 1;


 if (Diamond > 1) Diamond = 1;
}


/// <summary>
/// Only increments; the cap and the save report happen in the next Update.
/// </summary>
public void ChestTaken () {

Chests++;

}


public void CoinTaken () {

Coins++;

}

public void MapTaken () {

Map++;

}

public void DiamondTaken () {

Diamond++;

}

}
