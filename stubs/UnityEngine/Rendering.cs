// Stand-in for the Unity engine: renderers, materials, textures, meshes, particles and animation
// that keep their state, with nothing drawn.
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }

		internal Material Clone()
		{
			return (Material)MemberwiseClone();
		}
	}

	public class Renderer : Component
	{
		Material[] list = new Material[0];

		public bool enabled { get; set; } = true;

		/// <summary>The same Material objects each time, so a colour set on one stays.</summary>
		public Material[] materials
		{
			get { return list; }
			set { list = value; }
		}

		public Material material
		{
			get
			{
				if (list.Length == 0) list = new[] { new Material() };
				return list[0];
			}
			set
			{
				if (list.Length == 0) list = new Material[1];
				list[0] = value;
			}
		}

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.list = list.Select(m => m ? m.Clone() : m).ToArray();
			return copy;
		}
	}

	public class Mesh : Object
	{
		Vector3[] points = new Vector3[0];

		public Vector3[] vertices
		{
			get { return (Vector3[])points.Clone(); }
			set { points = (Vector3[])value.Clone(); }
		}
	}

	public class MeshFilter : Component
	{
		Mesh assigned;
		bool own;

		/// <summary>The object's own copy of the mesh, made on first use.</summary>
		public Mesh mesh
		{
			get
			{
				if (!own && assigned)
				{
					assigned = new Mesh { vertices = assigned.vertices, name = assigned.name };
					own = true;
				}
				return assigned;
			}
			set
			{
				assigned = value;
				own = false;
			}
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; }
		public float minEmission { get; set; }
		public float maxEmission { get; set; }
		public float minEnergy { get; set; }
		public float maxEnergy { get; set; }
		public float minSize { get; set; }
		public float maxSize { get; set; }
	}

	/// <summary>One clip plays at a time, from Play until Stop or another Play.</summary>
	public class Animation : Behaviour
	{
		string playing;

		public string clip { get; set; }

		public bool Play()
		{
			return Play(clip);
		}

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void Stop()
		{
			playing = null;
		}

		public void Stop(string name)
		{
			if (playing == name) playing = null;
		}

		public bool IsPlaying(string name)
		{
			return playing != null && playing == name;
		}
	}
}
