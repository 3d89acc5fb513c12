// Stand-in for the Unity engine: the host's part, with no Unity counterpart. Unity runs the frame
// loop, input and level loading; here the host program (or a test) drives them through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int readyFrame;
		}

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static double time;
		internal static object pendingLevel;
		static double unscaled;
		static int frame;
		static HashSet<string> pressed = new HashSet<string>(), released = new HashSet<string>();

		/// <summary>True once the game called Application.Quit.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>
		/// One frame: time moves on by deltaTime × timeScale, Start and then Update run, due
		/// coroutines and Invokes resume, then destroys and a pending level load are carried out.
		/// </summary>
		public static void Step(float deltaTime = 0.02f)
		{
			frame++;
			double dt = (double)(decimal)deltaTime;
			unscaled += dt;
			Time.deltaTime = deltaTime * Time.timeScale;
			time += dt * (double)(decimal)Time.timeScale;
			Input.down = pressed;
			Input.up = released;
			pressed = new HashSet<string>();
			released = new HashSet<string>();

			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours)
				if (Runs(b) && !b.started)
				{
					b.started = true;
					Call(b, b.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes), new object[0]);
				}
			foreach (MonoBehaviour b in behaviours)
				if (Runs(b) && b.started)
					Call(b, b.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes), new object[0]);

			foreach (Routine r in routines.ToList())
				if (routines.Contains(r) && r.readyFrame <= frame && time + 1e-6 >= r.resumeAt)
					Advance(r);

			foreach (Invocation i in invokes.ToList())
				if (time + 1e-6 >= i.at)
				{
					invokes.Remove(i);
					if (i.owner) Call(i.owner, i.owner.GetType().GetMethod(i.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes), new object[0]);
				}

			foreach (KeyValuePair<Object, double> d in destroys.ToList())
				if (time + 1e-6 >= d.Value)
				{
					destroys.Remove(d);
					d.Key.DestroyNow();
				}

			if (pendingLevel != null)
			{
				object level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in scene.Where(g => g.transform.parent == null && !g.keepOnLoad).ToList())
					go.DestroyNow();
				if (level is int index) Application.loadedLevel = index;
				else Application.loadedLevelName = (string)level;
			}
		}

		/// <summary>Frames until that much unscaled time has passed.</summary>
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			double end = unscaled + (double)(decimal)seconds - 1e-6;
			while (unscaled < end) Step(deltaTime);
		}

		/// <summary>Input.GetButtonDown(button) is true during the next frame.</summary>
		public static void Press(string button)
		{
			pressed.Add(button);
		}

		/// <summary>Input.GetButtonUp(button) is true during the next frame.</summary>
		public static void Release(string button)
		{
			released.Add(button);
		}

		/// <summary>
		/// A fresh start: empties the scene, time, input and level record, and drops PlayerPrefs
		/// from memory, so the next use reads the file again.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in scene.ToList()) go.DestroyNow();
			scene.Clear();
			routines.Clear();
			invokes.Clear();
			destroys.Clear();
			Physics.ignored.Clear();
			time = unscaled = 0;
			frame = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			pressed.Clear();
			released.Clear();
			Input.down.Clear();
			Input.up.Clear();
			pendingLevel = null;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			QuitRequested = false;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			QualitySettings.currentLevel = QualityLevel.Good;
			Screen.Reset();
			PlayerPrefs.Forget();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs(MonoBehaviour b)
		{
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void Awake(MonoBehaviour b)
		{
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call(b, b.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes), new object[0]);
		}

		/// <summary>Calls a script's method; one that returns IEnumerator starts as a coroutine.</summary>
		internal static void Call(MonoBehaviour b, MethodInfo method, object[] args)
		{
			if (method == null) return;
			object result;
			try
			{
				result = method.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator routine) StartRoutine(b, routine);
		}

		/// <summary>Runs to the first yield at once; an inactive object starts no coroutine, as in Unity.</summary>
		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			if (!owner.gameObject.activeInHierarchy) return;
			Advance(new Routine { owner = owner, body = body });
		}

		static void Advance(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext()) return;
			if (!r.owner || !r.owner.gameObject.activeInHierarchy) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = wait != null ? time + wait.seconds : 0;
			r.readyFrame = frame + 1;
			routines.Add(r);
		}

		/// <summary>A coroutine stops when its object is deactivated or destroyed.</summary>
		internal static void StopRoutines()
		{
			routines.RemoveAll(r => !r.owner || !r.owner.gameObject.activeInHierarchy);
		}
	}
}
