/*
 * Checks the ship's weapons by building small scenes in code, driving frames through Engine.Step
 * and Engine.Run, and asserting on the static flags, spawned objects, sounds and HUD that result.
 * Each test starts with Fresh, which relocks every weapon, clears every out-of-ammo flag and
 * firing flag, and picks the selected slot in SwitchWeapons.changeWeapons. The static state is
 * shared across components, so a test sets only what it needs and expects the rest to be reset.
 * Ammo adds the HUD images and label that weapons_ammo reads, and tests that need them must call
 * it before the first step.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 22 to 29: weapons.</summary>
public class WeaponTests
{
	/// <summary>
	/// Names of the HUD weapon icons. Ammo creates one image per name, and the HUD test indexes the
	/// list and expects every icon but the cannon, at index 0, to start hidden.
	/// </summary>
	static readonly string[] Icons = { "Weapons_cannon_single", "Weapons_rocket", "Weapons_fire", "Weapons_ice", "Weapons_mine", "Weapons_oil", "Weapons_electricball", "Weapons_thunder" };

	/// <summary>A fresh start with every weapon locked and no weapon out of ammo or firing.</summary>
	static string Fresh(int slot)
	{
		// The string that Host.Fresh returns is passed back to the caller, and the power-up test
		// later uses it as PLAYERPREFS_FILE to reload saved values.
		string file = Host.Fresh();
		// Every public static field of both classes is set to false by reflection. This relies on
		// those fields all being bool, and it relocks all power-ups and clears all out-of-ammo
		// flags left by earlier tests.
		foreach (FieldInfo f in typeof(powerups_weapons).GetFields(BindingFlags.Public | BindingFlags.Static)) f.SetValue(null, false);
		foreach (FieldInfo f in typeof(weapons_ammo).GetFields(BindingFlags.Public | BindingFlags.Static)) f.SetValue(null, false);
		Cannonball_front.CanFrontFired = Cannonball_left.CanLeftFired = Cannonball_right.CanRightFired = false;
		shoot_rocket.RocketFired = drop_mine.MineFired = lasergun.LaserFired = false;
		SwitchWeapons.changeWeapons = slot;
		return file;
	}

	/// <summary>The ammo HUD and weapons_ammo on the given object.</summary>
	static weapons_ammo Ammo(GameObject on)
	{
		// The images and label must exist before weapons_ammo is added, since the HUD assertions
		// look them up by these names.
		foreach (string icon in Icons.Append("bar_ammo")) Host.Image(icon);
		Host.Label("Ammo");
		return on.AddComponent<weapons_ammo>();
	}

	static string AmmoText()
	{
		return GameObject.Find("Ammo").GetComponent<Text>().text;
	}

	[Fact]
	public void SwitchingWrapsOverTheUnlockedSlots()
	{
		// Slot 2 is the cannon and the lowest slot. Each unlocked power-up in order adds one slot
		// after it, so with n unlocked the last slot is 2 + n.
		Fresh(2);
		SwitchWeapons weapons = new GameObject("ship").AddComponent<SwitchWeapons>();
		string[] order = { "RocketPowerup", "FirePowerup", "IcePowerup", "MinePowerup", "LaserPowerup", "StunPowerup" };
		for (int unlocked = 0; unlocked <= order.Length; unlocked++)
		{
			if (unlocked > 0) typeof(powerups_weapons).GetField(order[unlocked - 1]).SetValue(null, true);
			int last = 2 + unlocked;
			// Pressing right from slot 2 visits slots 3 to last and then wraps to 2. For example,
			// with none unlocked, last is 2 and one press is expected to give 2. With all six
			// unlocked, last is 8 and the seventh press, for slot 9, wraps to 2.
			for (int slot = 3; slot <= last + 1; slot++)
			{
				Engine.Press("SwitchRight");
				Engine.Step();
				Assert.Equal(slot > last ? 2 : slot, SwitchWeapons.changeWeapons);
			}
			// From slot 2, left wraps back to the last unlocked slot. The button methods must wrap
			// the same way as the keys.
			Engine.Press("SwitchLeft");
			Engine.Step();
			Assert.Equal(last, SwitchWeapons.changeWeapons);
			weapons.ButtonRightWeapons();
			Engine.Step();
			Assert.Equal(2, SwitchWeapons.changeWeapons);
			weapons.ButtonLeftWeapons();
			Engine.Step();
			Assert.Equal(last, SwitchWeapons.changeWeapons);
			// This final right press returns to slot 2, so each turn of the outer loop starts from
			// the cannon slot.
			weapons.ButtonRightWeapons();
			Engine.Step();
		}
	}

	[Fact]
	public void RingTurnsFortyFiveDegreesASlotEasingEachFrame()
	{
		Fresh(3);
		outer_circle_animation ring = new GameObject("ring").AddComponent<outer_circle_animation>();
		Engine.Step();
		// One frame eases the ring 6% of the way toward its target of -45 for slot 3, giving -2.7.
		// The transform reports this as 357.3, because Unity wraps Euler angles into 0 to 360.
		Assert.Equal(-45 * 0.06f, ring.v3Current.z, 3);
		Assert.Equal(360 - 45 * 0.06f, ring.transform.eulerAngles.z, 2);
		Engine.Run(3);
		Assert.Equal(-45, ring.v3Current.z, 1);
		SwitchWeapons.changeWeapons = 7;
		Engine.Run(3);
		// Each slot above 2 adds -45 degrees, so slot 7 targets -(7 - 2) * 45 = -225, which reads
		// back as an Euler angle of 135.
		Assert.Equal(-225, ring.v3Current.z, 1);
		Assert.Equal(135, ring.transform.eulerAngles.z, 1);
	}

	static GameObject Cannonball()
	{
		// The prefab carries the Cannonball tag, which the tests count with
		// FindGameObjectsWithTag, and a Rigidbody so the launch velocity can be checked.
		GameObject ball = Host.Prefab("cannonball", "Cannonball");
		ball.AddComponent<Rigidbody>();
		return ball;
	}

	[Fact]
	public void HeldFireShootsACannonballEachRateOfFire()
	{
		Fresh(2);
		GameObject ship = Host.Thing("Player", "Player");
		Ammo(ship);
		GameObject front = Host.Thing("front", parent: ship);
		// Turning the muzzle 90 degrees about y points its forward along +x, so a speed of 12 is
		// expected as velocity (12, 0, 0).
		front.transform.Rotate(0, 90, 0);
		Cannonball_front cannon = front.AddComponent<Cannonball_front>();
		cannon.cannonball = Cannonball();
		cannon.aSound = Host.Clip("bang");
		cannon.speed = 12;
		ParticleSystem blast = front.AddComponent<ParticleSystem>();
		front.AddComponent<front_explosions>();
		// Start must run before MouseDown, and the ship needs the Player tag and the ammo HUD to
		// be found.
		Engine.Step();
		cannon.MouseDown();
		Engine.Step();
		GameObject[] balls = GameObject.FindGameObjectsWithTag("Cannonball");
		Assert.Single(balls);
		Assert.Equal(new Vector3(12, 0, 0), balls[0].GetComponent<Rigidbody>().velocity);
		Assert.True(Host.Played(front, cannon.aSound));
		Assert.True(blast.isPlaying);
		// At 1.9 s no second ball has been fired and the ammo reads 149 from 150, so the rate of
		// fire is longer than 1.9 s. By 2.1 s a second ball has fired while the button is held.
		Engine.Run(1.9f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Cannonball"));
		Assert.Equal("149", AmmoText());
		Engine.Run(0.2f);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Cannonball").Length);
		// After release, no more balls fire over 3 s, and the ammo rests at 148 for the two shots.
		cannon.MouseUp();
		Engine.Run(3);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Cannonball").Length);
		Assert.Equal("148", AmmoText());
	}

	[Fact]
	public void SideCannonsCostThreeAShotAndBlast()
	{
		Fresh(2);
		GameObject ship = Host.Thing("Player", "Player");
		Ammo(ship);
		GameObject left = Host.Thing("left", parent: ship), right = Host.Thing("right", parent: ship);
		Cannonball_left leftCannon = left.AddComponent<Cannonball_left>();
		Cannonball_right rightCannon = right.AddComponent<Cannonball_right>();
		leftCannon.cannonball = rightCannon.cannonball = Cannonball();
		ParticleSystem leftBlast = left.AddComponent<ParticleSystem>(), rightBlast = right.AddComponent<ParticleSystem>();
		left.AddComponent<left_explosions>();
		right.AddComponent<right_explosions>();
		Engine.Step();
		leftCannon.MouseDown();
		Engine.Run(0.1f);
		// A side shot costs 3 ammo, so 150 becomes 147 and then 144 after the right cannon, and
		// only the side that fired plays its blast.
		Assert.Equal("147", AmmoText());
		Assert.True(leftBlast.isPlaying);
		Assert.False(rightBlast.isPlaying);
		rightCannon.MouseDown();
		Engine.Run(0.1f);
		Assert.Equal("144", AmmoText());
		Assert.True(rightBlast.isPlaying);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Cannonball").Length);
	}

	[Fact]
	public void NoCannonFiresOutOfAmmoOrOffTheCannonSlot()
	{
		// The first half-second is spent on slot 3 and the second on slot 2 with CanOut set. Both
		// rules must block firing, so no ball appears in either half.
		Fresh(3);
		GameObject ship = Host.Thing("Player", "Player");
		Cannonball_front cannon = Host.Thing("front", parent: ship).AddComponent<Cannonball_front>();
		Cannonball_left side = Host.Thing("left", parent: ship).AddComponent<Cannonball_left>();
		cannon.cannonball = side.cannonball = Cannonball();
		cannon.MouseDown();
		side.MouseDown();
		Engine.Run(0.5f);
		SwitchWeapons.changeWeapons = 2;
		weapons_ammo.CanOut = true;
		Engine.Run(0.5f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Cannonball"));
	}

	[Theory]
	[InlineData(typeof(shoot_front_cannon), "Cannons")]
	[InlineData(typeof(shoot_left_cannons), "Cannons")]
	[InlineData(typeof(shoot_right_cannons), "Cannons")]
	[InlineData(typeof(shoot_left_lids), "Lids")]
	[InlineData(typeof(shoot_right_lids), "Lids")]
	[InlineData(typeof(shoot_lid_front), "Lids")]
	public void CannonsAndLidsOpenOnPressAndCloseOnReleaseOrSwitch(System.Type type, string part)
	{
		// The same check runs for each cannon and lid script: press opens, release closes, and
		// leaving slot 2 while held closes. A press off the slot must not reopen it.
		Fresh(2);
		GameObject go = Host.Thing("cannons");
		Host.Add(go, type);
		Engine.Step();
		go.SendMessage("MouseDown");
		Assert.True(go.animation.IsPlaying(part + "_open"));
		go.SendMessage("MouseUp");
		Assert.True(go.animation.IsPlaying(part + "_close"));
		go.SendMessage("MouseDown");
		SwitchWeapons.changeWeapons = 3;
		Engine.Step();
		Assert.True(go.animation.IsPlaying(part + "_close"));
		go.SendMessage("MouseDown");
		Assert.True(go.animation.IsPlaying(part + "_close"));
	}

	[Fact]
	public void RocketFiresOncePerRateOfFireAndExplodesInTheSky()
	{
		Fresh(3);
		GameObject ship = Host.Thing("Player", "Player");
		GameObject prefab = Host.Prefab("rocket", "Rocket");
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<destroy_rocket>().explosion = Host.Prefab("rocket_explosion");
		shoot_rocket launcher = Host.Thing("launcher", parent: ship).AddComponent<shoot_rocket>();
		launcher.rocket = prefab;
		Engine.Step();
		// With the rocket power-up still locked, the button fires nothing.
		launcher.OnButtonDown();
		Assert.Empty(GameObject.FindGameObjectsWithTag("Rocket"));
		powerups_weapons.RocketPowerup = true;
		Engine.Step();
		// Two presses in the same moment make one rocket, because the rate of fire blocks the
		// second.
		launcher.OnButtonDown();
		launcher.OnButtonDown();
		Assert.Single(GameObject.FindGameObjectsWithTag("Rocket"));
		Assert.True(shoot_rocket.RocketFired);
		GameObject rocket = GameObject.Find("rocket(Clone)");
		// Water does not detonate the rocket, while Sky spawns the explosion at once and removes
		// the rocket by the next step.
		Host.Touch(rocket, "Water");
		Assert.False(GameObject.Find("rocket_explosion"));
		Host.Touch(rocket, "Sky");
		GameObject explosion = GameObject.Find("rocket_explosion");
		Assert.True(explosion);
		Engine.Step();
		Assert.False(rocket);
		// The explosion lasts between 0.9 and 1.1 s.
		Engine.Run(0.9f);
		Assert.True(explosion);
		Engine.Run(0.2f);
		Assert.False(explosion);
		// About 1.1 s after the first shot the launcher is still cooling down, and 1 s later it
		// fires again. After RocketOut is set, no third rocket comes even after 2 s, and the
		// single rocket counted is the second one.
		launcher.OnButtonDown();
		Assert.Empty(GameObject.FindGameObjectsWithTag("Rocket"));
		Engine.Run(1);
		launcher.OnButtonDown();
		Assert.Single(GameObject.FindGameObjectsWithTag("Rocket"));
		weapons_ammo.RocketOut = true;
		Engine.Run(2);
		launcher.OnButtonDown();
		Assert.Single(GameObject.FindGameObjectsWithTag("Rocket"));
	}

	[Theory]
	[InlineData(typeof(shoot_fire_front), 4, "FirePowerup", "FireOut", "IsFiredFront")]
	[InlineData(typeof(shoot_fire_left), 4, "FirePowerup", "FireOut", "IsFiredLeft")]
	[InlineData(typeof(shoot_fire_right), 4, "FirePowerup", "FireOut", "IsFiredRight")]
	[InlineData(typeof(shoot_ice_front), 5, "IcePowerup", "IceOut", "IsFiredFront")]
	[InlineData(typeof(shoot_ice_left), 5, "IcePowerup", "IceOut", "IsFiredLeft")]
	[InlineData(typeof(shoot_ice_right), 5, "IcePowerup", "IceOut", "IsFiredRight")]
	public void ThrowersPlayWhileHeldWithThePowerUpAndAmmo(System.Type type, int slot, string powerup, string empty, string fired)
	{
		// Each test case uses the thrower's own slot, power-up flag, out-of-ammo flag and static
		// firing flag, so one body covers fire and ice on all three sides.
		Fresh(slot);
		GameObject go = Host.Thing("thrower");
		ParticleSystem flames = go.AddComponent<ParticleSystem>();
		// The particles are started by hand so the assertion after the first step shows that Start
		// stops them.
		flames.Play();
		type.GetField("aSound").SetValue(Host.Add(go, type), Host.Clip("whoosh"));
		FieldInfo firing = type.GetField(fired);
		Engine.Step();
		Assert.False(flames.isPlaying);
		// The press is tried three times before the last one: first with the power-up locked, then
		// with it unlocked but the ammo marked out, then with ammo but on the next slot. Each flag
		// is changed only after its press, so each press sees the state set before it, and none
		// may play flames or sound.
		go.SendMessage("MouseDown");
		typeof(powerups_weapons).GetField(powerup).SetValue(null, true);
		typeof(weapons_ammo).GetField(empty).SetValue(null, true);
		Engine.Step();
		go.SendMessage("MouseDown");
		typeof(weapons_ammo).GetField(empty).SetValue(null, false);
		SwitchWeapons.changeWeapons = slot + 1;
		Engine.Step();
		go.SendMessage("MouseDown");
		Assert.False(flames.isPlaying);
		Assert.Empty(go.audio.played);
		SwitchWeapons.changeWeapons = slot;
		Engine.Step();
		// Only with the right slot, the power-up and ammo does a press start the flames, raise the
		// firing flag and play exactly one sound. Release undoes both the flames and the flag.
		go.SendMessage("MouseDown");
		Assert.True(flames.isPlaying);
		Assert.True((bool)firing.GetValue(null));
		Assert.Single(go.audio.played);
		go.SendMessage("MouseUp");
		Assert.False(flames.isPlaying);
		Assert.False((bool)firing.GetValue(null));
	}

	[Fact]
	public void MinesDropOncePerRateOfFireAndExplodeOnlyOnceArmed()
	{
		// Slot 6 with the mine power-up unlocked, which the dropper needs before it will drop.
		Fresh(6);
		powerups_weapons.MinePowerup = true;
		GameObject ship = Host.Thing("Player", "Player");
		GameObject prefab = Host.Prefab("mine", "Mines");
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<mine_explode>().explosion = Host.Prefab("mine_explosion", "explosion_mine").transform;
		drop_mine dropper = Host.Thing("dropper", parent: ship).AddComponent<drop_mine>();
		dropper.mine = prefab;
		Engine.Step();
		// As with the rocket, the second press in the same moment is blocked by the rate of fire.
		dropper.MouseDown();
		dropper.MouseDown();
		Assert.Single(GameObject.FindGameObjectsWithTag("Mines"));
		Assert.True(drop_mine.MineFired);
		Engine.Run(2);
		// Setting the rate of fire to zero lets one mine drop on each of the next three frames,
		// for four mines in all.
		dropper.rateOfFire = 0;
		for (int i = 0; i < 3; i++)
		{
			Engine.Step();
			dropper.MouseDown();
		}
		Engine.Step();
		GameObject[] mines = GameObject.FindGameObjectsWithTag("Mines");
		// A Boats touch right after the drops leaves that mine in place, yet after the Run(2)
		// below the same kind of touch removes it. Mines need time before they can go off, and
		// Water never sets them off.
		Host.Touch(mines[3], "Boats");
		Assert.True(mines[3].activeSelf);
		Engine.Run(2);
		Host.Touch(mines[0], "Water");
		Assert.True(mines[0].activeSelf);
		string[] tags = { "Boats", "Player", "Mines", "Octopus_big" };
		// Each of the four tags, Boats, Player, Mines and Octopus_big, must deactivate its mine
		// and leave one explosion tagged explosion_mine.
		for (int i = 0; i < 4; i++) Host.Touch(mines[i], tags[i]);
		Assert.All(mines, m => Assert.False(m.activeSelf));
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("explosion_mine").Length);
	}

	static lasergun Laser()
	{
		GameObject go = Host.Thing("laser");
		lasergun gun = go.AddComponent<lasergun>();
		// Every public GameObject field of lasergun gets a new object with one child, so the test
		// can check GetChild(0) on the ship and the anchor without a prefab. Only LaserShip gets
		// an Animation.
		foreach (FieldInfo f in typeof(lasergun).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			GameObject part = new GameObject(f.Name);
			new GameObject("child").transform.parent = part.transform;
			f.SetValue(gun, part);
		}
		gun.LaserShip.AddComponent<Animation>();
		gun.LaserActivated = Host.Clip("activated");
		return gun;
	}

	[Fact]
	public void LaserShipOpensOnItsSlotAndTheBeamFollowsTheButton()
	{
		Fresh(2);
		lasergun gun = Laser();
		Engine.Step();
		// On the cannon slot the laser ship is hidden and the normal boat and anchor are shown.
		Assert.False(gun.LaserShip.activeSelf);
		Assert.True(gun.PlayerBoat.activeSelf);
		Assert.True(gun.Anchor.transform.GetChild(0).gameObject.activeSelf);
		// Switching to slot 7 plays Open and the activation sound once. It shows the ship and its
		// child and hides the boat, the anchor child and drop_mine.
		SwitchWeapons.changeWeapons = 7;
		Engine.Run(0.1f);
		Assert.True(gun.LaserShip.animation.IsPlaying("Open"));
		Assert.Single(gun.audio.played);
		Assert.True(gun.LaserShip.activeSelf && gun.LaserShip.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(gun.PlayerBoat.activeSelf || gun.Anchor.transform.GetChild(0).gameObject.activeSelf || gun.drop_mine.activeSelf);
		// Without LaserPowerup a held press makes no beam.
		gun.MouseDown();
		Engine.Run(0.5f);
		Assert.False(gun.LaserBeam.activeSelf);
		powerups_weapons.LaserPowerup = true;
		Engine.Step();
		gun.MouseDown();
		Assert.True(gun.LaserShip.animation.IsPlaying("Idle"));
		// The beam appears between 0.38 and 0.42 s after the press and goes within one step of
		// release.
		Engine.Run(0.38f);
		Assert.False(gun.LaserBeam.activeSelf);
		Engine.Run(0.04f);
		Assert.True(gun.LaserBeam.activeSelf);
		gun.MouseUp();
		Engine.Step();
		Assert.False(gun.LaserBeam.activeSelf);
		// A press released after 0.2 s must cancel the pending beam, so it stays off 0.4 s later.
		// A later held press shows it again within 0.5 s.
		gun.MouseDown();
		Engine.Run(0.2f);
		gun.MouseUp();
		Engine.Run(0.4f);
		Assert.False(gun.LaserBeam.activeSelf);
		gun.MouseDown();
		Engine.Run(0.5f);
		Assert.True(gun.LaserBeam.activeSelf);
		// LaserOut turns the beam off within one step even while the button is held.
		weapons_ammo.LaserOut = true;
		Engine.Step();
		Assert.False(gun.LaserBeam.activeSelf);
		SwitchWeapons.changeWeapons = 2;
		Engine.Step();
		Assert.True(gun.LaserShip.animation.IsPlaying("Close"));
		Assert.False(gun.LaserShip.activeSelf);
		Assert.True(gun.PlayerBoat.activeSelf && gun.Anchor.transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void LaserTargetWearsDownAndDetonates()
	{
		Fresh(2);
		GameObject target = Host.Thing("target");
		laser_destroy_all wall = target.AddComponent<laser_destroy_all>();
		// Three hit points: a Laser trigger stay and a particle collision from a Laser-tagged
		// object each remove one. The Water stay does not, which leaves 1.
		wall.hitPoints = 3;
		wall.explosion = Host.Prefab("boom").transform;
		ParticleEmitter smoke = new GameObject("smoke").AddComponent<ParticleEmitter>();
		smoke.transform.parent = target.transform;
		// A second target with default values is also in the scene, and ifDestroyed is still
		// expected to be exactly 1 after the first target is destroyed.
		Host.Thing("other_target").AddComponent<laser_destroy_all>();
		Engine.Step();
		Host.Touch(target, "Laser", "OnTriggerStay");
		target.SendMessage("OnParticleCollision", Host.Thing("beam", "Laser"));
		Host.Touch(target, "Water", "OnTriggerStay");
		Assert.Equal(1, wall.hitPoints);
		// The last hit brings the points to 0, but the destruction only happens on the next step.
		// There it spawns the explosion, sets the static ifDestroyed to 1 and hides the target.
		Host.Touch(target, "Laser", "OnTriggerStay");
		Assert.Equal(0, laser_destroy_all.ifDestroyed);
		Engine.Step();
		Assert.True(GameObject.Find("boom(Clone)"));
		Assert.Equal(1, laser_destroy_all.ifDestroyed);
		Assert.False(target.activeSelf);
		// The smoke is detached and stops emitting, so it is not hidden with the target.
		Assert.True(!smoke.emit && smoke.transform.parent == null);
		// ifDestroyed falls back to 0 within 2.1 s.
		Engine.Run(2.1f);
		Assert.Equal(0, laser_destroy_all.ifDestroyed);
	}

	[Fact]
	public void AmmoHudFollowsTheSelectedWeapon()
	{
		Fresh(2);
		weapons_ammo ammo = Ammo(new GameObject("weapons"));
		Text text = GameObject.Find("Ammo").GetComponent<Text>();
		RawImage bar = GameObject.Find("bar_ammo").GetComponent<RawImage>();
		Engine.Step();
		// The cannon slot shows 150 rounds in yellow with the bar 18 wide, and every icon but the
		// cannon's starts hidden.
		Assert.Equal("150", text.text);
		Assert.Equal(18, bar.rectTransform.sizeDelta.x);
		Assert.Equal(Color.yellow, text.color);
		Assert.All(Icons.Skip(1), i => Assert.False(GameObject.Find(i).GetComponent<RawImage>().enabled));
		// Unlocking rocket and thunder shows just their icons. On slot 3 the label switches to the
		// rocket count of 10.
		powerups_weapons.RocketPowerup = powerups_weapons.ThunPowerup = true;
		SwitchWeapons.changeWeapons = 3;
		Engine.Step();
		Assert.True(GameObject.Find("Weapons_rocket").GetComponent<RawImage>().enabled);
		Assert.True(GameObject.Find("Weapons_thunder").GetComponent<RawImage>().enabled);
		Assert.False(GameObject.Find("Weapons_fire").GetComponent<RawImage>().enabled);
		Assert.Equal("10", text.text);
		// A zero count sets RocketOut and turns the icon black and the text red. RocketsAmmo
		// refills it, clears the flag, restores white and yellow, and the bar width becomes 20.
		ammo.RocketAmmo = 0;
		Engine.Step();
		Assert.True(weapons_ammo.RocketOut);
		Assert.Equal(Color.black, GameObject.Find("Weapons_rocket").GetComponent<RawImage>().color);
		Assert.Equal(Color.red, text.color);
		Assert.Equal("0", text.text);
		ammo.RocketsAmmo();
		Engine.Step();
		Assert.False(weapons_ammo.RocketOut);
		Assert.Equal(Color.white, GameObject.Find("Weapons_rocket").GetComponent<RawImage>().color);
		Assert.Equal(Color.yellow, text.color);
		Assert.Equal(20, bar.rectTransform.sizeDelta.x);
		// Setting each count to 1000 must clamp it to the cap at the same index. For example,
		// CanAmmo becomes 800 and MineAmmo 20.
		int[] caps = { 800, 50, 600, 400, 20, 500, 70, 20 };
		string[] counts = { "CanAmmo", "RocketAmmo", "FireAmmo", "IceAmmo", "MineAmmo", "LaserAmmo", "StunAmmo", "ThunAmmo" };
		foreach (string c in counts) typeof(weapons_ammo).GetField(c).SetValue(ammo, 1000);
		Engine.Step();
		Assert.Equal(caps, counts.Select(c => (int)typeof(weapons_ammo).GetField(c).GetValue(ammo)));
	}

	[Fact]
	public void EmptyCannonRefillsToOneAtMostOnceEachFourSeconds()
	{
		Fresh(2);
		weapons_ammo ammo = Ammo(new GameObject("weapons"));
		// The first time the cannon runs dry it is given 1 round at once. The second time it stays
		// at 0 and is marked out, with a black icon and red text.
		ammo.CanAmmo = 0;
		Engine.Step();
		Assert.Equal(1, ammo.CanAmmo);
		Assert.False(weapons_ammo.CanOut);
		ammo.CanAmmo = 0;
		Engine.Step();
		Assert.True(weapons_ammo.CanOut);
		Assert.Equal(Color.black, GameObject.Find("Weapons_cannon_single").GetComponent<RawImage>().color);
		Assert.Equal(Color.red, GameObject.Find("Ammo").GetComponent<Text>().color);
		// The next refill comes between 3.7 and 4.1 s later, back to 1 round, and clears the out
		// flag and the black icon.
		Engine.Run(3.7f);
		Assert.Equal(0, ammo.CanAmmo);
		Engine.Run(0.4f);
		Assert.Equal(1, ammo.CanAmmo);
		Assert.False(weapons_ammo.CanOut);
		Assert.Equal(Color.white, GameObject.Find("Weapons_cannon_single").GetComponent<RawImage>().color);
	}

	[Fact]
	public void HeldThrowerTakesOneAmmoAFrame()
	{
		Fresh(4);
		powerups_weapons.FirePowerup = true;
		weapons_ammo ammo = Ammo(new GameObject("weapons"));
		GameObject thrower = Host.Thing("thrower");
		thrower.AddComponent<ParticleSystem>();
		shoot_fire_front fire = thrower.AddComponent<shoot_fire_front>();
		Engine.Step();
		// Fire held for 0.2 s and then released leaves FireAmmo at 140. Nothing is taken after
		// release, since the second 0.2 s is included in the check.
		fire.MouseDown();
		Engine.Run(0.2f);
		fire.MouseUp();
		Engine.Run(0.2f);
		Assert.Equal(140, ammo.FireAmmo);
	}

	[Theory]
	[InlineData(typeof(ammo_script_cannons), "CanAmmo", 50)]
	[InlineData(typeof(ammo_script_rocket), "RocketAmmo", 10)]
	[InlineData(typeof(ammo_script_fire), "FireAmmo", 50)]
	[InlineData(typeof(ammo_script_ice), "IceAmmo", 70)]
	[InlineData(typeof(ammo_script_mines), "MineAmmo", 5)]
	[InlineData(typeof(laser_ammo), "LaserAmmo", 40)]
	public void AmmoPickupAddsItsAmountOnceAndHides(System.Type type, string count, int amount)
	{
		// Slot 0 is used, so no weapon slot is selected while the pickups are tested.
		Fresh(0);
		GameObject weapons = new GameObject("weapons");
		weapons_ammo ammo = Ammo(weapons);
		FieldInfo field = typeof(weapons_ammo).GetField(count);
		int before = (int)field.GetValue(ammo);
		GameObject pickup = Host.Thing("pickup");
		// Each pickup is pointed at the object holding weapons_ammo through its WeaponsActivate
		// field.
		type.GetField("WeaponsActivate").SetValue(Host.Add(pickup, type), weapons);
		// Enemy touches are ignored, and a second Player touch must not add the amount again.
		Host.Touch(pickup, "Enemy");
		Host.Touch(pickup, "Player");
		Host.Touch(pickup, "Player");
		Assert.Equal(before + amount, field.GetValue(ammo));
		Assert.True(pickup.animation.IsPlaying("Take"));
		// The pickup hides between 0.38 and 0.42 s after it is taken.
		Engine.Run(0.38f);
		Assert.True(pickup.activeSelf);
		Engine.Run(0.04f);
		Assert.False(pickup.activeSelf);
	}

	[Fact]
	public void PowerUpsUnlockWeaponsAndSaveTheSavedOnes()
	{
		string file = Fresh(2);
		GameObject ship = Host.Thing("Player", "Player");
		powerups_weapons powerups = ship.AddComponent<powerups_weapons>();
		powerups.TakeSound = Host.Clip("take");
		powerups.Rocket_Powerup = Host.Thing("rocket_box");
		powerups.Stun_Powerup = Host.Thing("stun_box");
		Engine.Step();
		// Both boxes play Take, and the take sound plays once per box.
		Host.Touch(ship, "Rocket_Powerup");
		Host.Touch(ship, "Stun_Powerup");
		Assert.True(powerups.Rocket_Powerup.animation.IsPlaying("Take"));
		Assert.Equal(2, ship.audio.played.Count);
		// The unlock flags stay false for the first step and are true within 0.1 s. Only the
		// rocket is written to PlayerPrefs under "Rocket".
		Engine.Step();
		Assert.False(powerups_weapons.RocketPowerup);
		Engine.Run(0.1f);
		Assert.True(powerups_weapons.RocketPowerup);
		Assert.True(powerups_weapons.StunPowerup);
		Assert.Equal(1, PlayerPrefs.GetInt("Rocket"));
		// The boxes hide between 0.6 and 0.7 s after being touched.
		Engine.Run(0.5f);
		Assert.True(powerups.Rocket_Powerup.activeSelf);
		Engine.Run(0.1f);
		Assert.False(powerups.Rocket_Powerup.activeSelf);
		Assert.False(powerups.Stun_Powerup.activeSelf);
		// After quitting, a fresh start is pointed at the first run's prefs file. A new component
		// restores only the saved rocket, while stun, which was not saved, and fire stay locked.
		Application.Quit();
		Fresh(2);
		System.Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		new GameObject("ship").AddComponent<powerups_weapons>();
		Engine.Step();
		Assert.True(powerups_weapons.RocketPowerup);
		Assert.False(powerups_weapons.FirePowerup);
		Assert.False(powerups_weapons.StunPowerup);
	}
}
