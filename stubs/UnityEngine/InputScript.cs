// Part of the engine stand-in (stubs/UnityEngine): a script of taps and keys that drives Input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Timed input for the player loop. Text form, one event a line ('#' starts a comment):
	///   f30 tap 512,384      at frame 30, press mouse button 0 (finger 0) at x=512,y=384; released next frame
	///   t2.5 key Space       at 2.5 s of game time, press Space; released next frame
	///   f40 down 100,200 / f45 move 120,200 / f50 up 120,200   hold, drag and release button 0
	///   f60 keydown LeftArrow / f70 keyup LeftArrow
	///   f80 text hello       characters for Input.inputString
	///   f90 focus false / f91 pause true / f99 quit          OnApplicationFocus / OnApplicationPause / Application.Quit
	/// Coordinates are screen pixels with the origin at the bottom left, as Input.mousePosition.
	/// Key names are KeyCode names (Space, A, LeftArrow) or Unity key names ("space", "a", "left").
	/// </summary>
	public sealed class InputScript
	{
		public enum Action
		{
			Tap,
			Down,
			Move,
			Up,
			Key,
			KeyDown,
			KeyUp,
			Text,
			Focus,
			Pause,
			Quit
		}

		/// <summary>
		/// One event: at Frame (when >= 0) or else at Time seconds of game time.
		/// </summary>
		public sealed class Entry
		{
			public int Frame = -1;
			public float Time = -1.0f;
			public Action Action;
			public float X;
			public float Y;
			public KeyCode Key;
			public string Text;
			public bool Flag;

			public override string ToString()
			{
				return (Frame >= 0 ? "f" + Frame : "t" + Time.ToString(CultureInfo.InvariantCulture)) + " " + Action;
			}
		}

		private readonly List<Entry> m_entries = new List<Entry>();
		private readonly List<KeyValuePair<int, Entry>> m_releases = new List<KeyValuePair<int, Entry>>();
		private int m_iNext;

		public List<Entry> Entries
		{
			get { return m_entries; }
		}

		/// <summary>
		/// True once every event has been applied (and the last tap or key released).
		/// </summary>
		public bool Finished
		{
			get { return m_iNext >= m_entries.Count && m_releases.Count == 0; }
		}

		public InputScript Add(Entry entry)
		{
			m_entries.Add(entry);
			Sort();
			return this;
		}

		public InputScript TapAtFrame(int frame, float x, float y)
		{
			Entry e = new Entry();
			e.Frame = frame;
			e.Action = Action.Tap;
			e.X = x;
			e.Y = y;
			return Add(e);
		}

		public InputScript TapAtTime(float time, float x, float y)
		{
			Entry e = new Entry();
			e.Time = time;
			e.Action = Action.Tap;
			e.X = x;
			e.Y = y;
			return Add(e);
		}

		public InputScript KeyAtFrame(int frame, KeyCode key)
		{
			Entry e = new Entry();
			e.Frame = frame;
			e.Action = Action.Key;
			e.Key = key;
			return Add(e);
		}

		public InputScript KeyAtTime(float time, KeyCode key)
		{
			Entry e = new Entry();
			e.Time = time;
			e.Action = Action.Key;
			e.Key = key;
			return Add(e);
		}

		public static InputScript Load(string path)
		{
			return Parse(File.ReadAllText(path));
		}

		/// <summary>
		/// Reads the text form (see the class summary). Lines may also be separated by ';'.
		/// </summary>
		public static InputScript Parse(string text)
		{
			InputScript script = new InputScript();
			string[] lines = text.Replace("\r", string.Empty).Split(new char[] { '\n', ';' });
			for (int n = 0; n < lines.Length; n++)
			{
				string line = lines[n];
				int hash = line.IndexOf('#');
				if (hash >= 0)
				{
					line = line.Substring(0, hash);
				}
				line = line.Trim();
				if (line.Length == 0)
				{
					continue;
				}
				try
				{
					script.m_entries.Add(ParseLine(line));
				}
				catch (Exception e)
				{
					throw new FormatException("input script line " + (n + 1) + " '" + line + "': " + e.Message);
				}
			}
			script.Sort();
			return script;
		}

		private static Entry ParseLine(string line)
		{
			string[] parts = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 2)
			{
				throw new FormatException("expected '<f|t><when> <action> [args]'");
			}
			Entry e = new Entry();
			string when = parts[0].ToLowerInvariant();
			if (when.StartsWith("f"))
			{
				e.Frame = int.Parse(when.Substring(1), CultureInfo.InvariantCulture);
			}
			else if (when.StartsWith("t"))
			{
				e.Time = float.Parse(when.TrimEnd('s').Substring(1), CultureInfo.InvariantCulture);
			}
			else
			{
				throw new FormatException("the time must be f<frame> or t<seconds>");
			}
			e.Action = (Action)Enum.Parse(typeof(Action), parts[1], true);
			string args = parts.Length > 2 ? parts[2].Trim() : string.Empty;
			switch (e.Action)
			{
				case Action.Tap:
				case Action.Down:
				case Action.Move:
				case Action.Up:
					if (args.Length > 0 || e.Action != Action.Up)
					{
						string[] xy = args.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
						e.X = float.Parse(xy[0], CultureInfo.InvariantCulture);
						e.Y = float.Parse(xy[1], CultureInfo.InvariantCulture);
					}
					else
					{
						e.X = float.NaN;
					}
					break;
				case Action.Key:
				case Action.KeyDown:
				case Action.KeyUp:
					e.Key = ParseKey(args);
					break;
				case Action.Text:
					e.Text = args;
					break;
				case Action.Focus:
				case Action.Pause:
					e.Flag = bool.Parse(args);
					break;
			}
			return e;
		}

		private static KeyCode ParseKey(string name)
		{
			KeyCode key;
			if (Enum.TryParse<KeyCode>(name, true, out key))
			{
				return key;
			}
			return Input.KeyFromName(name);
		}

		private void Sort()
		{
			// Frame events first by frame, time events by time, each kept in written order.
			List<Entry> pending = m_entries.GetRange(m_iNext, m_entries.Count - m_iNext);
			List<Entry> sorted = new List<Entry>();
			foreach (Entry e in pending)
			{
				int i = sorted.Count;
				while (i > 0 && Before(e, sorted[i - 1]))
				{
					i--;
				}
				sorted.Insert(i, e);
			}
			m_entries.RemoveRange(m_iNext, m_entries.Count - m_iNext);
			m_entries.AddRange(sorted);
		}

		private static bool Before(Entry a, Entry b)
		{
			if (a.Frame >= 0 && b.Frame >= 0)
			{
				return a.Frame < b.Frame;
			}
			if (a.Frame < 0 && b.Frame < 0)
			{
				return a.Time < b.Time;
			}
			return false;
		}

		private static bool Due(Entry e, int frame, float time)
		{
			return e.Frame >= 0 ? e.Frame <= frame : e.Time <= time;
		}

		/// <summary>
		/// Called by Input at the start of each frame: releases last frame's taps and keys, then applies due events.
		/// </summary>
		internal void ApplyDue(int frame, float time)
		{
			foreach (KeyValuePair<int, Entry> r in m_releases.ToArray())
			{
				if (r.Key <= frame)
				{
					m_releases.Remove(r);
					if (r.Value.Action == Action.Tap)
					{
						Input.ReleaseButton(0);
					}
					else
					{
						Input.ReleaseKey(r.Value.Key);
					}
				}
			}

			// Frame and time events may interleave, so every pending one is checked.
			for (int i = m_iNext; i < m_entries.Count; i++)
			{
				Entry e = m_entries[i];
				if (!Due(e, frame, time))
				{
					continue;
				}
				m_entries.RemoveAt(i);
				m_entries.Insert(m_iNext, e);
				m_iNext++;
				Apply(e, frame);
			}
		}

		private void Apply(Entry e, int frame)
		{
			switch (e.Action)
			{
				case Action.Tap:
					Input.SetMousePosition(e.X, e.Y);
					Input.PressButton(0);
					m_releases.Add(new KeyValuePair<int, Entry>(frame + 1, e));
					break;
				case Action.Down:
					Input.SetMousePosition(e.X, e.Y);
					Input.PressButton(0);
					break;
				case Action.Move:
					Input.SetMousePosition(e.X, e.Y);
					break;
				case Action.Up:
					if (!float.IsNaN(e.X))
					{
						Input.SetMousePosition(e.X, e.Y);
					}
					Input.ReleaseButton(0);
					break;
				case Action.Key:
					Input.PressKey(e.Key);
					AddKeyText(e.Key);
					m_releases.Add(new KeyValuePair<int, Entry>(frame + 1, e));
					break;
				case Action.KeyDown:
					Input.PressKey(e.Key);
					AddKeyText(e.Key);
					break;
				case Action.KeyUp:
					Input.ReleaseKey(e.Key);
					break;
				case Action.Text:
					Input.AddText(e.Text);
					break;
				case Action.Focus:
					EngineLoop.SendApplicationFocus(e.Flag);
					break;
				case Action.Pause:
					EngineLoop.SendApplicationPause(e.Flag);
					break;
				case Action.Quit:
					Application.Quit();
					break;
			}
		}

		private static void AddKeyText(KeyCode key)
		{
			int code = (int)key;
			if (code >= 32 && code < 127)
			{
				Input.AddText(((char)code).ToString());
			}
			else if (key == KeyCode.Backspace)
			{
				Input.AddText("\b");
			}
			else if (key == KeyCode.Return || key == KeyCode.KeypadEnter)
			{
				Input.AddText("\n");
			}
		}
	}
}
