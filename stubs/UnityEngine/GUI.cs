// Part of the engine stand-in (stubs/UnityEngine): the immediate-mode GUI. Nothing is drawn, but buttons
// and toggles answer the scripted input: a click is mouse button 0 released this frame inside the control.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// GUI calls made from OnGUI. Positions are GUI pixels (origin top left); windows, groups and
	/// scroll views offset the controls inside them, and GUI.matrix is applied to the mouse.
	/// </summary>
	public class GUI
	{
		public delegate void WindowFunction(int id);

		private static GUISkin s_skin;
		private static readonly List<Vector2> s_offsets = new List<Vector2>();

		public static GUISkin skin
		{
			get
			{
				if (s_skin == null)
				{
					s_skin = new GUISkin();
					s_skin.name = "GameSkin";
				}
				return s_skin;
			}
			set { s_skin = value; }
		}

		public static Color color { get; set; }
		public static Color backgroundColor { get; set; }
		public static Color contentColor { get; set; }
		public static bool enabled { get; set; }
		public static bool changed { get; set; }
		public static int depth { get; set; }
		public static string tooltip { get; set; }
		public static Matrix4x4 matrix { get; set; }

		static GUI()
		{
			Reset();
		}

		internal static void Reset()
		{
			color = Color.white;
			backgroundColor = Color.white;
			contentColor = Color.white;
			enabled = true;
			changed = false;
			depth = 0;
			tooltip = string.Empty;
			matrix = Matrix4x4.identity;
			s_offsets.Clear();
		}

		internal static void BeginFrame()
		{
			s_offsets.Clear();
			matrix = Matrix4x4.identity;
		}

		#region Input

		private static Vector2 Offset
		{
			get
			{
				Vector2 o = Vector2.zero;
				foreach (Vector2 v in s_offsets)
				{
					o += v;
				}
				return o;
			}
		}

		/// <summary>
		/// The mouse in GUI pixels, through GUI.matrix.
		/// </summary>
		private static Vector2 GuiMouse
		{
			get
			{
				Vector3 m = Input.mousePosition;
				Vector3 gui = new Vector3(m.x, Screen.height - m.y, 0f);
				return matrix.inverse.MultiplyPoint3x4(gui);
			}
		}

		private static bool Clicked(Rect position)
		{
			if (!enabled || !Input.GetMouseButtonUp(0))
			{
				return false;
			}
			Vector2 o = Offset;
			Rect r = new Rect(position.x + o.x, position.y + o.y, position.width, position.height);
			return r.Contains(GuiMouse);
		}

		#endregion

		#region Controls

		public static void Label(Rect position, string text)
		{
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
		}

		public static bool Button(Rect position, string text)
		{
			return Clicked(position);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			if (Clicked(position))
			{
				changed = true;
				return !value;
			}
			return value;
		}

		#endregion
		#region Areas

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			s_offsets.Add(position.position - scrollPosition);
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			Pop();
		}

		/// <summary>
		/// Calls func(id) with the controls placed inside the window; returns the window's rect.
		/// </summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			s_offsets.Add(clientRect.position);
			try
			{
				func(id);
			}
			finally
			{
				Pop();
			}
			return clientRect;
		}

		public static void DragWindow()
		{
		}

		private static void Pop()
		{
			if (s_offsets.Count > 0)
			{
				s_offsets.RemoveAt(s_offsets.Count - 1);
			}
		}

		#endregion
	}
}
