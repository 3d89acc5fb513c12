// Stand-in for the Unity engine's bundled Boo and UnityScript runtime classes, and an empty
// SocialPlatforms type so that its namespace exists.
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins as text: "x" + 2 is "x2".</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public void Add(object value)
		{
			items.Add(value);
		}

		public object this[int index]
		{
			get { return items[index]; }
		}

		public int length { get { return items.Count; } }
	}
}
