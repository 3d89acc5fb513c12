// Stand-in for the Unity engine: the UI components the scripts switch and colour; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;

		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class RawImage : Graphic
	{
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Button : Behaviour
	{
	}
}
