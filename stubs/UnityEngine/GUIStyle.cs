// Part of the engine stand-in (stubs/UnityEngine): the look of a GUI element; holds its settings.
namespace UnityEngine
{
	public sealed class GUIStyle
	{
		public GUIStyle()
		{
			name = string.Empty;
			normal = new GUIStyleState();
			hover = new GUIStyleState();
			active = new GUIStyleState();
			focused = new GUIStyleState();
			onNormal = new GUIStyleState();
			onHover = new GUIStyleState();
			onActive = new GUIStyleState();
			onFocused = new GUIStyleState();
			padding = new RectOffset();
			margin = new RectOffset();
			border = new RectOffset();
			overflow = new RectOffset();
			alignment = TextAnchor.UpperLeft;
			stretchWidth = true;
		}

		public GUIStyle(GUIStyle other) : this()
		{
			if (other == null)
			{
				return;
			}
			name = other.name;
			normal = other.normal.Copy();
			hover = other.hover.Copy();
			active = other.active.Copy();
			focused = other.focused.Copy();
			onNormal = other.onNormal.Copy();
			onHover = other.onHover.Copy();
			onActive = other.onActive.Copy();
			onFocused = other.onFocused.Copy();
			padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
			margin = new RectOffset(other.margin.left, other.margin.right, other.margin.top, other.margin.bottom);
			border = new RectOffset(other.border.left, other.border.right, other.border.top, other.border.bottom);
			overflow = new RectOffset(other.overflow.left, other.overflow.right, other.overflow.top, other.overflow.bottom);
			alignment = other.alignment;
			fontSize = other.fontSize;
			fontStyle = other.fontStyle;
			font = other.font;
			wordWrap = other.wordWrap;
			richText = other.richText;
			clipping = other.clipping;
			fixedWidth = other.fixedWidth;
			fixedHeight = other.fixedHeight;
			stretchWidth = other.stretchWidth;
			stretchHeight = other.stretchHeight;
			contentOffset = other.contentOffset;
		}

		/// <summary>
		/// A style by name from the current skin ("Label", "button"...), as Unity converts a string.
		/// </summary>
		public static implicit operator GUIStyle(string str)
		{
			return GUI.skin.GetStyle(str);
		}

		public static GUIStyle none
		{
			get { return new GUIStyle(); }
		}

		public string name { get; set; }
		public GUIStyleState normal { get; set; }
		public GUIStyleState hover { get; set; }
		public GUIStyleState active { get; set; }
		public GUIStyleState focused { get; set; }
		public GUIStyleState onNormal { get; set; }
		public GUIStyleState onHover { get; set; }
		public GUIStyleState onActive { get; set; }
		public GUIStyleState onFocused { get; set; }
		public RectOffset padding { get; set; }
		public RectOffset margin { get; set; }
		public RectOffset border { get; set; }
		public RectOffset overflow { get; set; }
		public TextAnchor alignment { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public Font font { get; set; }
		public bool wordWrap { get; set; }
		public bool richText { get; set; }
		public TextClipping clipping { get; set; }
		public float fixedWidth { get; set; }
		public float fixedHeight { get; set; }
		public bool stretchWidth { get; set; }
		public bool stretchHeight { get; set; }
		public Vector2 contentOffset { get; set; }

		public float lineHeight
		{
			get { return (fontSize > 0 ? fontSize : 13) * 1.2f; }
		}

		/// <summary>
		/// An estimate of the text's size: half the font size a character, 1.2 font sizes a line, plus padding.
		/// </summary>
		public Vector2 CalcSize(GUIContent content)
		{
			string text = content != null ? content.text : string.Empty;
			string[] lines = text.Split('\n');
			int longest = 0;
			foreach (string l in lines)
			{
				if (l.Length > longest)
				{
					longest = l.Length;
				}
			}
			float size = fontSize > 0 ? fontSize : 13;
			return new Vector2(longest * size * 0.5f + padding.horizontal, lines.Length * lineHeight + padding.vertical);
		}

		public float CalcHeight(GUIContent content, float width)
		{
			Vector2 size = CalcSize(content);
			if (!wordWrap || width <= 0f || size.x <= width)
			{
				return size.y;
			}
			return Mathf.Ceil(size.x / width) * size.y;
		}
	}
}
