/*
 * Tests for the player's ship: damage from each hazard tag, fire, detonation into a wreck, the
 * health bar, health boxes, the parrot shield, vehicle-swap pickups and ship sounds. Ship builds a
 * standard ship with hull materials and a rigidbody moving at (2, 0, 1). It wires Player_damage to
 * fire, explosion and wreck prefabs, then steps once before any hit. Results are read mostly from
 * statics on Player_damage, such as hitPoints, ifFire, ifSank and Parrot. Particle delivers
 * OnParticleCollision with a tagged object, the path used for fire, ice and mine hits.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 20, 21, 30, 31: the player's ship.</summary>
public class ShipTests
{
	/// <summary>
	/// Colour that hull material 0 returns to when a hit flash ends. Material 17 returns to a grey
	/// instead.
	/// </summary>
	static readonly Color Oak = new Color(0.35f, 0.24f, 0.18f, 1);

	/// <summary>The player's ship with its hull, a fire prefab, an explosion and a wreck.</summary>
	static Player_damage Ship(out Material[] hull)
	{
		Host.Fresh();
		Host.Image("healthbar");
		GameObject ship = Host.Thing("Player", "Player");
		hull = Host.Hull(ship);
		ship.AddComponent<Rigidbody>().velocity = new Vector3(2, 0, 1);
		Player_damage damage = ship.AddComponent<Player_damage>();
		damage.Fire = Host.Prefab("ship_fire");
		damage.explosion = Host.Prefab("explosion").transform;
		damage.deadReplacement = Host.Prefab("wreck").AddComponent<Rigidbody>();
		// A 0.5 s delay means detonation is checked between 0.4 s and 0.6 s after the fatal hit.
		damage.detonationDelay = 0.5f;
		ship.AddComponent<player_healthbar>();
		Engine.Step();
		return damage;
	}

	static void Particle(Component target, string tag)
	{
		target.gameObject.SendMessage("OnParticleCollision", Host.Thing("particle", tag));
	}

	[Fact]
	public void EachHitTakesItsDamageAndFlashesTheHull()
	{
		Player_damage ship = Ship(out Material[] hull);
		Assert.Equal(200, Player_damage.hitPoints);
		// A cannonball costs 12: 200 becomes 188. The hull flashes white and is back to its
		// colours within 0.1 s.
		Host.Touch(ship.gameObject, "Cannonball_enemy");
		Assert.Equal(188, Player_damage.hitPoints);
		Assert.All(hull, m => Assert.Equal(Color.white, m.color));
		Engine.Run(0.1f);
		Assert.Equal(Oak, hull[0].color);
		Assert.Equal(new Color(0.59f, 0.59f, 0.59f, 1), hull[17].color);
		// Costs in order: Banana 2, Ice 1, Octopus_small 4, Octopus_big 1, Octopus_feets 1 and
		// Death_Laser 10, which brings 188 to 169.
		Host.Touch(ship.gameObject, "Banana");
		Particle(ship, "Ice");
		Host.Touch(ship.gameObject, "Octopus_small", "OnTriggerStay");
		Host.Touch(ship.gameObject, "Octopus_big", "OnTriggerStay");
		Host.Touch(ship.gameObject, "Octopus_feets", "OnTriggerStay");
		Host.Touch(ship.gameObject, "Death_Laser", "OnTriggerStay");
		Assert.Equal(188 - 2 - 1 - 4 - 1 - 1 - 10, Player_damage.hitPoints);
		// While Laser is true, a Death_Laser touch does no damage, so the value stays 169.
		ship.Laser = true;
		Host.Touch(ship.gameObject, "Death_Laser", "OnTriggerStay");
		Assert.Equal(169, Player_damage.hitPoints);
	}

	[Fact]
	public void FireBurnsOneAtATimeForTenSecondsAndWaterPutsItOut()
	{
		Player_damage ship = Ship(out _);
		// Fire costs 2, giving 198. A mine explosion then costs 5, giving 193, and does not start
		// a second fire.
		Particle(ship, "Fire");
		Assert.Equal(198, Player_damage.hitPoints);
		Assert.True(Player_damage.ifFire);
		Assert.Same(ship.transform, GameObject.Find("ship_fire(Clone)").transform.parent);
		Particle(ship, "explosion_mine");
		Assert.Equal(193, Player_damage.hitPoints);
		// The fire object lasts past 9.9 s and is gone by 10.1 s, when ifFire clears.
		Engine.Run(9.9f);
		Assert.True(GameObject.Find("ship_fire(Clone)"));
		Engine.Run(0.2f);
		Assert.False(GameObject.Find("ship_fire(Clone)"));
		Assert.False(Player_damage.ifFire);
		// A WaterFall touch before the fire does not prevent it: the new fire still costs 2,
		// giving 191. A second touch puts it out within 0.52 s.
		Host.Touch(ship.gameObject, "WaterFall");
		Particle(ship, "Fire");
		Assert.Equal(191, Player_damage.hitPoints);
		Host.Touch(ship.gameObject, "WaterFall");
		Engine.Run(0.52f);
		Assert.False(GameObject.Find("ship_fire(Clone)"));
	}

	[Fact]
	public void AtZeroTheShipDetonatesAndItsWreckDrifts()
	{
		Player_damage ship = Ship(out _);
		GameObject smoke = new GameObject("smoke");
		smoke.transform.parent = ship.transform;
		ParticleEmitter emitter = smoke.AddComponent<ParticleEmitter>();
		// Sixteen cannonballs leave 200 − 192 = 8 with the smoke off. The seventeenth takes the
		// ship to −4 and starts the smoke.
		for (int i = 0; i < 16; i++) Host.Touch(ship.gameObject, "Cannonball_enemy");
		Assert.Equal(8, Player_damage.hitPoints);
		Assert.False(emitter.emit);
		Host.Touch(ship.gameObject, "Cannonball_enemy");
		Assert.True(emitter.emit);
		// Detonation happens between 0.4 s and 0.6 s. It sets ifSank, spawns the explosion, hides
		// the ship and gives the wreck the ship's velocity.
		Engine.Run(0.4f);
		Assert.Equal(0, Player_damage.ifSank);
		Assert.True(ship.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.Equal(1, Player_damage.ifSank);
		Assert.True(GameObject.Find("explosion(Clone)"));
		Assert.False(ship.gameObject.activeSelf);
		Assert.Equal(new Vector3(2, 0, 1), GameObject.Find("wreck(Clone)").GetComponent<Rigidbody>().velocity);
		// A hit after detonation leaves hitPoints at −4.
		Host.Touch(ship.gameObject, "Cannonball_enemy");
		Assert.Equal(-4, Player_damage.hitPoints);
	}

	[Fact]
	public void HealthBarIsHalfTheHealthWideAndColouredByBand()
	{
		Ship(out _);
		RawImage bar = GameObject.Find("healthbar").GetComponent<RawImage>();
		// The width is always half the health. Green at 120 and above, yellow from 60 to 100, red
		// below 60. The bar is hidden at 10 and below in these rows.
		foreach ((int health, Color colour, bool shown) in new[] { (150, Color.green, true), (120, Color.green, true), (100, Color.yellow, true),
			(60, Color.yellow, true), (59, Color.red, true), (9, Color.red, false), (10, Color.red, false), (11, Color.red, true), (0, Color.red, false) })
		{
			Player_damage.hitPoints = health;
			Engine.Step();
			Assert.Equal(health / 2f, bar.rectTransform.sizeDelta.x);
			Assert.Equal(colour, bar.color);
			Assert.Equal(shown, bar.enabled);
		}
	}

	[Fact]
	public void HealthBoxAddsFiftyOnceUpToTwoHundred()
	{
		Player_damage ship = Ship(out _);
		// A box adds 50, so 120 becomes 170, and a second touch on the same box adds nothing. The
		// second box briefly gives 220, and the next step clamps that to 200.
		Player_damage.hitPoints = 120;
		health_box_weapons[] boxes = { Host.Thing("box").AddComponent<health_box_weapons>(), Host.Thing("box").AddComponent<health_box_weapons>() };
		boxes[0].gameObject.SendMessage("OnTriggerEnter", ship.collider);
		boxes[0].gameObject.SendMessage("OnTriggerEnter", ship.collider);
		Engine.Step();
		Assert.Equal(170, Player_damage.hitPoints);
		Assert.True(boxes[0].animation.IsPlaying("Take"));
		boxes[1].gameObject.SendMessage("OnTriggerEnter", ship.collider);
		Assert.Equal(220, Player_damage.hitPoints);
		Engine.Step();
		Assert.Equal(200, Player_damage.hitPoints);
		// The taken box is still active at 0.3 s and off by 0.4 s.
		Engine.Run(0.3f);
		Assert.True(boxes[0].gameObject.activeSelf);
		Engine.Run(0.1f);
		Assert.False(boxes[0].gameObject.activeSelf);
	}

	[Fact]
	public void ParrotShieldsTheShipForTenSeconds()
	{
		Host.Fresh();
		GameObject parrotShip = new GameObject("parrot_ship");
		GameObject ship = Host.Thing("Player", "Player");
		Material[] hull = Host.Hull(ship);
		ship.AddComponent<Player_damage>();
		take_parrot_powerup pickup = Host.Thing("parrot_box").AddComponent<take_parrot_powerup>();
		pickup.Parrot = parrotShip;
		Engine.Step();
		Assert.False(pickup.Parrot.activeSelf);
		Host.Touch(pickup.gameObject, "Player");
		Engine.Step();
		Assert.True(pickup.Parrot.activeSelf);
		// The hull is painted black so that a hit flash would show. While the parrot is active, a
		// cannonball neither costs health nor changes the colour.
		hull[0].color = Color.black;
		Host.Touch(ship, "Cannonball_enemy");
		Assert.Equal(200, Player_damage.hitPoints);
		Assert.Equal(Color.black, hull[0].color);
		Engine.Run(0.8f);
		Assert.False(pickup.gameObject.activeSelf);
		// The shield lasts past 9.9 s and ends by 10.1 s, hiding the parrot ship. After that a
		// Banana costs 2 again.
		Engine.Run(9.1f);
		Assert.True(Player_damage.Parrot);
		Engine.Run(0.2f);
		Assert.False(Player_damage.Parrot);
		Assert.False(parrotShip.activeSelf);
		Host.Touch(ship, "Banana");
		Assert.Equal(198, Player_damage.hitPoints);
		Engine.Run(4);
		// A second pickup gives another full ten seconds.
		take_parrot_powerup second = Host.Thing("parrot_box").AddComponent<take_parrot_powerup>();
		second.Parrot = parrotShip;
		Engine.Step();
		Host.Touch(second.gameObject, "Player");
		Engine.Run(9.9f);
		Assert.True(Player_damage.Parrot);
		Engine.Run(0.2f);
		Assert.False(Player_damage.Parrot);
	}

	[Theory]
	[InlineData(typeof(airplane), "AirplaneShip", 8)]
	[InlineData(typeof(submarine), "SubmarineShip", 12)]
	public void PickupSwapsTheBoatForAWhile(System.Type type, string vehicle, float seconds)
	{
		Host.Fresh();
		// Clears both active flags so that the pickup can start its vehicle.
		airplane.AirplaneActive = submarine.SubmarineActive = false;
		GameObject pickup = Host.Thing("pickup");
		object swap = Host.Add(pickup, type);
		// Every public GameObject field gets an object named after the field, with one child. The
		// field named vehicle is the swapped-in craft, and Anchor's child shows whether the boat
		// is active.
		GameObject[] parts = type.GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f =>
		{
			GameObject part = new GameObject(f.Name);
			new GameObject("child").transform.parent = part.transform;
			f.SetValue(swap, part);
			return part;
		}).ToArray();
		GameObject ship = parts.Single(p => p.name == vehicle);
		GameObject anchor = parts.Single(p => p.name == "Anchor");
		// Boat: the vehicle and its child are off, every other part is on, and the anchor child is
		// on. Vehicle is the exact reverse.
		bool Boat() => !ship.activeSelf && !ship.transform.GetChild(0).gameObject.activeSelf
			&& parts.All(p => p == ship || p.activeSelf) && anchor.transform.GetChild(0).gameObject.activeSelf;
		bool Vehicle() => ship.activeSelf && ship.transform.GetChild(0).gameObject.activeSelf
			&& parts.All(p => p == ship || !p.activeSelf) && !anchor.transform.GetChild(0).gameObject.activeSelf;
		Engine.Step();
		Assert.True(Boat());
		// An Enemy touch changes nothing. A Player touch plays Take and swaps in the vehicle on
		// the next step.
		Host.Touch(pickup, "Enemy");
		Engine.Step();
		Assert.True(Boat());
		Host.Touch(pickup, "Player");
		Assert.True(pickup.animation.IsPlaying("Take"));
		Engine.Step();
		Assert.True(Vehicle());
		// The vehicle lasts past seconds − 0.1 and is gone by seconds + 0.1. The pickup then plays
		// Reset, and Idle 0.5 s after that.
		Engine.Run(seconds - 0.1f);
		Assert.True(Vehicle());
		Engine.Run(0.2f);
		Assert.True(Boat());
		Assert.True(pickup.animation.IsPlaying("Reset"));
		Engine.Run(0.5f);
		Assert.True(pickup.animation.IsPlaying("Idle"));
	}

	[Fact]
	public void LeavingADeathZoneEndsTheSubmarineAtOnce()
	{
		Host.Fresh();
		submarine.SubmarineActive = false;
		GameObject pickup = Host.Thing("pickup");
		submarine sub = pickup.AddComponent<submarine>();
		foreach (FieldInfo f in typeof(submarine).GetFields().Where(f => f.FieldType == typeof(GameObject))) f.SetValue(sub, new GameObject(f.Name));
		Host.Touch(pickup, "Player");
		Engine.Step();
		Assert.True(sub.SubmarineShip.activeSelf);
		// Leaving a Death_submarine trigger ends the submarine on the next step and brings back
		// PlayerBoat.
		Host.Touch(pickup, "Death_submarine", "OnTriggerExit");
		Engine.Step();
		Assert.False(sub.SubmarineShip.activeSelf);
		Assert.True(sub.PlayerBoat.activeSelf);
		Engine.Run(2);
		// A new touch 2 s later starts a full 12 s run with no Reset during it.
		Host.Touch(pickup, "Player");
		Engine.Run(11.9f);
		Assert.True(sub.SubmarineShip.activeSelf);
		Assert.False(pickup.animation.IsPlaying("Reset"));
		Engine.Run(0.2f);
		Assert.False(sub.SubmarineShip.activeSelf);
	}

	[Fact]
	public void SailingFireAndExplosionSoundsFollowTheirCues()
	{
		Host.Fresh();
		player_forward_sound sail = Host.Thing("sail").AddComponent<player_forward_sound>();
		sail.aSound = Host.Clip("sail");
		fire_stop_sound fire = Host.Thing("fire").AddComponent<fire_stop_sound>();
		fire.aSound = Host.Clip("fire");
		explosion_sound boom = Host.Thing("boom").AddComponent<explosion_sound>();
		boom.explodeSound = Host.Clip("boom");
		// The sound scripts read DamageReceiver.ifFire, not the Player_damage flag.
		DamageReceiver.ifFire = false;
		// The sail clip plays while Vertical is held and stops on release.
		Engine.Press("Vertical");
		Engine.Step();
		Assert.True(sail.audio.isPlaying);
		Assert.Equal(sail.aSound, sail.audio.clip);
		Engine.Run(1);
		Assert.True(sail.audio.isPlaying);
		Engine.Release("Vertical");
		Engine.Step();
		Assert.False(sail.audio.isPlaying);
		// The fire sound starts each time ifFire turns true: once after the first second, then a
		// second play after it clears and is set again.
		DamageReceiver.ifFire = true;
		Engine.Run(1);
		Assert.True(fire.audio.isPlaying);
		Assert.Single(fire.audio.played);
		DamageReceiver.ifFire = false;
		Engine.Step();
		Assert.False(fire.audio.isPlaying);
		DamageReceiver.ifFire = true;
		Engine.Step();
		Assert.Equal(2, fire.audio.played.Count);
		// A Water touch plays nothing, and exactly one play is recorded across the Mines, Player,
		// Boats and Octopus_big touches.
		Host.Touch(boom.gameObject, "Water");
		Assert.Empty(boom.audio.played);
		foreach (string tag in new[] { "Mines", "Player", "Boats", "Octopus_big" }) Host.Touch(boom.gameObject, tag);
		Assert.Single(boom.audio.played);
	}
}
