/*
 * Checks the menu, world-select, level-select and settings scripts. The tests send the mouse
 * messages Unity would send, or call click methods directly, then advance Engine time. They read
 * back animations, played clips, UI enabled states, loaded levels, quality, screen settings and
 * PlayerPrefs. Static flags such as exit_game.QuitMenu are set at the start of the tests that
 * depend on them, because they outlive a test. Expected moments are bracketed by one run just
 * before and one just after.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 12: menus, world and level select, settings, credits.</summary>
public class MenuTests
{
	/// <summary>
	/// Goes through Host.Thing, so each script gets a collider, an AudioSource and an Animation
	/// alongside it.
	/// </summary>
	static T Add<T>(string name) where T : Component
	{
		return Host.Thing(name).AddComponent<T>();
	}

	[Fact]
	public void MenuCannonOpensFiresAndLoadsItsPage()
	{
		Host.Fresh();
		exit_game.QuitMenu = false;
		click_menu_cannons cannon = Add<click_menu_cannons>("cannon");
		cannon.Explosion = new GameObject("Explosion");
		ParticleSystem blast = cannon.Explosion.AddComponent<ParticleSystem>();
		cannon.Fire = Host.Clip("fire");
		// MenuPage 3.6 must load level 3.
		cannon.MenuPage = 3.6f;
		Engine.Step();
		cannon.Send("OnMouseDown");
		Assert.True(cannon.animation.IsPlaying("Open"));
		// After 1 s the blast must play and the Fire clip sound, with no level loaded yet. The
		// load must happen within the second second.
		Engine.Run(1);
		Assert.True(blast.isPlaying);
		Assert.True(Host.Played(cannon.gameObject, cannon.Fire));
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(1);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void MenuCannonIgnoresASecondClickAndClicksWhileTheQuitPromptIsOpen()
	{
		Host.Fresh();
		exit_game.QuitMenu = true;
		click_menu_cannons cannon = Add<click_menu_cannons>("cannon");
		cannon.Explosion = new GameObject("Explosion");
		cannon.Explosion.AddComponent<ParticleSystem>();
		cannon.Fire = Host.Clip("fire");
		Engine.Step();
		// While QuitMenu is true, the click must not open the cannon.
		cannon.Send("OnMouseDown");
		Assert.False(cannon.animation.IsPlaying("Open"));
		exit_game.QuitMenu = false;
		Engine.Step();
		// A second click 0.5 s into the sequence must be ignored, so Fire is counted once.
		cannon.Send("OnMouseDown");
		Engine.Run(0.5f);
		cannon.Send("OnMouseDown");
		Engine.Run(1.2f);
		Assert.Equal(1, cannon.audio.played.Count(c => c == cannon.Fire));
	}

	[Fact]
	public void QuitPromptShowsHidesAndQuits()
	{
		Host.Fresh();
		exit_game.QuitMenu = false;
		exit_game_no.NoExit = false;
		// The six UI parts of the quit prompt, which must start hidden.
		Behaviour[] prompt = { Host.Image("overboard"), Host.Image("button_yeah"), Host.Image("button_nope"), Host.Label("Text"), Host.Label("nope"), Host.Label("yeah") };
		exit_game exit = Add<exit_game>("exit");
		exit_game_no no = Add<exit_game_no>("no");
		exit_game_yes yes = Add<exit_game_yes>("yes");
		yes.Quit = Host.Clip("quit");
		Engine.Step();
		Assert.All(prompt, p => Assert.False(p.enabled));
		exit.Send("OnMouseDown");
		Engine.Step();
		Assert.All(prompt, p => Assert.True(p.enabled));
		no.OnClicked();
		Engine.Step();
		Assert.All(prompt, p => Assert.False(p.enabled));
		// The Quit clip plays at once, but the quit request must come between 0.9 and 1.1 s later.
		yes.OnClick();
		Assert.True(Host.Played(yes.gameObject, yes.Quit));
		Engine.Run(0.9f);
		Assert.False(Engine.QuitRequested);
		Engine.Run(0.2f);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void MenuMusicPlaysLoopedAndOutlivesALevelLoad()
	{
		Host.Fresh();
		menu_start_music.HasStarted = false;
		GameObject music = Host.Thing("music");
		// Starts inactive, so only the enabler can switch it on.
		music.SetActive(false);
		menu_start_music player = music.AddComponent<menu_start_music>();
		player.MenuMusic = Host.Clip("menu");
		Add<enable_menu_music>("enabler").MenuMusic = music;
		Engine.Run(0.1f);
		Assert.True(music.activeSelf);
		Assert.Equal(player.MenuMusic, music.audio.clip);
		Assert.True(music.audio.isPlaying);
		Assert.True(music.audio.loop);
		// The music object must stay active and playing across a level load.
		Application.LoadLevel(3);
		Engine.Run(0.1f);
		Assert.True(music.activeSelf);
		Assert.True(music.audio.isPlaying);
	}

	/// <summary>
	/// The rows mark the edges of four ranges, 8–14, 17–23, 26–32 and 35–42. Inside these the music
	/// object deactivates and HasStarted clears; just outside them it stays.
	/// </summary>
	[Theory]
	[InlineData(7, true)]
	[InlineData(8, false)]
	[InlineData(14, false)]
	[InlineData(15, true)]
	[InlineData(16, true)]
	[InlineData(17, false)]
	[InlineData(23, false)]
	[InlineData(24, true)]
	[InlineData(25, true)]
	[InlineData(26, false)]
	[InlineData(32, false)]
	[InlineData(33, true)]
	[InlineData(34, true)]
	[InlineData(35, false)]
	[InlineData(42, false)]
	[InlineData(43, true)]
	public void MenuMusicStopsInsideThePlayRanges(int level, bool keeps)
	{
		Host.Fresh();
		menu_start_music player = Add<menu_start_music>("music");
		Engine.Step();
		Application.LoadLevel(level);
		Engine.Run(0.1f);
		Assert.Equal(keeps, player.gameObject.activeSelf);
		Assert.Equal(keeps, menu_start_music.HasStarted);
	}

	[Fact]
	public void MenuPropsOpenOnHoverAndCloseOnlyAfterTheOpenEnded()
	{
		Host.Fresh();
		exit_game.QuitMenu = false;
		open_cannon cannon = Add<open_cannon>("cannon");
		open_chest chest = Add<open_chest>("chest");
		cannon.Open = chest.Open = Host.Clip("open");
		Engine.Step();
		foreach (MonoBehaviour prop in new MonoBehaviour[] { cannon, chest })
		{
			// Hovering must open the prop and play the shared Open clip. Leaving during the
			// opening must not close it.
			prop.Send("OnMouseOver");
			Assert.True(prop.animation.IsPlaying("Open"));
			Assert.True(Host.Played(prop.gameObject, cannon.Open));
			prop.Send("OnMouseExit");
			Assert.True(prop.animation.IsPlaying("Open"));
		}
		// After 0.5 s, leaving the chest must close it. Raising QuitMenu must close the cannon on
		// the next step without any mouse message.
		Engine.Run(0.5f);
		chest.Send("OnMouseExit");
		Assert.True(chest.animation.IsPlaying("Close"));
		exit_game.QuitMenu = true;
		Engine.Step();
		Assert.True(cannon.animation.IsPlaying("Close"));
	}

	[Fact]
	public void PirateOpensOnClickAndClosesTwoSecondsLater()
	{
		Host.Fresh();
		pirate_easteregg pirate = Add<pirate_easteregg>("pirate");
		pirate.Send("OnMouseDown");
		Assert.True(pirate.animation.IsPlaying("Open"));
		// The pirate must stay open through 1.9 s and be closing by 2.1 s.
		Engine.Run(1.9f);
		Assert.True(pirate.animation.IsPlaying("Open"));
		Engine.Run(0.2f);
		Assert.True(pirate.animation.IsPlaying("Close"));
	}

	[Theory]
	[InlineData(typeof(click_antarctic), "Antarctic", "Antarctic_on", "antarctic", 2)]
	[InlineData(typeof(click_caribbean), "Caribbean", "Caribbean_on", "caribbean", 1.5f)]
	[InlineData(typeof(click_egyptia), "Egyptia", "Egyptia_on", "egyptian", 2)]
	[InlineData(typeof(click_india), "Indian", "Indian_on", "indian", 2)]
	public void WorldSelectPreviewsAndLoadsTheWorld(System.Type type, string preview, string flag, string scene, float delay)
	{
		Host.Fresh();
		RawImage screen = Host.Image(preview);
		GameObject world = Host.Thing("world");
		MonoBehaviour click = Host.Add(world, type);
		type.GetField("Enter").SetValue(click, Host.Clip("enter"));
		// With the unlock flag false, hovering must not show the preview image.
		type.GetField(flag).SetValue(click, false);
		Engine.Step();
		Assert.False(screen.enabled);
		world.SendMessage("OnMouseOver");
		Assert.False(screen.enabled);
		type.GetField(flag).SetValue(click, true);
		world.SendMessage("OnMouseOver");
		Assert.True(screen.enabled);
		world.SendMessage("OnMouseExit");
		Assert.False(screen.enabled);
		// Click must play Enter once and load the scene between delay − 0.1 and delay + 0.1 s. A
		// second Click in between must play nothing more.
		world.SendMessage("Click");
		Assert.Single(world.audio.played);
		Engine.Run(delay - 0.1f);
		Assert.Equal("", Application.loadedLevelName);
		world.SendMessage("Click");
		Assert.Single(world.audio.played);
		Engine.Run(0.2f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	static click_level LevelButton(float number)
	{
		click_level button = Add<click_level>("button" + number);
		button.ButtonLevel = number;
		button.ButtonObject = Host.Image("image" + number).gameObject;
		button.LockedText = new GameObject("locked" + number);
		button.Text = new GameObject("text" + number);
		// Level is 20 + number, so button 3 loads level 23.
		button.Level = 20 + number;
		return button;
	}

	[Fact]
	public void LevelSelectOpensReachedLevelsOnly()
	{
		Host.Fresh();
		save_everything.WorldNumber = 3;
		click_level open = LevelButton(3), locked = LevelButton(4);
		click_small_buttons small = Add<click_small_buttons>("small");
		small.Locked = true;
		Engine.Step();
		Assert.Equal(Color.white, open.ButtonObject.GetComponent<RawImage>().color);
		Assert.True(open.Text.activeSelf);
		Assert.False(open.LockedText.activeSelf);
		// With WorldNumber 3, button 4 is beyond the world reached. It must be dimmed to 0.1 grey,
		// show its locked text and hide its normal text.
		Assert.Equal(new Color(0.1f, 0.1f, 0.1f, 1), locked.ButtonObject.GetComponent<RawImage>().color);
		Assert.True(locked.LockedText.activeSelf);
		Assert.False(locked.Text.activeSelf);
		// Neither the locked button nor a Locked small button may load anything within 1 s.
		locked.Click();
		small.Click();
		Engine.Run(1);
		Assert.Equal(0, Application.loadedLevel);
		open.Click();
		// The open button must load level 23 between 0.4 and 0.5 s after the click.
		Engine.Run(0.4f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.1f);
		Assert.Equal(23, Application.loadedLevel);
		// A fresh small button, not Locked, must load level 9 within 0.5 s.
		Add<click_small_buttons>("small").Click();
		Engine.Run(0.5f);
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void ContinueIsDimmedBelowLockButtonAndLoadsTheWorldReached()
	{
		Host.Fresh();
		save_everything.WorldNumber = 1;
		continue_game dim = Add<continue_game>("dim");
		dim.ButtonObject = Host.Image("dim_image").gameObject;
		dim.LockButton = 2;
		Engine.Step();
		// WorldNumber 1 is below LockButton 2, so the button is dimmed. With WorldNumber 5 it
		// stays white, and clicking loads level 17.
		Assert.Equal(new Color(0.1f, 0.1f, 0.1f, 1), dim.ButtonObject.GetComponent<RawImage>().color);
		save_everything.WorldNumber = 5;
		continue_game lit = Add<continue_game>("lit");
		lit.ButtonObject = Host.Image("lit_image").gameObject;
		lit.LockButton = 2;
		Engine.Step();
		Assert.Equal(Color.white, lit.ButtonObject.GetComponent<RawImage>().color);
		lit.OnClick();
		Engine.Step();
		Assert.Equal(17, Application.loadedLevel);
	}

	[Fact]
	public void NavigationLoadsEachScene()
	{
		Host.Fresh();
		Add<go_back_help>("help").Send("OnMouseDown");
		Engine.Step();
		Assert.Equal("help", Application.loadedLevelName);
		Add<go_back_levels>("levels").Send("OnMouseDown");
		Engine.Step();
		Assert.Equal("worlds_menu", Application.loadedLevelName);
		Add<go_back_menu>("menu").Send("OnMouseDown");
		Engine.Step();
		Assert.Equal("menu", Application.loadedLevelName);
		// Scene 6.8 must load level 6.
		Add<go_back_worlds>("worlds").Scene = 6.8f;
		GameObject.Find("worlds").SendMessage("OnMouseDown");
		Engine.Step();
		Assert.Equal(6, Application.loadedLevel);
		Add<click_help_ingame>("ingame").Send("OnMouseDown");
		// The in-game help must load help_more between 0.3 and 0.4 s after the click. "menu" is
		// still the name left by the previous load.
		Engine.Run(0.3f);
		Assert.Equal("menu", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("help_more", Application.loadedLevelName);
		Add<loading_screen>("loading");
		// The loading screen must hold level 6 for at least 3.9 s and move to level 9 by 4.1 s.
		Engine.Run(3.9f);
		Assert.Equal(6, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void VolumeGoesToSilenceAndBackToFull()
	{
		Host.Fresh();
		audio_levels down = Add<audio_levels>("down");
		audio_levels up = Add<audio_levels>("up");
		up.AudioPositive = true;
		// One click each way must go straight to 0 and to 1, with no intermediate steps.
		down.OnClick();
		Assert.Equal(0, AudioListener.volume);
		up.OnClick();
		Assert.Equal(1, AudioListener.volume);
	}

	[Theory]
	[InlineData(1, QualityLevel.Fastest, 640, 480)]
	[InlineData(2, QualityLevel.Fast, 800, 600)]
	[InlineData(3, QualityLevel.Simple, 1024, 768)]
	[InlineData(4, QualityLevel.Good, 1280, 720)]
	[InlineData(5, QualityLevel.Beautiful, 1680, 1050)]
	[InlineData(6, QualityLevel.Fantastic, 1920, 1080)]
	public void GraphicsAndResolutionSettingsApply(float setting, QualityLevel quality, int width, int height)
	{
		Host.Fresh();
		// Preset to a level the row does not expect, so the assertion proves the click changed it.
		QualitySettings.currentLevel = setting == 1 ? QualityLevel.Fantastic : QualityLevel.Fastest;
		graphics g = Add<graphics>("graphics");
		g.GraphicSettings = setting;
		g.OnClick();
		Assert.Equal(quality, QualitySettings.currentLevel);
		resolution r = Add<resolution>("resolution");
		r.WindowSettings = setting;
		r.OnClick();
		// Row 4 expects 1280×720, which is Screen's initial size, so that row alone does not show
		// a change. Every row expects windowed mode.
		Assert.Equal(width, Screen.width);
		Assert.Equal(height, Screen.height);
		Assert.False(Screen.fullScreen);
	}

	[Fact]
	public void WindowSettingSwitchesFullScreenOffAndOn()
	{
		Host.Fresh();
		window_settings windowed = Add<window_settings>("windowed");
		// Window true switches to windowed mode, and a default window_settings switches back to
		// full screen.
		windowed.Window = true;
		windowed.OnClick();
		Assert.False(Screen.fullScreen);
		Add<window_settings>("full").OnClick();
		Assert.True(Screen.fullScreen);
	}

	[Theory]
	[InlineData(typeof(icons_caribbean_menu), 1)]
	[InlineData(typeof(icons_indian_menu), 9)]
	[InlineData(typeof(icons_egyptian_menu), 13)]
	public void WorldMenuIconsLightForSavedCollectables(System.Type type, int firstWorld)
	{
		Host.Fresh();
		string[] families = { "Chest", "Coin", "Map", "Diamond" };
		string[] keys = { "ChestsStored_", "CoinsStored_", "MapsStored_", "DiamondsStored_" };
		for (int f = 0; f < 4; f++)
			for (int w = 1; w <= 4; w++)
			{
				Host.Image(families[f] + "_world" + w).color = Color.black;
				// Keys are offset by firstWorld, and values alternate. For example, with
				// firstWorld 9, ChestsStored_9 gets (0+1)%2 = 1, so Chest_world1 must turn white.
				PlayerPrefs.SetInt(keys[f] + (firstWorld + w - 1), (f + w) % 2);
			}
		Host.Add(new GameObject("icons"), type);
		Engine.Step();
		for (int f = 0; f < 4; f++)
			for (int w = 1; w <= 4; w++)
				Assert.Equal((f + w) % 2 == 1 ? Color.white : Color.black, GameObject.Find(families[f] + "_world" + w).GetComponent<RawImage>().color);
	}

	[Fact]
	public void FinalChestOpensOnlyWithEveryDiamond()
	{
		Host.Fresh();
		exit_game.QuitMenu = false;
		save_everything.WorldNumber = 16;
		// Every diamond except world 7's, so hovering must not open the chest and clicking must
		// load nothing.
		for (int w = 1; w <= 16; w++) PlayerPrefs.SetInt("DiamondsStored_" + w, w == 7 ? 0 : 1);
		open_final_chest chest = Add<open_final_chest>("chest");
		chest.MenuPage = 2;
		Engine.Run(0.1f);
		chest.Send("OnMouseOver");
		chest.Send("OnMouseDown");
		Engine.Step();
		Assert.False(chest.animation.IsPlaying("Open"));
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetInt("DiamondsStored_7", 1);
		// After the missing diamond is saved and 0.1 s have passed, hover must open the chest and
		// a click must load MenuPage 2.
		Engine.Run(0.1f);
		chest.Send("OnMouseOver");
		Assert.True(chest.animation.IsPlaying("Open"));
		chest.Send("OnMouseDown");
		Engine.Step();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void CreditsRollUpAndSwitchOffAboveTheScreen()
	{
		Host.Fresh();
		credits_roll credits = Add<credits_roll>("credits");
		credits.creditscroll = 100;
		Engine.Run(1);
		// creditscroll 100 must give y ≈ 100 after 1 s.
		Assert.Equal(100, credits.transform.position.y, 1);
		// With a 720 height, this run ends at 7.1 s (y ≈ 710), still active. The next 0.2 s passes
		// 7.2 s, and the credits must switch off.
		Engine.Run(Screen.height / 100f - 1.1f);
		Assert.True(credits.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.False(credits.gameObject.activeSelf);
	}
}
