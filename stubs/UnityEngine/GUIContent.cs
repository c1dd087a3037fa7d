// Part of the engine stand-in (stubs/UnityEngine): the text, image and tooltip of a GUI element.
namespace UnityEngine
{
	public class GUIContent
	{
		public static GUIContent none
		{
			get { return new GUIContent(string.Empty); }
		}

		public GUIContent()
		{
			text = string.Empty;
			tooltip = string.Empty;
		}

		public GUIContent(string text) : this(text, null, string.Empty)
		{
		}

		public GUIContent(Texture image) : this(string.Empty, image, string.Empty)
		{
		}

		public GUIContent(string text, Texture image) : this(text, image, string.Empty)
		{
		}

		public GUIContent(string text, string tooltip) : this(text, null, tooltip)
		{
		}

		public GUIContent(string text, Texture image, string tooltip)
		{
			this.text = text ?? string.Empty;
			this.image = image;
			this.tooltip = tooltip ?? string.Empty;
		}

		public GUIContent(GUIContent src) : this(src.text, src.image, src.tooltip)
		{
		}

		public string text { get; set; }

		public Texture image { get; set; }

		public string tooltip { get; set; }
	}
}
