// Stand-in for the Unity engine's bundled UnityScript runtime class, and an empty
// SocialPlatforms type so that its namespace exists.
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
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
