// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour, with coroutines and
// Invoke run by the stand-in's frame loop (Engine).
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component GetComponentInChildren(Type type)
		{
			return gameObject.ComponentInChildren(type);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return (T)gameObject.ComponentInChildren(typeof(T));
		}

		public void BroadcastMessage(string methodName)
		{
			gameObject.Broadcast(methodName, null, false);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			gameObject.Broadcast(methodName, parameter, true);
		}

		/// <summary>A copy of this component for Instantiate; scripts get their fields copied by GameObject.</summary>
		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}

		internal override void DestroyNow()
		{
			base.DestroyNow();
			// A whole object's destruction removes nothing and stops its coroutines once, itself.
			if (gameObject.destroyed) return;
			gameObject.components.Remove(this);
			Engine.StopRoutines();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled here only changes the flag, unlike Unity, which also calls the script's
		/// OnEnable or OnDisable.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Returns nothing in this stub, unlike Unity, whose StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.routines.RemoveAll(r => r.owner == this);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Engine.time + time });
		}

		internal override Component Copy()
		{
			return (Component)Activator.CreateInstance(GetType(), true);
		}
	}
}
