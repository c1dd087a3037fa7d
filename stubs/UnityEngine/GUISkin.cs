// Part of the engine stand-in (stubs/UnityEngine): the set of GUI styles.
using System;

namespace UnityEngine
{
	public sealed class GUISkin : ScriptableObject
	{
		public GUISkin()
		{
			box = Named("box", TextAnchor.UpperCenter);
			button = Named("button", TextAnchor.MiddleCenter);
			toggle = Named("toggle", TextAnchor.UpperLeft);
			label = Named("label", TextAnchor.UpperLeft);
			window = Named("window", TextAnchor.UpperCenter);
		}

		private static GUIStyle Named(string name, TextAnchor alignment)
		{
			GUIStyle s = new GUIStyle();
			s.name = name;
			s.alignment = alignment;
			s.normal.textColor = Color.white;
			return s;
		}

		public GUIStyle box { get; set; }
		public GUIStyle button { get; set; }
		public GUIStyle toggle { get; set; }
		public GUIStyle label { get; set; }
		public GUIStyle window { get; set; }

		public GUIStyle FindStyle(string styleName)
		{
			foreach (GUIStyle s in new GUIStyle[] { box, button, toggle, label, window })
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
				return new GUIStyle();
			}
			return s;
		}
	}
}
