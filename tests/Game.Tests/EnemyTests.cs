/*
 * Runs the game's damage scripts through hits, particle contacts and timed deaths on objects built
 * by Host. The tests then check hit points, hull tints, static flags, and the explosions, wrecks
 * and ruins that replace a destroyed object. Scripts of one shape share a Theory and are reached
 * by reflection: fields a type lacks are skipped when set, but fields a test reads back must
 * exist. Every test starts from Host.Fresh, and some also reset the static flags they read,
 * because those flags outlive a test.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 32 to 35: enemy boats, buildings, bosses.</summary>
public class EnemyTests
{
	/// <summary>
	/// The null-conditional call makes a field that the type does not declare a silent no-op, so
	/// one Theory row can set explosion, Fire or detonationDelay whether or not that script has
	/// them.
	/// </summary>
	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field)?.SetValue(target, value);
	}

	/// <summary>
	/// Unlike Set, this throws if the type has no public hitPoints field, so every type passed in
	/// must declare one.
	/// </summary>
	static int HitPoints(object target)
	{
		return (int)target.GetType().GetField("hitPoints").GetValue(target);
	}

	/// <summary>
	/// Reads a static field and converts it to float, so the flag can be declared as any numeric
	/// type and still compare against 0 and 1.
	/// </summary>
	static float Flag(Type type, string name)
	{
		return Convert.ToSingle(type.GetField(name).GetValue(null));
	}

	/// <summary>
	/// The argument is a fresh tagged Host.Thing, so the script sees a contact from an object
	/// carrying the given tag.
	/// </summary>
	static void Particle(GameObject target, string tag)
	{
		target.SendMessage("OnParticleCollision", Host.Thing("particle", tag));
	}

	[Theory]
	[InlineData(typeof(DamageReceiver), "Plane001", 82, true, 0.35f, 0.24f, 0.18f)]
	[InlineData(typeof(big_boat_damage), "Plane001", 82, true, 0.24f, 0.18f, 0.15f)]
	[InlineData(typeof(fire_boat_damage), "Box001", 83, true, 0.22f, 0.3f, 0.18f)]
	[InlineData(typeof(lightning_boat_damage), "Box016", 82, true, 0.04f, 0.06f, 0.09f)]
	[InlineData(typeof(big_boat_antarctic_damage), "Plane001", 83, true, 0.25f, 0.21f, 0.18f)]
	[InlineData(typeof(bigboat_fireballs_damage), "Plane001", 84, false, 0.24f, 0.21f, 0.19f)]
	[InlineData(typeof(big_boat_ice_antarctic_damage), "Box001", 83, true, 0.25f, 0.21f, 0.18f)]
	public void EnemyBoatTakesItsHitsBurnsAndSinks(Type type, string child, int afterParticles, bool burns, float r, float g, float b)
	{
		Host.Fresh();
		GameObject boat = Host.Thing("boat", "Boats");
		Material[] hull = Host.Hull(boat, child);
		// The wreck must end with this same (0, 0, 3) velocity, as checked on the last line.
		boat.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 3);
		MonoBehaviour damage = Host.Add(boat, type);
		Set(damage, "explosion", Host.Prefab("explosion").transform);
		Set(damage, "deadReplacement", Host.Prefab("wreck").AddComponent<Rigidbody>());
		Set(damage, "detonationDelay", 0.3f);
		Set(damage, "Fire", Host.Prefab("ship_fire", "Flame"));
		Engine.Step();
		Host.Touch(boat, "Cannonball");
		// One cannonball must leave 90 hit points on every boat type, and the hull must keep its
		// white colour until time has passed.
		Assert.Equal(90, HitPoints(damage));
		Assert.Equal(Color.white, hull[0].color);
		Engine.Run(0.06f);
		// After 0.06 s the first hull material must carry the type's tint.
		Assert.Equal(new Color(r, g, b, 1), hull[0].color);
		foreach (string tag in new[] { "explosion_mine", "Fire", "Ice", "Water" }) Particle(boat, tag);
		// The four particle tags together cost between 6 and 8 points depending on the type. For
		// example, DamageReceiver goes from 90 to 82.
		Assert.Equal(afterParticles, HitPoints(damage));
		GameObject[] flames = GameObject.FindGameObjectsWithTag("Flame");
		// Exactly one Flame-tagged object must exist for burning types, parented to the boat, and
		// none for the others.
		Assert.Equal(burns ? 1 : 0, flames.Length);
		if (burns)
		{
			Assert.Same(boat.transform, flames[0].transform.parent);
			Assert.True((bool)type.GetField("ifFire").GetValue(null));
		}
		while (HitPoints(damage) > 0) Host.Touch(boat, "Cannonball");
		int dead = HitPoints(damage);
		Host.Touch(boat, "Cannonball");
		Assert.Equal(dead, HitPoints(damage));
		// With detonationDelay 0.3, ifSank must still be 0 after 0.28 s and become 1 by 0.32 s. At
		// that point the explosion copy exists, the flames are gone and ifFire is cleared.
		Engine.Run(0.28f);
		Assert.Equal(0, Flag(type, "ifSank"));
		Engine.Run(0.04f);
		Assert.Equal(1, Flag(type, "ifSank"));
		Assert.True(GameObject.Find("explosion(Clone)"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Flame"));
		Assert.False(burns && (bool)type.GetField("ifFire").GetValue(null));
		Assert.True(boat.activeSelf);
		// By 0.54 s ifSank must be back to 0 and the boat inactive, with the wreck in its place.
		Engine.Run(0.22f);
		Assert.Equal(0, Flag(type, "ifSank"));
		Assert.False(boat.activeSelf);
		Assert.Equal(new Vector3(0, 0, 3), GameObject.Find("wreck(Clone)").GetComponent<Rigidbody>().velocity);
	}

	[Theory]
	[InlineData(typeof(cannon_house_damage), "Cylinder001,Cylinder020,Cylinder021,Cylinder022", false, true, 0.12f)]
	[InlineData(typeof(fire_house_damage), "Cylinder001,Cylinder002", true, false, 0.12f)]
	[InlineData(typeof(towers_damage_left), "Cylinder002", true, true, 0.12f)]
	[InlineData(typeof(towers_damage_right), "Cylinder002", true, true, 0.12f)]
	[InlineData(typeof(towers_damage_left_1), "Cylinder002", true, true, 0.12f)]
	[InlineData(typeof(towers_damage_right_1), "Cylinder002", true, true, 0.12f)]
	[InlineData(typeof(secret_door_car), "", false, false, 2.1f)]
	public void TenCannonballsBringABuildingDown(Type type, string children, bool destroyed, bool turned, float pulse)
	{
		Host.Fresh();
		GameObject building = Host.Thing("building");
		// Starts as the building's own material. It is replaced below by the first child's first
		// hull material, when there is a child.
		Material flashed = building.AddComponent<Renderer>().material;
		foreach (string child in children.Split(',', StringSplitOptions.RemoveEmptyEntries))
		{
			Material first = Host.Hull(building, child)[0];
			// This holds only while flashed is still the building's own material, so only the
			// first child in the list is chosen. For secret_door_car the list is empty and the
			// building's material stays.
			if (flashed == building.renderer.material) flashed = first;
		}
		ParticleEmitter smoke = new GameObject("smoke").AddComponent<ParticleEmitter>();
		smoke.transform.parent = building.transform;
		MonoBehaviour damage = Host.Add(building, type);
		Set(damage, "explosion", Host.Prefab("explosion").transform);
		Set(damage, "deadReplacement", Host.Prefab("ruin").AddComponent<Rigidbody>());
		// A second object running the same script, which is never hit.
		Host.Add(Host.Thing("standing"), type);
		Engine.Step();
		// Only some types have EnabledLeft or EnabledRight. When neither exists, up is null and
		// both checks on it pass without reading anything.
		System.Reflection.FieldInfo up = type.GetField("EnabledLeft") ?? type.GetField("EnabledRight");
		Assert.True(up == null || (bool)up.GetValue(null));
		// Nine cannonballs must tint the material after 0.06 s without exploding. The tenth must
		// bring the explosion and set ifDestroyed to 1 within one step.
		for (int i = 0; i < 9; i++) Host.Touch(building, "Cannonball");
		Assert.Equal(Color.white, flashed.color);
		Engine.Run(0.06f);
		Assert.NotEqual(Color.white, flashed.color);
		Assert.False(GameObject.Find("explosion(Clone)"));
		Host.Touch(building, "Cannonball");
		Engine.Step();
		Assert.True(GameObject.Find("explosion(Clone)"));
		Assert.Equal(1, Flag(type, "ifDestroyed"));
		Assert.True(up == null || !(bool)up.GetValue(null));
		// After the pulse time (2.1 s for secret_door_car, 0.12 s otherwise), ifDestroyed must
		// return to 0.
		Engine.Run(pulse);
		Assert.Equal(0, Flag(type, "ifDestroyed"));
		// Destroyed types must leave the object itself gone. The others only deactivate it.
		Assert.False(destroyed ? (bool)building : building.activeSelf);
		Assert.Equal(destroyed, !building);
		GameObject ruin = GameObject.Find("ruin(Clone)");
		// Every type except secret_door_car must produce a ruin.
		Assert.Equal(type != typeof(secret_door_car), (bool)ruin);
		// Turned ruins must lie at x = 270 degrees, checked to one decimal place.
		if (ruin) Assert.Equal(turned ? 270 : 0, ruin.transform.eulerAngles.x, 1);
		// The smoke child must survive, stop emitting and be detached from the building.
		Assert.True(smoke && !smoke.emit && smoke.transform.parent == null);
	}

	[Theory]
	[InlineData(typeof(DamageReceiver))]
	[InlineData(typeof(bigboat_fireballs_damage))]
	[InlineData(typeof(fire_boat_damage))]
	[InlineData(typeof(lightning_boat_damage))]
	[InlineData(typeof(fire_house_damage))]
	public void WithNoExplosionPrefabTheWreckStillTakesItsPlace(Type type)
	{
		Host.Fresh();
		GameObject target = Host.Thing("target");
		MonoBehaviour damage = Host.Add(target, type);
		Set(damage, "deadReplacement", Host.Prefab("wreck").AddComponent<Rigidbody>());
		Engine.Step();
		// A single 100-point hit must be enough to kill every listed type, even with no explosion
		// field set.
		target.SendMessage("ApplyDamage", 100);
		Engine.Run(0.3f);
		Assert.True(GameObject.Find("wreck(Clone)"));
		// Passes whether the target was destroyed or only deactivated.
		Assert.False((bool)target && target.activeSelf);
	}

	static (RawImage bar, RawImage back, Text name) BossUi()
	{
		return (Host.Image("healthbar_boss"), Host.Image("healthbar_base_boss"), Host.Label("Boss_text"));
	}

	/// <summary>
	/// Clears PlayerDetect and EnteredGoal first, because these static flags carry over from
	/// earlier tests.
	/// </summary>
	static final_boss_walls Arena()
	{
		final_boss_walls.PlayerDetect = false;
		finish_level_portal.EnteredGoal = false;
		final_boss_walls arena = Host.Thing("arena").AddComponent<final_boss_walls>();
		arena.KrakenSound = Host.Clip("kraken");
		arena.SpawnSound = Host.Clip("spawn");
		return arena;
	}

	[Fact]
	public void OctopusFightFromTheWallsToTheOpenDoors()
	{
		Host.Fresh();
		octopus_boss_damage.OctopusDestroyed = false;
		(RawImage bar, RawImage back, Text name) = BossUi();
		GameObject wall = new GameObject("wall"), blast = new GameObject("blast");
		wall.tag = "Walls_Boss";
		blast.tag = "Walls_explosion";
		final_boss_walls arena = Arena();
		GameObject boss = Host.Thing("octopus");
		foreach (string part in new[] { "head", "Box002", "Box003", "Box004", "Box005", "Box006", "Box007", "Sphere001", "Sphere002" }) Host.Hull(boss, part);
		octopus_boss_damage octopus = boss.AddComponent<octopus_boss_damage>();
		octopus.explosion = Host.Prefab("boss_explosion").transform;
		octopus.hitPoints = 40;
		GameObject leg = Host.Thing("tentacle");
		leg.AddComponent<Renderer>().materials = new[] { new Material() };
		octopus_legs_damage tentacle = leg.AddComponent<octopus_legs_damage>();
		tentacle.explosion = Host.Prefab("leg_explosion").transform;
		tentacle.hitPoints = 14;
		open_boss_door doors = Host.Thing("doors").AddComponent<open_boss_door>();
		doors.Door_right = Host.Thing("door_right");
		doors.Door_left = Host.Thing("door_left");
		Engine.Step();
		// Walls, blast and boss UI must all start hidden, and the Player's touch on the arena must
		// show them and play both clips.
		Assert.False(wall.activeSelf || blast.activeSelf || bar.enabled || back.enabled || name.enabled);
		Host.Touch(arena.gameObject, "Player");
		Engine.Step();
		Assert.True(wall.activeSelf && blast.activeSelf && bar.enabled && back.enabled && name.enabled);
		Assert.Equal(2, arena.audio.played.Count);
		// With the boss at 40 hit points, the health bar must start 4 wide.
		Assert.Equal(4, bar.rectTransform.sizeDelta.x);
		Particle(boss, "Fire");
		Particle(boss, "explosion_mine");
		Host.Touch(boss, "Cannonball");
		Engine.Step();
		// Fire, explosion_mine and one cannonball together must take the boss from 40 to 23
		// points, halving the bar to 2.
		Assert.Equal(23, octopus.hitPoints);
		Assert.Equal(2, bar.rectTransform.sizeDelta.x);
		Assert.True(bar.enabled);
		Host.Touch(boss, "Cannonball");
		Engine.Step();
		// The second cannonball must hide the bar.
		Assert.False(bar.enabled);
		// Sent with no argument. Together with one cannonball it must take the tentacle from 14 to
		// 2.
		leg.SendMessage("OnParticleCollision");
		Host.Touch(leg, "Cannonball");
		Assert.Equal(2, tentacle.hitPoints);
		Host.Touch(leg, "Cannonball");
		Engine.Step();
		Assert.True(GameObject.Find("leg_explosion(Clone)"));
		Engine.Run(0.5f);
		// The tentacle must be gone 0.5 s after its explosion, while the boss lives and the doors
		// stay shut.
		Assert.False(leg.activeSelf);
		Assert.True(boss.activeSelf);
		Assert.False(doors.Door_left.animation.IsPlaying("Open"));
		// Two more cannonballs must finish the boss. Half a second later both doors must play Open
		// with two sounds, and the remaining boss UI must hide.
		Host.Touch(boss, "Cannonball");
		Host.Touch(boss, "Cannonball");
		Engine.Step();
		Assert.True(octopus_boss_damage.OctopusDestroyed);
		Assert.True(GameObject.Find("boss_explosion(Clone)"));
		Engine.Run(0.5f);
		Assert.False(boss.activeSelf);
		Assert.True(doors.Door_left.animation.IsPlaying("Open") && doors.Door_right.animation.IsPlaying("Open"));
		Assert.Equal(2, doors.audio.played.Count);
		Assert.False(back.enabled || name.enabled);
	}

	[Fact]
	public void BossUiHidesAgainAtThePortal()
	{
		Host.Fresh();
		(RawImage bar, RawImage back, Text name) = BossUi();
		final_boss_walls arena = Arena();
		Engine.Step();
		Host.Touch(arena.gameObject, "Player");
		Engine.Step();
		Assert.True(bar.enabled && back.enabled && name.enabled);
		finish_level_portal.EnteredGoal = true;
		Engine.Run(0.1f);
		// Once EnteredGoal is set, PlayerDetect must clear within 0.1 s and all three boss UI
		// parts must hide.
		Assert.False(final_boss_walls.PlayerDetect);
		Assert.False(bar.enabled || back.enabled || name.enabled);
	}

	[Fact]
	public void PenguinFightStopsTheWallsUntilItIsGone()
	{
		Host.Fresh();
		RawImage bar = Host.Image("healthbar_boss");
		GameObject penguin = Host.Thing("penguin");
		Host.Hull(penguin, "Sphere004");
		penguin_boss_damage boss = penguin.AddComponent<penguin_boss_damage>();
		boss.explosion = Host.Prefab("boss_explosion").transform;
		boss.hitPoints = 40;
		GameObject gun = Host.Thing("penguin_gun");
		gun.AddComponent<Renderer>().materials = new[] { new Material(), new Material() };
		penguin_weapons weapon = gun.AddComponent<penguin_weapons>();
		GameObject walls = Host.Thing("walls");
		walls.animation.clip = "Move";
		walls.animation.Play();
		walls.AddComponent<stop_walls_boss>();
		Engine.Step();
		// The walls' Move clip, started just above, must be stopped after the first step while the
		// penguin lives.
		Assert.False(walls.animation.IsPlaying("Move"));
		Host.Touch(gun, "Cannonball");
		// One cannonball on the gun must leave it 290 hit points.
		Assert.Equal(290, weapon.hitPoints);
		Particle(penguin, "Fire");
		Particle(penguin, "Ice");
		Host.Touch(penguin, "Cannonball");
		Engine.Step();
		// Fire, Ice and one cannonball must take the penguin from 40 to 20, giving a bar width of
		// 2.
		Assert.Equal(20, boss.hitPoints);
		Assert.Equal(2, bar.rectTransform.sizeDelta.x);
		Assert.True(bar.enabled);
		Host.Touch(penguin, "Cannonball");
		Engine.Step();
		Assert.False(bar.enabled);
		// After the second cannonball the bar hides, but the penguin is still alive. The third
		// kills it, and within 0.1 s Move must play again.
		Assert.True(penguin_boss_damage.PenguinAlive);
		Host.Touch(penguin, "Cannonball");
		Engine.Run(0.1f);
		Assert.False(penguin_boss_damage.PenguinAlive);
		Assert.True(walls.animation.IsPlaying("Move"));
		Assert.True(GameObject.Find("boss_explosion(Clone)"));
		Engine.Run(0.5f);
		Assert.False(penguin.activeSelf);
	}
}
