/*
 * Tests for saved progress, collectables, finishing a level, the pause map and lives, built from
 * scene objects made by hand. Each test drives a simulated clock through Engine, then checks
 * component fields, static flags, UI text and colours, PlayerPrefs and the loaded level. Small
 * helpers build the objects a test needs and read back what is visible. Every test starts with
 * Host.Fresh. Some tests also clear static flags such as EnteredGoal and ContinueDown by hand,
 * since static fields outlive one test. The two persistence tests keep the path Host.Fresh returns
 * and set PLAYERPREFS_FILE to it after Engine.Reset, so a new save_everything reads what the
 * earlier one stored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 13 to 19: saved progress, collectables, finishing a level, pause map, lives.</summary>
public class ProgressTests
{
	/// <summary>
	/// Returns a new save_everything on its own object. Tests call it again after Engine.Reset to
	/// get a second instance that has to load the values the first one stored.
	/// </summary>
	static save_everything SaveObject()
	{
		return new GameObject("load_bonuses_weapons_progress").AddComponent<save_everything>();
	}

	[Fact]
	public void ProgressIsSavedOnQuitAndReadBackByTheNextRun()
	{
		// The path is kept so that the second run can point PLAYERPREFS_FILE back at the same
		// store.
		string file = Host.Fresh();
		save_everything save = SaveObject();
		// A fresh store starts at world 1, and AddWorld should raise it to 2.
		Assert.Equal(1, save.Worlds);
		save.AddWorld();
		// Marks chest group 3, coin group 16, map group 1 and diamond group 9. Chests_4 is checked
		// at the end to show that only the marked index is set.
		save.AllChestsTaken_3();
		save.AllCoinsTaken_16();
		save.AllMapsTaken_1();
		save.AllDiamondsTaken_9();
		Engine.Step();
		Assert.Equal(2, save_everything.WorldNumber);
		// Loads another level and steps, to check that the save object survives the scene change.
		// Assert.True on a GameObject uses Unity's implicit bool conversion, which is false for a
		// destroyed object.
		Application.LoadLevel(4);
		Engine.Step();
		Assert.True(save.gameObject);
		// Quit followed by Reset ends the run, and the environment variable joins the next run to
		// the saved file.
		Application.Quit();
		Engine.Reset();
		System.Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		save = SaveObject();
		Assert.Equal(2, save.Worlds);
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { save.Chests_3, save.Coins_16, save.Maps_1, save.Diamonds_9, save.Chests_4 });
	}

	/// <summary>
	/// Adds a collectable of type T and writes counter into the first public field that reflection
	/// returns. Each take_* type must therefore list its counter reference first among its public
	/// fields.
	/// </summary>
	static GameObject Pickup<T>(string name, GameObject counter) where T : MonoBehaviour
	{
		GameObject pickup = Host.Thing(name);
		T take = pickup.AddComponent<T>();
		typeof(T).GetFields()[0].SetValue(take, counter);
		return pickup;
	}

	[Fact]
	public void CollectablesAreCountedOnceShownAndReportedForTheWorld()
	{
		Host.Fresh();
		// The labels and icons are created under the names the counting code looks up. All four
		// icons must start black and turn white once every collectable is taken.
		Text chests = Host.Label("Treasures"), coins = Host.Label("Coin_aztec_count"), maps = Host.Label("Map");
		RawImage[] icons = { Host.Image("Chest_collectables_menu"), Host.Image("Coin_collectables_menu"), Host.Image("Map_collectables_menu"), Host.Image("Diamond_collectables_menu") };
		save_everything save = SaveObject();
		GameObject counter = new GameObject("bonuses");
		// World 3 sends the counts to the _3 properties and to the DiamondsStored_3 key.
		counter.AddComponent<bonuses>().World = 3;
		List<GameObject> pickups = new List<GameObject>();
		// Index layout: 0–9 are chests, 10–14 are coins, 15 is the map and 16 is the diamond.
		// GetRange(1, 16) later covers indices 1 through 16, every pickup not yet taken.
		for (int i = 0; i < 10; i++) pickups.Add(Pickup<take_chest>("chest", counter));
		for (int i = 0; i < 5; i++) pickups.Add(Pickup<take_coin>("coin", counter));
		pickups.Add(Pickup<take_map>("map", counter));
		pickups.Add(Pickup<take_diamond>("diamond", counter));
		Engine.Step();
		// The total is padded to two characters, which gives "0 /10" for chests and "0 / 5" for
		// coins.
		Assert.Equal("0 /10", chests.text);
		Assert.All(icons, i => Assert.Equal(Color.black, i.color));
		// Touching the same chest twice counts once, and a touch tagged Enemy on the first coin
		// counts nothing.
		Host.Touch(pickups[0], "Player");
		Host.Touch(pickups[0], "Player");
		Host.Touch(pickups[10], "Enemy");
		Engine.Step();
		Assert.Equal("1 /10", chests.text);
		Assert.Equal("0 / 5", coins.text);
		// The taken chest plays Take and stays active past 0.3 s, then is switched off by 0.4 s.
		Assert.True(pickups[0].animation.IsPlaying("Take"));
		Engine.Run(0.3f);
		Assert.True(pickups[0].activeSelf);
		Engine.Run(0.1f);
		Assert.False(pickups[0].activeSelf);
		foreach (GameObject p in pickups.GetRange(1, 16)) Host.Touch(p, "Player");
		Engine.Run(0.1f);
		Assert.Equal(new[] { "10 /10", "5 / 5", "1 / 1" }, new[] { chests.text, coins.text, maps.text });
		Assert.All(icons, i => Assert.Equal(Color.white, i.color));
		// Chests_2 stays 0, so only the counter's own world is written.
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { save.Chests_3, save.Coins_3, save.Maps_3, save.Diamonds_3, save.Chests_2 });
		Assert.Equal(1, PlayerPrefs.GetInt("DiamondsStored_3"));
	}

	/// <summary>
	/// Builds the level-end widgets with the four icons disabled, so PanelShown can tell whether
	/// the finishing code turned them on.
	/// </summary>
	static void FinishPanel()
	{
		new GameObject("nextlevel").AddComponent<Button>();
		Host.Label("nextlevel_text");
		foreach (string icon in new[] { "Chest", "Coin", "Map", "Diamond" }) Host.Image(icon + "_collectables_menu").enabled = false;
	}

	/// <summary>
	/// True only when the next-level button, its text and the chest and diamond icons are all
	/// enabled. The coin and map icons are not checked.
	/// </summary>
	static bool PanelShown()
	{
		return GameObject.Find("nextlevel").GetComponent<Button>().enabled && GameObject.Find("nextlevel_text").GetComponent<Text>().enabled
			&& GameObject.Find("Chest_collectables_menu").GetComponent<RawImage>().enabled && GameObject.Find("Diamond_collectables_menu").GetComponent<RawImage>().enabled;
	}

	/// <summary>
	/// The loop sends inside + 1 Boats enters and then one exit, leaving inside counted. So 37
	/// boats pass the "more than 36" rule and 36 do not.
	/// </summary>
	[Theory]
	[InlineData(37, true)]
	[InlineData(36, false)]
	public void FlagIsTakenAndTheLevelFinishedWithMoreThan36ObjectsInside(int inside, bool finishes)
	{
		Host.Fresh();
		FinishPanel();
		GameObject area = new GameObject("finish_area");
		area.AddComponent<detect_finished_flag>();
		GameObject pole = Host.Thing("pole");
		take_flag_level1 take = pole.AddComponent<take_flag_level1>();
		take.Flag = Host.Thing("flag");
		take.texture = new Texture();
		// The banner is found by the name Flag002, and its texture should become take.texture
		// during the sequence.
		Renderer banner = new GameObject("Flag002").AddComponent<Renderer>();
		GameObject goal = new GameObject("goal");
		goal.AddComponent<finish_level1>();
		Engine.Step();
		Assert.False(PanelShown());
		for (int i = 0; i <= inside; i++) Host.Touch(area, "Boats");
		Host.Touch(area, "Boats", "OnTriggerExit");
		Engine.Step();
		// The pole is taken before the goal is entered. Down plays at once, Up with the new
		// texture after 1 s, and Idle with the panel after 2 s.
		Host.Touch(pole, "Player");
		Host.Touch(goal, "Player");
		Assert.Equal(finishes, take.Flag.animation.IsPlaying("Down"));
		Engine.Run(1);
		Assert.Equal(finishes, banner.material.mainTexture == take.texture);
		Assert.Equal(finishes, take.Flag.animation.IsPlaying("Up"));
		Engine.Run(1);
		Assert.Equal(finishes, take.Flag.animation.IsPlaying("Idle"));
		Assert.Equal(finishes, PanelShown());
		Assert.Equal(finishes, finish_level1.EnteredGoal);
		// Time stops between 0.4 s and 0.5 s after the panel, and only when the level finishes.
		Engine.Run(0.4f);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.1f);
		Assert.Equal(finishes ? 0 : 1, Time.timeScale);
	}

	/// <summary>
	/// The portal has no flag sequence: one Player touch shows the panel and sets EnteredGoal, and
	/// time then stops after the same 0.4–0.5 s delay.
	/// </summary>
	[Fact]
	public void PortalShowsThePanelAtOnceAndFreezesTime()
	{
		Host.Fresh();
		FinishPanel();
		GameObject portal = new GameObject("portal");
		portal.AddComponent<finish_level_portal>();
		Engine.Step();
		Host.Touch(portal, "Player");
		Assert.True(PanelShown());
		Assert.True(finish_level_portal.EnteredGoal);
		Engine.Run(0.4f);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.1f);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void NextLevelAddsAWorldOnlyFromTheWorldReachedAndResetsTheFinish()
	{
		Host.Fresh();
		save_everything save = SaveObject();
		// With Worlds at 3, the world-2 button leaves it unchanged, while the world-3 button
		// raises it to 4.
		save.Worlds = 3;
		Engine.Step();
		new GameObject("portal").AddComponent<finish_level_portal>();
		FinishPanel();
		click_next_level replay = new GameObject("replay").AddComponent<click_next_level>();
		replay.ThisWorld = 2;
		click_next_level next = new GameObject("next").AddComponent<click_next_level>();
		next.ThisWorld = 3;
		// Level 12.7 loads level 12, so the fractional part is dropped.
		next.Level = 12.7f;
		Engine.Step();
		// The finished state is set by hand to check that NextLevel clears it: timeScale returns
		// to 1 at once, and EnteredGoal is false after the next step.
		finish_level_portal.EnteredGoal = true;
		Time.timeScale = 0;
		replay.NextLevel();
		Assert.Equal(3, save.Worlds);
		next.NextLevel();
		Assert.Equal(4, save.Worlds);
		Assert.Equal(1, Time.timeScale);
		Engine.Step();
		Assert.False(finish_level_portal.EnteredGoal);
		Assert.Equal(12, Application.loadedLevel);
	}

	[Fact]
	public void ExitGoesToTheMenuWithTimeRunning()
	{
		Host.Fresh();
		FinishPanel();
		GameObject portal = new GameObject("portal");
		portal.AddComponent<finish_level_portal>();
		GameObject flag = new GameObject("flag");
		flag.AddComponent<finish_level1>();
		Engine.Step();
		// Both finish flags start set. Each exit button clears only the flag of the finish object
		// it is given, restores timeScale to 1 and loads "menu".
		finish_level_portal.EnteredGoal = finish_level1.EnteredGoal = true;
		Time.timeScale = 0;
		click_exit_level1 exit1 = new GameObject("exit1").AddComponent<click_exit_level1>();
		exit1.FinishLevel = flag;
		exit1.Exit();
		Assert.False(finish_level1.EnteredGoal);
		Assert.True(finish_level_portal.EnteredGoal);
		Assert.Equal(1, Time.timeScale);
		Time.timeScale = 0;
		click_exit exit = new GameObject("exit").AddComponent<click_exit>();
		exit.FinishLevel = portal;
		exit.Exit();
		Assert.False(finish_level_portal.EnteredGoal);
		Assert.Equal(1, Time.timeScale);
		Engine.Step();
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ContinueRaisesItsFlagForAFifthOfASecondSaveWritesTheProgressAndButtonsLightOnHover()
	{
		string file = Host.Fresh();
		click_continue resume = new GameObject("continue").AddComponent<click_continue>();
		// UnPause raises ContinueDown at once, and it is false again by 0.2 s.
		resume.UnPause();
		Assert.True(click_continue.ContinueDown);
		Engine.Run(0.2f);
		Assert.False(click_continue.ContinueDown);
		// buttons and texts are parallel arrays. Both exit buttons share exit_text, so the HashSet
		// creates that label only once.
		Component[] buttons = { resume, Host.Thing("next").AddComponent<click_next_level>(), Host.Thing("exit").AddComponent<click_exit>(),
			Host.Thing("exit1").AddComponent<click_exit_level1>(), Host.Thing("save").AddComponent<click_save>() };
		string[] texts = { "continue_text", "nextlevel_text", "exit_text", "exit_text", "save_text" };
		foreach (string t in new HashSet<string>(texts)) Host.Label(t);
		for (int i = 0; i < buttons.Length; i++)
		{
			Text text = GameObject.Find(texts[i]).GetComponent<Text>();
			buttons[i].Send("OnMouseOver");
			Assert.Equal(Color.yellow, text.color);
			buttons[i].Send("OnMouseExit");
			// Leaving the button returns the text to the colour (0.24, 0.10, 0.10).
			Assert.Equal(new Color(0.24f, 0.10f, 0.10f), text.color);
		}
		// The world added here is written by Save and must read back as 2 after the reset.
		SaveObject().AddWorld();
		Engine.Step();
		((click_save)buttons[4]).Save();
		Engine.Reset();
		System.Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		Assert.Equal(2, SaveObject().Worlds);
	}

	/// <summary>
	/// Loads the level by name first, then builds the next and back widget sets and a map object
	/// with a Renderer and load_map_menu.
	/// </summary>
	static load_map_menu PauseMap(string level)
	{
		Application.LoadLevel(level);
		Engine.Step();
		new GameObject("shortmenu_map_button_next").AddComponent<Button>();
		Host.Label("shortmenu_map_next_text");
		Host.Image("exit_next_arrow");
		new GameObject("menu_map_button_back").AddComponent<Button>();
		Host.Label("shortmenu_map_back_text");
		foreach (string arrow in new[] { "one", "two", "three" }) Host.Image("exit_back_arrow_" + arrow);
		GameObject map = new GameObject("map");
		map.AddComponent<Renderer>();
		load_map_menu menu = map.AddComponent<load_map_menu>();
		menu.MakeTexture = true;
		return menu;
	}

	/// <summary>
	/// Reads enabled on the first Behaviour of the named object. For these objects that is the
	/// Button, Text or RawImage the builders added.
	/// </summary>
	static bool Shown(string name)
	{
		return ((Behaviour)GameObject.Find(name).GetComponent(typeof(Behaviour))).enabled;
	}

	/// <summary>
	/// Each row names a level and two widgets expected to appear on pause in that level.
	/// </summary>
	[Theory]
	[InlineData("sailing_1", "shortmenu_map_button_next", "exit_next_arrow")]
	[InlineData("Egypt_1", "shortmenu_map_next_text", "shortmenu_map_button_next")]
	[InlineData("caribbean_2", "menu_map_button_back", "exit_back_arrow_three")]
	public void PauseShowsTheLevelsMapButtonsAndContinueHidesThem(string level, string first, string second)
	{
		Host.Fresh();
		// Clears the statics that otherwise keep the map hidden or treat the level as finished.
		finish_level1.EnteredGoal = finish_level_portal.EnteredGoal = click_continue.ContinueDown = false;
		PauseMap(level);
		Engine.Run(0.2f);
		Assert.False(Shown(first));
		Assert.False(Shown(second));
		// After Pause the widgets stay hidden at 0.14 s and are shown by 0.18 s.
		Engine.Press("Pause");
		Engine.Run(0.14f);
		Assert.False(Shown(first));
		Engine.Run(0.04f);
		Assert.True(Shown(first));
		Assert.True(Shown(second));
		new GameObject("continue").AddComponent<click_continue>().UnPause();
		Engine.Run(0.2f);
		Assert.False(Shown(first));
		Assert.False(Shown(second));
	}

	/// <summary>
	/// Steps the clock in 5 ms ticks and records each texture name the map shows, dropping repeats
	/// of the previous name. The result is the sequence of distinct frames.
	/// </summary>
	static List<string> Film(load_map_menu menu, float seconds)
	{
		List<string> shown = new List<string>();
		for (float t = 0; t < seconds; t += 0.005f)
		{
			Engine.Step(0.005f);
			string name = menu.renderer.material.mainTexture ? menu.renderer.material.mainTexture.name : null;
			if (name != null && (shown.Count == 0 || shown[shown.Count - 1] != name)) shown.Add(name);
		}
		return shown;
	}

	[Fact]
	public void PauseMapFilmPlaysPicturesOneToEightAtTwentyFourASecondAndAgainWhenFinished()
	{
		Host.Fresh();
		finish_level1.EnteredGoal = finish_level_portal.EnteredGoal = click_continue.ContinueDown = false;
		load_map_menu menu = PauseMap("sailing_1");
		Engine.Run(0.2f);
		Assert.Null(menu.renderer.material.mainTexture);
		Engine.Press("Pause");
		// 7/24 s at 24 frames a second covers map_1 to map_7. The next half second reaches map_8
		// and holds there, with counter at 8.
		List<string> film = Film(menu, 7 / 24f);
		Assert.Equal(new[] { "map_1", "map_2", "map_3", "map_4", "map_5", "map_6", "map_7" }, film.ToArray());
		film = Film(menu, 0.5f);
		Assert.Equal(new[] { "map_7", "map_8" }, film.ToArray());
		Assert.Equal(8, menu.counter);
		// Continue sets counter back to 0.
		new GameObject("continue").AddComponent<click_continue>().UnPause();
		Engine.Run(0.3f);
		Assert.Equal(0, menu.counter);
		// With EnteredGoal set, the film starts on the held map_8 and replays map_1 to map_8
		// within one second.
		finish_level_portal.EnteredGoal = true;
		film = Film(menu, 1);
		Assert.Equal(new[] { "map_8", "map_1", "map_2", "map_3", "map_4", "map_5", "map_6", "map_7", "map_8" }, film.ToArray());
	}

	[Fact]
	public void SinkingCostsALifeAndRestartsOrEndsTheGame()
	{
		Host.Fresh();
		Text lives = Host.Label("lives");
		// Two lives show "x2". Setting ifSank to 1 plays the sink clip and drops to "x1". Restart
		// 11.5 loads level 11 between 3.9 s and 4.1 s later.
		gameover.Lives = 2;
		Player_damage.ifSank = 0;
		gameover over = Host.Thing("gameover").AddComponent<gameover>();
		over.aSound = Host.Clip("sink");
		over.Restart = 11.5f;
		Engine.Step();
		Assert.Equal("x2", lives.text);
		Player_damage.ifSank = 1;
		Engine.Step();
		Assert.True(Host.Played(over.gameObject, over.aSound));
		Assert.Equal("x1", lives.text);
		Engine.Run(3.9f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(11, Application.loadedLevel);
		// After each load, a new label and gameover object are built while ifSank is still 1. The
		// second loads its Restart level, and the third goes to gameover_screen instead.
		Host.Label("lives");
		Host.Thing("gameover").AddComponent<gameover>().Restart = 12;
		Engine.Run(4.1f);
		Assert.Equal(12, Application.loadedLevel);
		Assert.Equal("", Application.loadedLevelName);
		Host.Label("lives");
		Host.Thing("gameover").AddComponent<gameover>();
		Engine.Run(4.1f);
		Assert.Equal("gameover_screen", Application.loadedLevelName);
	}

	[Fact]
	public void ExtraLifePickupAddsALifeUpToTwo()
	{
		Host.Fresh();
		Text lives = Host.Label("lives");
		// Lives start at 0. Each pickup, touched twice, adds one life at most: "x1", then "x2",
		// then "x2" again because two is the cap. The first pickup is off by 0.4 s.
		gameover.Lives = 0;
		Player_damage.ifSank = 0;
		GameObject over = Host.Thing("gameover");
		over.AddComponent<gameover>();
		add_lives first = null;
		foreach (string shown in new[] { "x1", "x2", "x2" })
		{
			add_lives pickup = Host.Thing("life").AddComponent<add_lives>();
			first = first ?? pickup;
			pickup.GameOver = over;
			Host.Touch(pickup.gameObject, "Player");
			Host.Touch(pickup.gameObject, "Player");
			Engine.Step();
			Assert.Equal(shown, lives.text);
		}
		Engine.Run(0.4f);
		Assert.False(first.gameObject.activeSelf);
	}
}
