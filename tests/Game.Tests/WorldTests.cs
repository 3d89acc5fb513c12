/*
 * Checks level objects: flags and the doors they gate, door triggers, random boxes, projectile
 * clean-up, sink sounds, music playlists and small visual effects. Each test calls Host.Fresh,
 * builds the few objects involved, sends touches through Host.Touch, and advances time with
 * Engine.Step and Engine.Run before asserting on animations, played sounds, active flags and
 * static fields. Many of the checked fields are static and shared across components, so tests set
 * the ones they depend on first.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 36 to 41: flags and doors, random boxes, projectiles, sink sounds, music, effects.</summary>
public class WorldTests
{
	/// <summary>
	/// Creates a right and a left door and assigns them to the opener's Door_right and Door_left
	/// fields by reflection, so any door script with those public fields can be tested.
	/// </summary>
	static GameObject[] Doors(MonoBehaviour opener)
	{
		GameObject[] doors = { Host.Thing("door_right"), Host.Thing("door_left") };
		opener.GetType().GetField("Door_right").SetValue(opener, doors[0]);
		opener.GetType().GetField("Door_left").SetValue(opener, doors[1]);
		return doors;
	}

	static bool Playing(GameObject[] doors, string clip)
	{
		// True only when every given door is playing the clip.
		return doors.All(d => d.animation.IsPlaying(clip));
	}

	[Fact]
	public void FlagIsTakenWithBothTowersDownAndThenTheDockDoorsOpen()
	{
		Host.Fresh();
		// With the left tower still enabled, neither the flag pole nor the dock reacts to the
		// player.
		take_flag.OpenDoors = true;
		towers_damage_left.EnabledLeft = true;
		towers_damage_right.EnabledRight = false;
		Renderer banner = new GameObject("Flag002").AddComponent<Renderer>();
		GameObject pole = Host.Thing("pole");
		take_flag take = pole.AddComponent<take_flag>();
		take.Flag = Host.Thing("flag");
		take.texture = new Texture();
		open_dock_doors dock = Host.Thing("dock").AddComponent<open_dock_doors>();
		GameObject[] doors = Doors(dock);
		Engine.Step();
		Host.Touch(pole, "Player");
		Host.Touch(dock.gameObject, "Player");
		Assert.False(take.Flag.animation.IsPlaying("Down"));
		Assert.False(Playing(doors, "Open"));
		// Once both towers are disabled, an Enemy touch is still ignored, but a Player touch
		// lowers the flag.
		towers_damage_left.EnabledLeft = false;
		Engine.Step();
		Host.Touch(pole, "Enemy");
		Assert.False(take.Flag.animation.IsPlaying("Down"));
		Host.Touch(pole, "Player");
		Assert.True(take.Flag.animation.IsPlaying("Down"));
		// The banner named Flag002 gets the new texture between 0.9 and 1.0 s, at the same time as
		// the Up animation and FlagTaken. Idle follows about 1 s later.
		Engine.Run(0.9f);
		Assert.Null(banner.material.mainTexture);
		Engine.Run(0.1f);
		Assert.Same(take.texture, banner.material.mainTexture);
		Assert.True(take.Flag.animation.IsPlaying("Up"));
		Assert.True(take_flag.FlagTaken);
		Engine.Run(1);
		Assert.True(take.Flag.animation.IsPlaying("Idle"));
		// With the flag taken, the dock doors open on the player's touch, and the second touch
		// adds no second sound.
		Host.Touch(dock.gameObject, "Player");
		Host.Touch(dock.gameObject, "Player");
		Assert.True(Playing(doors, "Open"));
		Assert.Single(dock.audio.played);
	}

	[Fact]
	public void SecondFlagRevealsItsPickups()
	{
		Host.Fresh();
		// Both towers of the second pair are disabled, so the first Player touch takes the flag.
		towers_damage_left_1.EnabledLeft = towers_damage_right_1.EnabledRight = false;
		Renderer banner = new GameObject("Flag002_1").AddComponent<Renderer>();
		take_flag_1 take = Host.Thing("pole").AddComponent<take_flag_1>();
		take.Flag = Host.Thing("flag");
		take.texture = new Texture();
		GameObject[] pickups = { take.Lives = new GameObject("lives"), take.Health = new GameObject("health"), take.Ammo = new GameObject("ammo") };
		Engine.Step();
		// The lives, health and ammo pickups start hidden and are shown within 1 s of taking the
		// flag, together with the banner texture.
		Assert.All(pickups, p => Assert.False(p.activeSelf));
		Host.Touch(take.gameObject, "Player");
		Engine.Run(1);
		Assert.Same(take.texture, banner.material.mainTexture);
		Assert.All(pickups, p => Assert.True(p.activeSelf));
	}

	[Theory]
	[InlineData(typeof(detect_player), "isPlayerHere")]
	[InlineData(typeof(detect_player_fire), "isPlayerHere")]
	[InlineData(typeof(detect_player_in_dock_1), "isPlayerDock1")]
	[InlineData(typeof(detect_player_in_dock_2), "isPlayerDock")]
	public void DetectorsFollowThePlayerInAndOut(Type type, string flag)
	{
		Host.Fresh();
		GameObject zone = new GameObject("zone");
		Host.Add(zone, type);
		Func<bool> here = () => (bool)type.GetField(flag).GetValue(null);
		// The flag is static and keeps its value between tests, so it is cleared before Start
		// runs.
		type.GetField(flag).SetValue(null, false);
		Engine.Step();
		// Boats entering or leaving never change the flag. Only a Player enter sets it and only a
		// Player exit clears it.
		Host.Touch(zone, "Boats");
		Assert.False(here());
		Host.Touch(zone, "Player");
		Assert.True(here());
		Host.Touch(zone, "Boats", "OnTriggerExit");
		Assert.True(here());
		Host.Touch(zone, "Player", "OnTriggerExit");
		Assert.False(here());
	}

	[Fact]
	public void SpawnDoorsOpenForThePlayerOrARocketAndCloseBehindThePlayerOnce()
	{
		Host.Fresh();
		open_spawn_doors opener = Host.Thing("opener").AddComponent<open_spawn_doors>();
		GameObject[] doors = Doors(opener);
		close_spawn_doors closer = Host.Thing("closer").AddComponent<close_spawn_doors>();
		closer.Door_right = doors[0];
		closer.Door_left = doors[1];
		// Boats open and close nothing. A Rocket at the opener opens both doors, and the player at
		// the closer closes them.
		Host.Touch(opener.gameObject, "Boats");
		Host.Touch(closer.gameObject, "Boats");
		Assert.False(Playing(doors, "Open") || Playing(doors, "Close"));
		Host.Touch(opener.gameObject, "Rocket");
		Assert.True(Playing(doors, "Open"));
		Host.Touch(closer.gameObject, "Player");
		Assert.True(Playing(doors, "Close"));
		// Touching both triggers a second time changes nothing, since each script plays its sound
		// only once.
		Host.Touch(opener.gameObject, "Player");
		Host.Touch(closer.gameObject, "Player");
		Assert.True(Playing(doors, "Close"));
		Assert.Single(opener.audio.played);
		Assert.Single(closer.audio.played);
		// A new opener still opens its own doors for the player.
		open_spawn_doors second = Host.Thing("second").AddComponent<open_spawn_doors>();
		Doors(second);
		Host.Touch(second.gameObject, "Player");
		Assert.True(Playing(new[] { second.Door_left, second.Door_right }, "Open"));
	}

	[Fact]
	public void BuoyLampTurnsGreenAndOpensItsDoorsOnce()
	{
		Host.Fresh();
		GameObject buoy = Host.Thing("buoy");
		// The lamp is the first material of the hull part Cylinder002. Start turns it red.
		Material lamp = Host.Hull(buoy, "Cylinder002")[0];
		bouy_lamp_doors lampDoors = buoy.AddComponent<bouy_lamp_doors>();
		GameObject[] doors = Doors(lampDoors);
		Engine.Step();
		Assert.Equal(Color.red, lamp.color);
		Host.Touch(buoy, "Boats");
		Assert.Equal(Color.red, lamp.color);
		// Only a cannonball turns the lamp green and opens the doors. After the doors are stopped,
		// a second cannonball does not reopen them, though two sounds are heard over the three
		// touches.
		Host.Touch(buoy, "Cannonball");
		Assert.Equal(Color.green, lamp.color);
		Assert.True(Playing(doors, "Open"));
		doors[0].animation.Stop();
		Host.Touch(buoy, "Cannonball");
		Assert.False(doors[0].animation.IsPlaying("Open"));
		Assert.Equal(2, buoy.audio.played.Count);
	}

	[Fact]
	public void BullseyesCountTheirFirstHitAndOpenTheDoorsForAWhile()
	{
		Host.Fresh();
		GameObject[] targets = Enumerable.Range(0, 3).Select(i =>
		{
			GameObject t = Host.Thing("target" + i);
			// Each target has five red materials. A hit turns all but the first one green.
			t.AddComponent<Renderer>().materials = Enumerable.Range(0, 5).Select(_ => new Material { color = Color.red }).ToArray();
			t.AddComponent<target_bullseye_door>();
			return t;
		}).ToArray();
		target_open_doors opener = Host.Thing("opener").AddComponent<target_open_doors>();
		opener.number = 3;
		opener.Timer = 2;
		GameObject[] doors = { opener.DoorLeft = Host.Thing("left"), opener.DoorRight = Host.Thing("right") };
		Engine.Step();
		// The second hit on the same target and the Boats touch are not counted, so two targets
		// give TargetShot 2, short of the required 3.
		Host.Touch(targets[0], "Cannonball");
		Host.Touch(targets[0], "Cannonball");
		Host.Touch(targets[1], "Boats");
		Host.Touch(targets[1], "Cannonball");
		Engine.Step();
		Assert.Equal(2, target_bullseye_door.TargetShot);
		Assert.Equal(Color.red, targets[0].renderer.materials[0].color);
		Assert.All(targets[0].renderer.materials.Skip(1), m => Assert.Equal(Color.green, m.color));
		Assert.False(Playing(doors, "Open"));
		// The third target opens both doors. With Timer 2 they stay open past 1.9 s and close by
		// 2.1 s, with one sound for opening and one for closing.
		Host.Touch(targets[2], "Cannonball");
		Engine.Step();
		Assert.True(Playing(doors, "Open"));
		Engine.Run(1.9f);
		Assert.True(Playing(doors, "Open"));
		Engine.Run(0.2f);
		Assert.True(Playing(doors, "Close"));
		Assert.Equal(2, opener.audio.played.Count);
	}

	[Fact]
	public void RocketOpensTheBalloonOnce()
	{
		Host.Fresh();
		play_balloon balloon = Host.Thing("balloon").AddComponent<play_balloon>();
		// A cannonball does not open the balloon. Two rockets open it once, with one sound.
		Host.Touch(balloon.gameObject, "Cannonball");
		Assert.False(balloon.animation.IsPlaying("Open"));
		Host.Touch(balloon.gameObject, "Rocket");
		Host.Touch(balloon.gameObject, "Rocket");
		Assert.True(balloon.animation.IsPlaying("Open"));
		Assert.Single(balloon.audio.played);
	}

	[Fact]
	public void RandomBoxesShowInTurnUntilThePlayerTouches()
	{
		Host.Fresh();
		random_boxes boxes = new GameObject("boxes").AddComponent<random_boxes>();
		GameObject[] box = { boxes.Box1 = new GameObject("box1"), boxes.Box2 = new GameObject("box2"), boxes.Box3 = new GameObject("box3") };
		// Gives the 1-based number of the single visible box, or 0 when none or several are
		// visible.
		Func<int> shown = () => box.Count(b => b.activeSelf) == 1 ? Array.FindIndex(box, b => b.activeSelf) + 1 : 0;
		// Each 0.5 s the next box is shown in turn, wrapping after box 3. Checking 0.1 s into each
		// period avoids the switch itself.
		foreach (int expected in new[] { 1, 2, 3, 1, 2 })
		{
			Engine.Run(0.1f);
			Assert.Equal(expected, shown());
			Engine.Run(0.4f);
		}
		// After the player's touch the current box stays for at least 0.4 s, then every box hides
		// by 0.6 s. BoxNumber stops changing, so no box returns.
		Host.Touch(boxes.gameObject, "Player");
		Engine.Run(0.4f);
		Assert.NotEqual(0, shown());
		Engine.Run(0.2f);
		Assert.All(box, b => Assert.False(b.activeSelf));
		int last = boxes.BoxNumber;
		Engine.Run(3);
		Assert.All(box, b => Assert.False(b.activeSelf));
		Assert.Equal(last, boxes.BoxNumber);
	}

	[Theory]
	[InlineData(typeof(destroy_cannonball_water), "Water", "splash")]
	[InlineData(typeof(destroy_cannonball_water), "Ground", "gone")]
	[InlineData(typeof(destroy_cannonball_water), "Boats", "gone")]
	[InlineData(typeof(destroy_cannonball_water), "Enemy", "gone")]
	[InlineData(typeof(destroy_cannonball_water), "Player", "stays")]
	[InlineData(typeof(destroy_cannonballs_player), "Water", "splash")]
	[InlineData(typeof(destroy_cannonballs_player), "Ground", "gone")]
	[InlineData(typeof(destroy_cannonballs_player), "Player", "gone")]
	[InlineData(typeof(destroy_cannonballs_player), "Boats", "stays")]
	[InlineData(typeof(destroy_bananas), "Water", "splash")]
	[InlineData(typeof(destroy_bananas), "Boats", "gone")]
	[InlineData(typeof(destroy_bananas), "Enemy", "gone")]
	[InlineData(typeof(destroy_bananas), "Ground", "stays")]
	public void ProjectilesGoOnWhatTheyMeet(Type type, string tag, string result)
	{
		Host.Fresh();
		GameObject ball = Host.Thing("ball");
		Host.Add(ball, type);
		// Destroyed objects compare as null in Unity, so gone also covers a destroyed ball as well
		// as a deactivated one.
		Func<bool> gone = () => !ball || !ball.activeSelf;
		Host.Touch(ball, tag);
		// "splash" means one sound and removal only after the 0.8 s run, "gone" means removal by
		// the next step, and "stays" means neither.
		Assert.Equal(result == "splash", ball.audio.played.Count == 1);
		Engine.Step();
		Assert.Equal(result == "gone", gone());
		Engine.Run(0.8f);
		Assert.Equal(result != "stays", gone());
	}

	[Fact]
	public void BoatTakesItsDragUnderWater()
	{
		Host.Fresh();
		GameObject boat = Host.Thing("boat");
		Rigidbody body = boat.AddComponent<Rigidbody>();
		boats_sink sink = boat.AddComponent<boats_sink>();
		sink.dragAmount = 5;
		// Water alone leaves the drag at 0. UnderWater sets it to dragAmount.
		Host.Touch(boat, "Water");
		Assert.Equal(0, body.drag);
		Host.Touch(boat, "UnderWater");
		Assert.Equal(5, body.drag);
	}

	/// <summary>
	/// The eighteen static flags the sink effect watches, each named by its type and field.
	/// </summary>
	static readonly (Type type, string field)[] Watched =
	{
		(typeof(DamageReceiver), "ifSank"), (typeof(small_boat_damage), "ifSank"), (typeof(Player_damage), "ifSank"),
		(typeof(cannon_house_damage), "ifDestroyed"), (typeof(secret_door_car), "ifDestroyed"), (typeof(big_boat_damage), "ifSank"),
		(typeof(fire_house_damage), "ifDestroyed"), (typeof(towers_damage_right), "ifDestroyed"), (typeof(towers_damage_left), "ifDestroyed"),
		(typeof(fire_boat_damage), "ifSank"), (typeof(towers_damage_right_1), "ifDestroyed"), (typeof(towers_damage_left_1), "ifDestroyed"),
		(typeof(big_boat_antarctic_damage), "ifSank"), (typeof(bigboat_fireballs_damage), "ifSank"), (typeof(big_boat_ice_antarctic_damage), "ifSank"),
		(typeof(boat_enemy_1), "ifSank"), (typeof(lightning_boat_damage), "ifSank"), (typeof(laser_destroy_all), "ifDestroyed"),
	};

	static void Raise((Type type, string field) flag, int value)
	{
		System.Reflection.FieldInfo f = flag.type.GetField(flag.field);
		// Convert.ChangeType lets the same int set either an int flag or a bool flag, where 1
		// becomes true and 0 becomes false.
		f.SetValue(null, Convert.ChangeType(value, f.FieldType));
	}

	[Fact]
	public void SinkSoundPlaysOncePerRiseOfEachWatchedFlag()
	{
		Host.Fresh();
		foreach (var flag in Watched) Raise(flag, 0);
		sink_ship_effect sink = Host.Thing("sink").AddComponent<sink_ship_effect>();
		Engine.Run(0.5f);
		// The first rise of a flag is heard between 0.4 and 0.6 s later. Lowering the flag and
		// raising it again plays the sound a second time.
		Raise(Watched[0], 1);
		Engine.Run(0.4f);
		Assert.Empty(sink.audio.played);
		Engine.Run(0.2f);
		Assert.Single(sink.audio.played);
		Raise(Watched[0], 0);
		Engine.Step();
		Raise(Watched[0], 1);
		Engine.Run(0.5f);
		Assert.Equal(2, sink.audio.played.Count);
		Raise(Watched[0], 0);
		// Each remaining flag in turn must play exactly one sound within 0.1 s of rising and is
		// lowered before the next one.
		foreach (var flag in Watched.Skip(1))
		{
			int before = sink.audio.played.Count;
			Raise(flag, 1);
			Engine.Run(0.1f);
			Assert.Equal(before + 1, sink.audio.played.Count);
			Raise(flag, 0);
		}
	}

	static AudioSource Music(MonoBehaviour player, params AudioClip[] clips)
	{
		Type type = player.GetType();
		// Every playlist script is given its own audio source, the clips in order and the Final
		// clip through these fields.
		type.GetField("controlledAudioSource").SetValue(player, player.audio);
		type.GetField("audioClips").SetValue(player, clips);
		type.GetField("Final").SetValue(player, Host.Clip("final"));
		return player.audio;
	}

	[Fact]
	public void PlaylistPlaysInTurnLoopsJumpsAndGivesWayToTheFinish()
	{
		Host.Fresh();
		finish_level1.EnteredGoal = finish_level_portal.EnteredGoal = false;
		play_music_world playlist = Host.Thing("music").AddComponent<play_music_world>();
		AudioClip a = Host.Clip("a", 1), b = Host.Clip("b", 2);
		AudioSource source = Music(playlist, a, b);
		Engine.Step();
		Assert.Same(a, source.clip);
		Assert.True(source.isPlaying);
		// Clip a ends between 0.96 and 1.06 s and b follows. After b's 2 s the list loops back to
		// a.
		Engine.Run(0.96f);
		Assert.Same(a, source.clip);
		Engine.Run(0.1f);
		Assert.Same(b, source.clip);
		Engine.Run(2);
		Assert.Same(a, source.clip);
		// PlayFromIndex jumps at once. With loop off, playback stops after b and leaves b as the
		// clip.
		playlist.PlayFromIndex(1);
		Assert.Same(b, source.clip);
		playlist.loop = false;
		Engine.Run(2.1f);
		Assert.False(source.isPlaying);
		Assert.Same(b, source.clip);
		playlist.PlayFromIndex(0);
		Assert.True(source.isPlaying);
		// Once the portal goal is entered, the Final clip is played exactly once within 3 s, after
		// which a is again the current clip.
		finish_level_portal.EnteredGoal = true;
		Engine.Run(3);
		Assert.Same(a, source.clip);
		Assert.Equal(1, source.played.Count(c => c == playlist.Final));
	}

	[Fact]
	public void BossMusicTakesOverOnceWhenTheBossIsMet()
	{
		Host.Fresh();
		finish_level1.EnteredGoal = finish_level_portal.EnteredGoal = final_boss_walls.PlayerDetect = false;
		play_music_boss playlist = Host.Thing("music").AddComponent<play_music_boss>();
		playlist.BossMusic = Host.Clip("boss");
		AudioClip a = Host.Clip("a", 1);
		AudioSource source = Music(playlist, a, Host.Clip("b", 1));
		Engine.Step();
		// When the player meets the boss, the source switches to the boss clip, loops it and
		// starts it only once.
		final_boss_walls.PlayerDetect = true;
		Engine.Run(3);
		Assert.Same(playlist.BossMusic, source.clip);
		Assert.True(source.isPlaying && source.loop);
		Assert.Equal(1, source.played.Count(c => c == playlist.BossMusic));
	}

	[Fact]
	public void ThunderWaitsForTheSoundToTravelAndGoes()
	{
		Host.Fresh();
		GameObject camera = new GameObject("camera");
		camera.tag = "MainCamera";
		// The camera is 680.58 units away. At 343 m/s, the speed of sound in air, that is about
		// 1.98 s, which matches the 1.9 to 2.1 s window asserted below for the thunder to start.
		camera.transform.Translate(new Vector3(680.58f, 0, 0));
		ThunderDelay thunder = Host.Thing("thunder").AddComponent<ThunderDelay>();
		Engine.Run(1.9f);
		Assert.False(thunder.audio.isPlaying);
		Engine.Run(0.2f);
		Assert.True(thunder.audio.isPlaying);
		// The thunder object is removed between 7.9 and 8.2 s.
		Engine.Run(5.8f);
		Assert.True(thunder.gameObject);
		Engine.Run(0.3f);
		Assert.False(thunder.gameObject);
	}

	static Mesh Wave(float shoreHeight, params Vector3[] vertices)
	{
		BoxCollider shore = new GameObject("shore").AddComponent<BoxCollider>();
		// The shore box spans x from -5 to 5 and z from 8 to 12, and its height comes from the
		// argument.
		shore.center = new Vector3(0, 0, 10);
		shore.size = new Vector3(10, shoreHeight, 4);
		GameObject wave = new GameObject("wave");
		MeshFilter filter = wave.AddComponent<MeshFilter>();
		filter.mesh = new Mesh { vertices = vertices };
		wave.AddComponent<WaveMeshAdjustment>().col = shore;
		Engine.Step();
		return filter.mesh;
	}

	[Fact]
	public void WaveMeshVerticesFacingTheShoreMoveOntoIt()
	{
		Host.Fresh();
		// Only the vertex facing the shore, at z 9, moves. With height 2 it becomes (0, 1, 11),
		// with height 4 it becomes (0, 0, 11), and all other vertices keep their places.
		Vector3 away = new Vector3(3, 0, -9), still = new Vector3(4, 0, 0), facing = new Vector3(0, 0, 9);
		Mesh low = Wave(2, away, new Vector3(3, 0, 0), still, still, facing, Vector3.zero);
		Assert.Equal(new[] { away, new Vector3(3, 0, 0), still, still, new Vector3(0, 1, 11), Vector3.zero }, low.vertices);
		Mesh high = Wave(4, facing, Vector3.zero);
		Assert.Equal(new Vector3(0, 0, 11), high.vertices[0]);
	}

	[Fact]
	public void BubblesAreMadeOnceWhenTheWreckIsNotSinking()
	{
		Host.Fresh();
		GameObject prefab = Host.Prefab("bubbles");
		prefab.AddComponent<ParticleEmitter>();
		prefab.AddComponent<Renderer>();
		GameObject wreck = Host.Thing("wreck");
		wreck.animation.Play("Sink");
		create_bubbles bubbles = wreck.AddComponent<create_bubbles>();
		bubbles.bubbles = prefab;
		bubbles.material = new Material();
		// No bubbles are made while the Sink animation plays.
		Engine.Step();
		Assert.False(GameObject.Find("bubbles(Clone)"));
		wreck.animation.Stop();
		// After it stops, one bubbles clone is made under the wreck, with the given material,
		// these emitter ranges and a 270 degree x rotation.
		Engine.Run(0.1f);
		GameObject made = GameObject.Find("bubbles(Clone)");
		Assert.Same(wreck.transform, made.transform.parent);
		Assert.Same(bubbles.material, made.renderer.material);
		ParticleEmitter emitter = made.particleEmitter;
		Assert.Equal(new[] { 3f, 4f, 2f, 2f, 0.04f, 0.07f }, new[] { emitter.minEmission, emitter.maxEmission, emitter.minEnergy, emitter.maxEnergy, emitter.minSize, emitter.maxSize });
		Assert.Equal(270, made.transform.eulerAngles.x, 1);
		// Renaming the first clone lets the search below find any second one, and none must
		// appear.
		made.name = "first";
		Engine.Step();
		Assert.False(GameObject.Find("bubbles(Clone)"));
	}

	[Fact]
	public void CompassArrowTurnsAgainstThePlayersYaw()
	{
		Host.Fresh();
		RawImage arrow = Host.Image("compass_arrow");
		// The player is turned 90 degrees in yaw, so the arrow is expected at -90 degrees about z,
		// which reads back as 270, with y left at 0.
		new GameObject("Player").transform.Rotate(0, 90, 0);
		new GameObject("compass").AddComponent<compass_rotation>();
		Engine.Step();
		Assert.Equal(270, arrow.transform.eulerAngles.z, 1);
		Assert.Equal(0, arrow.transform.eulerAngles.y, 1);
	}
}
