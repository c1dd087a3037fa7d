// Part of the engine stand-in (stubs/UnityEngine): the set of GUI styles.
using System;

namespace UnityEngine
{
	public sealed class GUISkin : ScriptableObject
	{
		public GUISkin()
		{
			box = Named("box");
			button = Named("button");
			toggle = Named("toggle");
			label = Named("label");
			textField = Named("textfield");
			textArea = Named("textarea");
			window = Named("window");
			horizontalSlider = Named("horizontalslider");
			horizontalSliderThumb = Named("horizontalsliderthumb");
			verticalSlider = Named("verticalslider");
			verticalSliderThumb = Named("verticalsliderthumb");
			horizontalScrollbar = Named("horizontalscrollbar");
			verticalScrollbar = Named("verticalscrollbar");
			scrollView = Named("scrollview");
			customStyles = new GUIStyle[0];
			label.normal.textColor = Color.white;
			button.normal.textColor = Color.white;
			toggle.normal.textColor = Color.white;
			button.alignment = TextAnchor.MiddleCenter;
		}

		private static GUIStyle Named(string name)
		{
			GUIStyle s = new GUIStyle();
			s.name = name;
			return s;
		}

		public Font font { get; set; }
		public GUIStyle box { get; set; }
		public GUIStyle button { get; set; }
		public GUIStyle toggle { get; set; }
		public GUIStyle label { get; set; }
		public GUIStyle textField { get; set; }
		public GUIStyle textArea { get; set; }
		public GUIStyle window { get; set; }
		public GUIStyle horizontalSlider { get; set; }
		public GUIStyle horizontalSliderThumb { get; set; }
		public GUIStyle verticalSlider { get; set; }
		public GUIStyle verticalSliderThumb { get; set; }
		public GUIStyle horizontalScrollbar { get; set; }
		public GUIStyle verticalScrollbar { get; set; }
		public GUIStyle scrollView { get; set; }
		public GUIStyle[] customStyles { get; set; }

		public GUIStyle FindStyle(string styleName)
		{
			foreach (GUIStyle s in new GUIStyle[] { box, button, toggle, label, textField, textArea, window, horizontalSlider, horizontalSliderThumb, verticalSlider, verticalSliderThumb, horizontalScrollbar, verticalScrollbar, scrollView })
			{
				if (string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase))
				{
					return s;
				}
			}
			foreach (GUIStyle s in customStyles)
			{
				if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase))
				{
					return s;
				}
			}
			return null;
		}

		/// <summary>
		/// The named style; an unknown name logs a warning and gives an empty style, as in Unity.
		/// </summary>
		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle s = FindStyle(styleName);
			if (s == null)
			{
				Debug.LogWarning("Unable to find style '" + styleName + "' in skin '" + name + "'");
				return GUIStyle.none;
			}
			return s;
		}
	}
}
