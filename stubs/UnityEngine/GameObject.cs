// Stand-in for the Unity engine: GameObject, with a plain scene list, components, activation and
// messages sent by name through reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.scene.Add(this);
		}

		public string tag { get; set; } = "Untagged";

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy
		{
			get { return !destroyed && active && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only Awake runs on activation in this stub; Unity also calls OnEnable when activating
		/// and OnDisable when deactivating.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value) AwakeTree();
			else Engine.StopRoutines();
		}

		public T AddComponent<T>() where T : Component
		{
			if (typeof(UI.Graphic).IsAssignableFrom(typeof(T)) && !(transform is RectTransform))
			{
				RectTransform rect = new RectTransform();
				rect.CopyPlace(transform);
				components[0] = rect;
				rect.gameObject = this;
			}
			T c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			if (activeInHierarchy) Engine.Awake(c as MonoBehaviour);
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && c);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		internal Component ComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			Component own = GetComponent(type);
			if (own) return own;
			foreach (Transform child in transform.children)
			{
				Component found = child.gameObject.ComponentInChildren(type);
				if (found) return found;
			}
			return null;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		/// <summary>
		/// Compares the whole name only; Unity also reads a name containing '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws for a tag that is
		/// not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		/// <summary>
		/// A message nobody receives passes silently here, unlike Unity, which logs an error by
		/// default.
		/// </summary>
		public void SendMessage(string methodName)
		{
			Deliver(methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			Deliver(methodName, value, true);
		}

		internal void Broadcast(string methodName, object value, bool hasValue)
		{
			if (!activeInHierarchy) return;
			Deliver(methodName, value, hasValue);
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Broadcast(methodName, value, hasValue);
		}

		/// <summary>
		/// Calls every method of that name on the MonoBehaviours; a method with no parameter is
		/// called without the value, a numeric value is converted to the parameter's type.
		/// </summary>
		void Deliver(string methodName, object value, bool hasValue)
		{
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				if (!b) continue;
				MethodInfo[] methods = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == methodName && m.GetParameters().Length <= 1).ToArray();
				MethodInfo method = methods.FirstOrDefault(m => m.GetParameters().Length == (hasValue ? 1 : 0)) ?? methods.FirstOrDefault(m => m.GetParameters().Length == 0);
				if (method == null) continue;
				object[] args = new object[0];
				if (method.GetParameters().Length == 1)
				{
					Type p = method.GetParameters()[0].ParameterType;
					args = new object[] { value is IConvertible && p.IsPrimitive ? Convert.ChangeType(value, p) : value };
				}
				Engine.Call(b, method, args);
			}
		}

		internal GameObject CloneTree(Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			List<KeyValuePair<Component, Component>> made = new List<KeyValuePair<Component, Component>>();
			foreach (Component c in components.Skip(1))
			{
				Component cc = c.Copy();
				copy.Attach(cc);
				map[c] = cc;
				made.Add(new KeyValuePair<Component, Component>(c, cc));
			}
			foreach (Transform child in transform.children)
			{
				GameObject childCopy = child.gameObject.CloneTree(map);
				childCopy.transform.SetParentLocal(copy.transform);
			}
			foreach (KeyValuePair<Component, Component> pair in made)
				if (pair.Key is MonoBehaviour) CopyFields(pair.Key, pair.Value, map);
			return copy;
		}

		/// <summary>
		/// Copies the script's serialized fields (public, not NonSerialized), pointing references
		/// into the copied hierarchy at their copies, as Unity's Instantiate does.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				// Private fields marked SerializeField are not copied here, unlike Unity's
				// Instantiate, which copies them too.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					object v = f.GetValue(from);
					if (v is Object o && map.ContainsKey(o)) v = map[o];
					else if (v is Object[] array)
					{
						Object[] mapped = (Object[])array.Clone();
						for (int i = 0; i < mapped.Length; i++)
							if (!ReferenceEquals(mapped[i], null) && map.ContainsKey(mapped[i])) mapped[i] = map[mapped[i]];
						v = mapped;
					}
					f.SetValue(to, v);
				}
			}
			((Behaviour)to).enabled = ((Behaviour)from).enabled;
		}

		internal void AwakeTree()
		{
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Awake(b);
			foreach (Transform child in transform.children.ToList())
				child.gameObject.AwakeTree();
		}

		/// <summary>
		/// No OnDestroy is called on the scripts here, unlike Unity.
		/// </summary>
		internal override void DestroyNow()
		{
			if (destroyed) return;
			base.DestroyNow();
			foreach (Transform child in transform.children.ToList())
				child.gameObject.DestroyNow();
			foreach (Component c in components)
				c.DestroyNow();
			if (transform.parentTransform != null) transform.parentTransform.children.Remove(transform);
			Engine.scene.Remove(this);
			Engine.StopRoutines();
		}
	}
}
