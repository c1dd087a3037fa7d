// Part of the engine stand-in (stubs/UnityEngine): input fed frame by frame from an InputScript.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Mouse, touch and key state for the current frame. The state is set by the running InputScript
	/// (EngineLoop.SetInputScript); finger 0 follows mouse button 0, as on a device.
	/// Positions are screen pixels with the origin at the bottom left, as in Unity.
	/// </summary>
	public sealed class Input
	{
		private static Vector3 s_mousePosition;
		private static Vector3 s_previousMousePosition;
		private static readonly bool[] s_buttonHeld = new bool[3];
		private static readonly bool[] s_buttonDown = new bool[3];
		private static readonly bool[] s_buttonUp = new bool[3];
		private static readonly HashSet<KeyCode> s_keysHeld = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_keysUp = new HashSet<KeyCode>();
		private static string s_sInputString = string.Empty;
		private static Touch[] s_touches = new Touch[0];
		private static InputScript s_script;
		private static readonly Dictionary<string, KeyCode> s_keyNames = BuildKeyNames();

		#region Mouse

		public static Vector3 mousePosition
		{
			get { return s_mousePosition; }
		}

		public static bool GetMouseButton(int button)
		{
			return button >= 0 && button < 3 && s_buttonHeld[button];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button >= 0 && button < 3 && s_buttonDown[button];
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button >= 0 && button < 3 && s_buttonUp[button];
		}

		#endregion

		#region Touch

		public static int touchCount
		{
			get { return s_touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return s_touches[index];
		}

		#endregion

		#region Keys

		public static bool GetKey(KeyCode key)
		{
			return s_keysHeld.Contains(key);
		}

		public static bool GetKey(string name)
		{
			return GetKey(KeyFromName(name));
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_keysDown.Contains(key);
		}

		public static bool GetKeyDown(string name)
		{
			return GetKeyDown(KeyFromName(name));
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return s_keysUp.Contains(key);
		}

		public static bool GetKeyUp(string name)
		{
			return GetKeyUp(KeyFromName(name));
		}

		/// <summary>
		/// The characters typed this frame.
		/// </summary>
		public static string inputString
		{
			get { return s_sInputString; }
		}

		/// <summary>
		/// Unity's key names: "a", "1", "tab", "space", "left", "[1]", "left shift", "f1"...
		/// </summary>
		internal static KeyCode KeyFromName(string name)
		{
			KeyCode key;
			if (name != null && s_keyNames.TryGetValue(name.ToLowerInvariant(), out key))
			{
				return key;
			}
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}

		/// <summary>
		/// Only these names resolve here. Unity also accepts names such as "mouse 0" and "joystick
		/// button 0", but this stub's KeyFromName throws ArgumentException for them.
		/// </summary>
		private static Dictionary<string, KeyCode> BuildKeyNames()
		{
			Dictionary<string, KeyCode> d = new Dictionary<string, KeyCode>();
			for (char c = 'a'; c <= 'z'; c++)
			{
				d[c.ToString()] = (KeyCode)c;
			}
			for (int i = 0; i <= 9; i++)
			{
				d[i.ToString()] = KeyCode.Alpha0 + i;
				d["[" + i + "]"] = KeyCode.Keypad0 + i;
			}
			for (int i = 1; i <= 15; i++)
			{
				d["f" + i] = KeyCode.F1 + (i - 1);
			}
			d["up"] = KeyCode.UpArrow;
			d["down"] = KeyCode.DownArrow;
			d["left"] = KeyCode.LeftArrow;
			d["right"] = KeyCode.RightArrow;
			d["backspace"] = KeyCode.Backspace;
			d["tab"] = KeyCode.Tab;
			d["return"] = KeyCode.Return;
			d["escape"] = KeyCode.Escape;
			d["space"] = KeyCode.Space;
			d["delete"] = KeyCode.Delete;
			d["enter"] = KeyCode.KeypadEnter;
			d["insert"] = KeyCode.Insert;
			d["home"] = KeyCode.Home;
			d["end"] = KeyCode.End;
			d["page up"] = KeyCode.PageUp;
			d["page down"] = KeyCode.PageDown;
			d["left shift"] = KeyCode.LeftShift;
			d["right shift"] = KeyCode.RightShift;
			d["left ctrl"] = KeyCode.LeftControl;
			d["right ctrl"] = KeyCode.RightControl;
			d["left alt"] = KeyCode.LeftAlt;
			d["right alt"] = KeyCode.RightAlt;
			d["left cmd"] = KeyCode.LeftCommand;
			d["right cmd"] = KeyCode.RightCommand;
			d["["] = KeyCode.LeftBracket;
			d["]"] = KeyCode.RightBracket;
			d[","] = KeyCode.Comma;
			d["."] = KeyCode.Period;
			d["/"] = KeyCode.Slash;
			d["-"] = KeyCode.Minus;
			d["="] = KeyCode.Equals;
			d[";"] = KeyCode.Semicolon;
			d["'"] = KeyCode.Quote;
			d["`"] = KeyCode.BackQuote;
			d["\\"] = KeyCode.Backslash;
			return d;
		}

		#endregion

		#region Driven by the player loop

		internal static InputScript Script
		{
			get { return s_script; }
			set { s_script = value; }
		}

		internal static void Reset()
		{
			s_mousePosition = Vector3.zero;
			s_previousMousePosition = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				s_buttonHeld[i] = false;
				s_buttonDown[i] = false;
				s_buttonUp[i] = false;
			}
			s_keysHeld.Clear();
			s_keysDown.Clear();
			s_keysUp.Clear();
			s_sInputString = string.Empty;
			s_touches = new Touch[0];
			s_script = null;
		}

		/// <summary>
		/// Clears last frame's edges and applies the script's events that are due now.
		/// </summary>
		internal static void BeginFrame()
		{
			bool wasHeld = s_buttonHeld[0];
			s_previousMousePosition = s_mousePosition;
			for (int i = 0; i < 3; i++)
			{
				s_buttonDown[i] = false;
				s_buttonUp[i] = false;
			}
			s_keysDown.Clear();
			s_keysUp.Clear();
			s_sInputString = string.Empty;

			if (s_script != null)
			{
				s_script.ApplyDue(Time.frameCount, Time.time);
			}

			// On a desktop, Unity reports no touches for the mouse. This stub turns mouse button 0
			// into a single finger-0 touch with tapCount always 1. The touch is Ended on the frame
			// of release, and Began on a press or whenever the button was not held before this
			// frame's script ran. In that Began case its deltaPosition is zeroed.
			if (s_buttonHeld[0] || s_buttonUp[0])
			{
				Touch t = new Touch();
				t.fingerId = 0;
				t.position = s_mousePosition;
				t.deltaPosition = s_mousePosition - s_previousMousePosition;
				t.deltaTime = Time.deltaTime;
				t.tapCount = 1;
				if (s_buttonUp[0])
				{
					t.phase = TouchPhase.Ended;
				}
				else if (s_buttonDown[0] || !wasHeld)
				{
					t.phase = TouchPhase.Began;
					t.deltaPosition = Vector2.zero;
				}
				else
				{
					t.phase = t.deltaPosition == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
				}
				s_touches = new Touch[] { t };
			}
			else
			{
				s_touches = new Touch[0];
			}
		}

		internal static void SetMousePosition(float x, float y)
		{
			s_mousePosition = new Vector3(x, y, 0);
		}

		internal static void PressButton(int button)
		{
			if (!s_buttonHeld[button])
			{
				s_buttonHeld[button] = true;
				s_buttonDown[button] = true;
			}
		}

		internal static void ReleaseButton(int button)
		{
			if (s_buttonHeld[button])
			{
				s_buttonHeld[button] = false;
				s_buttonUp[button] = true;
			}
		}

		internal static void PressKey(KeyCode key)
		{
			if (s_keysHeld.Add(key))
			{
				s_keysDown.Add(key);
			}
		}

		internal static void ReleaseKey(KeyCode key)
		{
			if (s_keysHeld.Remove(key))
			{
				s_keysUp.Add(key);
			}
		}

		internal static void AddText(string text)
		{
			s_sInputString += text;
		}

		#endregion
	}
}
