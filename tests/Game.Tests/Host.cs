using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the host's part for the tests: a fresh engine with a PlayerPrefs file of its own, and the
/// objects a scene would hold.
/// </summary>
static class Host
{
	public static string Fresh()
	{
		string file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		Engine.Reset();
		return file;
	}

	public static RawImage Image(string name)
	{
		return new GameObject(name).AddComponent<RawImage>();
	}

	public static Text Label(string name)
	{
		return new GameObject(name).AddComponent<Text>();
	}

	/// <summary>An object with a collider, a sound source and an animation, as most scripts expect.</summary>
	public static GameObject Thing(string name, string tag = "Untagged", GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.AddComponent<BoxCollider>();
		go.AddComponent<AudioSource>();
		go.AddComponent<Animation>();
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>Adds a script named by its type, for tests that drive several scripts of one shape.</summary>
	public static MonoBehaviour Add(GameObject go, Type type)
	{
		return (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	/// <summary>A prefab kept under an inactive holder, so that only its copies run.</summary>
	public static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject holder = GameObject.Find("prefabs") ?? new GameObject("prefabs");
		holder.SetActive(false);
		return Thing(name, tag, holder);
	}

	/// <summary>A hull: the named child with the 19 materials the damage scripts flash.</summary>
	public static Material[] Hull(GameObject ship, string child = "Plane001")
	{
		Material[] materials = new Material[19];
		for (int i = 0; i < materials.Length; i++) materials[i] = new Material();
		new GameObject(child).transform.parent = ship.transform;
		ship.transform.Find(child).gameObject.AddComponent<Renderer>().materials = materials;
		return materials;
	}

	/// <summary>Delivers a trigger contact with an object of that tag, as Unity's physics would.</summary>
	public static void Touch(GameObject target, string tag, string message = "OnTriggerEnter")
	{
		target.SendMessage(message, Thing("toucher", tag).GetComponent<Collider>());
	}

	public static AudioClip Clip(string name, float seconds = 1)
	{
		return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
	}

	/// <summary>Sends a message to the component's object, as Unity's mouse and physics events do.</summary>
	public static void Send(this Component c, string message)
	{
		c.gameObject.SendMessage(message);
	}

	public static bool Played(GameObject go, AudioClip clip)
	{
		return go.audio.played.Contains(clip);
	}
}
