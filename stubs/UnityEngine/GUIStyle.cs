// Part of the engine stand-in (stubs/UnityEngine): the look of a GUI element; holds its settings.
namespace UnityEngine
{
	public sealed class GUIStyle
	{
		public GUIStyle()
		{
			name = string.Empty;
			normal = new GUIStyleState();
			alignment = TextAnchor.UpperLeft;
		}

		public GUIStyle(GUIStyle other) : this()
		{
			if (other == null)
			{
				return;
			}
			name = other.name;
			normal = other.normal.Copy();
			alignment = other.alignment;
			fontSize = other.fontSize;
		}

		/// <summary>
		/// A style by name from the current skin ("Label", "button"...), as Unity converts a string.
		/// </summary>
		public static implicit operator GUIStyle(string str)
		{
			return GUI.skin.GetStyle(str);
		}

		public string name { get; set; }
		public GUIStyleState normal { get; set; }
		public TextAnchor alignment { get; set; }
		public int fontSize { get; set; }
	}
}
