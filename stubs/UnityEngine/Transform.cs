// Stand-in for the Unity engine: Transform and RectTransform, a plain hierarchy with world
// position and rotation (no scale).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// A hierarchy of local position and rotation from which world values are derived. Unlike
	/// Unity, it has no scale, and position has no setter.
	/// </summary>
	public class Transform : Component
	{
		internal Vector3 localPosition = Vector3.zero;
		internal Quaternion localRotation = Quaternion.identity;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : parentTransform.rotation.Inverse() * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				localPosition = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
				rotation = r;
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		internal void CopyPlace(Transform from)
		{
			localPosition = from.localPosition;
			localRotation = from.localRotation;
			parentTransform = from.parentTransform;
			if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(from)] = this;
			children = from.children;
			foreach (Transform child in children) child.parentTransform = this;
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// Looks only at direct children and matches the exact name. Unity's Find also takes
		/// slash-separated paths.
		/// </summary>
		public Transform Find(string name)
		{
			return children.FirstOrDefault(c => c.name == name);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation.Apply(direction);
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation.Apply(point);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			return rotation.Inverse().Apply(point - position);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			Vector3 world = rotation.Apply(translation);
			localPosition = localPosition + (parentTransform == null ? world : parentTransform.rotation.Inverse().Apply(world));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }
	}
}
