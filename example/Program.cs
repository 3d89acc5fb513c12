// The start: a short voyage through the game's real scripts. This program does Unity's part as
// host: it builds the objects a scene would hold, runs frames, and delivers what Unity's physics
// and buttons would (trigger contacts and the fire button), then prints what the scripts computed.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static void Main()
	{
		Engine.Reset();

		// The HUD objects the scripts look up by name.
		foreach (string name in new[] { "Weapons_cannon_single", "Weapons_rocket", "Weapons_fire", "Weapons_ice", "Weapons_mine", "Weapons_oil",
			"Weapons_electricball", "Weapons_thunder", "bar_ammo", "healthbar",
			"Chest_collectables_menu", "Coin_collectables_menu", "Map_collectables_menu", "Diamond_collectables_menu" })
			new GameObject(name).AddComponent<RawImage>();
		foreach (string name in new[] { "Ammo", "Treasures", "Coin_aztec_count", "Map" })
			new GameObject(name).AddComponent<Text>();

		// Prefabs live under an inactive holder, so only their copies take part in the voyage.
		GameObject prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		GameObject cannonball = Prefab(prefabs, "cannonball", "Cannonball");
		cannonball.AddComponent<Rigidbody>();
		cannonball.AddComponent<destroy_cannonball_water>();
		GameObject explosion = Prefab(prefabs, "explosion", "Untagged");
		GameObject wreck = Prefab(prefabs, "big_boat_wreck", "Untagged");
		wreck.AddComponent<Rigidbody>();
		GameObject fire = Prefab(prefabs, "ship_fire", "Untagged");

		// The player's ship, with its front cannon.
		GameObject player = Ship("Player", "Player");
		Player_damage damage = player.AddComponent<Player_damage>();
		player.AddComponent<player_healthbar>();
		player.AddComponent<SwitchWeapons>();
		weapons_ammo ammo = player.AddComponent<weapons_ammo>();
		GameObject cannonObject = new GameObject("cannon_front");
		cannonObject.transform.parent = player.transform;
		cannonObject.AddComponent<AudioSource>();
		Cannonball_front cannon = cannonObject.AddComponent<Cannonball_front>();
		cannon.cannonball = cannonball;

		// An enemy boat ahead, drifting.
		GameObject enemy = Ship("big_boat", "Boats");
		enemy.transform.Translate(new Vector3(0, 0, 20));
		enemy.AddComponent<Rigidbody>().velocity = new Vector3(1, 0, 0);
		big_boat_damage boat = enemy.AddComponent<big_boat_damage>();
		boat.explosion = explosion.transform;
		boat.deadReplacement = wreck.GetComponent<Rigidbody>();
		boat.Fire = fire;

		// A coin to take, and the level's collectable counter.
		GameObject coin = new GameObject("coin");
		coin.AddComponent<AudioSource>();
		coin.AddComponent<Animation>();
		GameObject counter = new GameObject("bonuses");
		counter.AddComponent<bonuses>();
		coin.AddComponent<take_coin>().Coins = counter;

		Engine.Step();
		Console.WriteLine("Setting sail: ammo " + Text("Ammo") + ", coins " + Text("Coin_aztec_count") + ", health bar " + Bar() + ".");

		// The fire button is held; each cannonball that leaves the cannon reaches the enemy.
		cannon.MouseDown();
		int shots = 0;
		while (enemy.activeSelf && shots < 20)
		{
			Engine.Step();
			GameObject ball = GameObject.Find("cannonball(Clone)");
			if (!ball) continue;
			shots++;
			enemy.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
			ball.SendMessage("OnTriggerEnter", enemy.GetComponent<Collider>());
			Engine.Step();
			Console.WriteLine("Shot " + shots + ": ammo " + Text("Ammo") + ", enemy hitPoints " + boat.hitPoints + ".");
			Engine.Run(1.5f);
		}
		cannon.MouseUp();
		Engine.Run(1);
		GameObject sunk = GameObject.Find("big_boat_wreck(Clone)");
		Console.WriteLine(enemy.activeSelf ? "The enemy boat is still afloat." : "The enemy boat sank; its wreck drifts at " + sunk.GetComponent<Rigidbody>().velocity + ".");

		// The ship sails through the coin.
		coin.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Engine.Run(0.5f);
		Console.WriteLine("Coin taken: coins " + Text("Coin_aztec_count") + ", the coin is " + (coin.activeSelf ? "still there" : "gone") + ".");

		// An enemy cannonball hits the ship.
		GameObject enemyBall = new GameObject("enemy_cannonball");
		enemyBall.tag = "Cannonball_enemy";
		player.SendMessage("OnTriggerEnter", enemyBall.AddComponent<BoxCollider>());
		Engine.Run(0.5f);
		Console.WriteLine("Hit by the enemy: hitPoints " + Player_damage.hitPoints + ", health bar " + Bar() + ", ammo " + Text("Ammo") + ".");
	}

	static GameObject Prefab(GameObject holder, string name, string tag)
	{
		GameObject prefab = new GameObject(name);
		prefab.tag = tag;
		prefab.AddComponent<BoxCollider>();
		prefab.AddComponent<AudioSource>();
		prefab.transform.parent = holder.transform;
		return prefab;
	}

	/// <summary>A hull with the Plane001 child and the 19 materials the damage scripts flash.</summary>
	static GameObject Ship(string name, string tag)
	{
		GameObject ship = new GameObject(name);
		ship.tag = tag;
		ship.AddComponent<BoxCollider>();
		ship.AddComponent<AudioSource>();
		GameObject hull = new GameObject("Plane001");
		hull.transform.parent = ship.transform;
		Material[] materials = new Material[19];
		for (int i = 0; i < materials.Length; i++) materials[i] = new Material();
		hull.AddComponent<Renderer>().materials = materials;
		return ship;
	}

	static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	static string Bar()
	{
		RawImage bar = GameObject.Find("healthbar").GetComponent<RawImage>();
		return bar.rectTransform.sizeDelta.x + " wide, " + (bar.color.g == 1 && bar.color.r == 0 ? "green" : bar.color.r == 1 && bar.color.g == 0 ? "red" : "yellow");
	}
}
