// Part of the engine stand-in (stubs/UnityEngine): player preferences kept in a text file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Int, float and string values by key, kept in a text file (EngineLoop.PlayerPrefsPath; default
	/// <temp>/unity-standin/playerprefs.txt). Each change is written at once; one "type TAB key TAB value" a line.
	/// </summary>
	public sealed class PlayerPrefs
	{
		/// <summary>
		/// Unity keeps player preferences in a platform store, such as the registry on Windows or a
		/// plist on macOS, and writes them out only on Save or on quit. Here every getter, setter
		/// and delete first loads the text file, once, into s_values under s_lock.
		/// </summary>
		private static readonly object s_lock = new object();
		private static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();
		private static string s_sFilePath = Path.Combine(Path.GetTempPath(), "unity-standin", "playerprefs.txt");
		private static bool s_bLoaded;

		internal static string FilePath
		{
			get { return s_sFilePath; }
			set
			{
				lock (s_lock)
				{
					s_sFilePath = value;
					s_bLoaded = false;
					s_values.Clear();
				}
			}
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			object v = Get(key);
			return v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static float GetFloat(string key)
		{
			return GetFloat(key, 0.0f);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			object v = Get(key);
			return v is float ? (float)v : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		public static string GetString(string key)
		{
			return GetString(key, string.Empty);
		}

		public static string GetString(string key, string defaultValue)
		{
			object v = Get(key);
			return v is string ? (string)v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value ?? string.Empty);
		}

		public static bool HasKey(string key)
		{
			return Get(key) != null;
		}

		public static void DeleteKey(string key)
		{
			lock (s_lock)
			{
				EnsureLoaded();
				if (s_values.Remove(key))
				{
					WriteFile();
				}
			}
		}

		public static void DeleteAll()
		{
			lock (s_lock)
			{
				EnsureLoaded();
				s_values.Clear();
				WriteFile();
			}
		}

		public static void Save()
		{
			lock (s_lock)
			{
				EnsureLoaded();
				WriteFile();
			}
		}

		private static object Get(string key)
		{
			lock (s_lock)
			{
				EnsureLoaded();
				object v;
				return key != null && s_values.TryGetValue(key, out v) ? v : null;
			}
		}

		private static void Set(string key, object value)
		{
			lock (s_lock)
			{
				EnsureLoaded();
				s_values[key] = value;
				WriteFile();
			}
		}

		private static void EnsureLoaded()
		{
			if (s_bLoaded)
			{
				return;
			}
			s_bLoaded = true;
			s_values.Clear();
			if (!File.Exists(s_sFilePath))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(s_sFilePath, Encoding.UTF8))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3)
				{
					continue;
				}
				string key = Unescape(parts[1]);
				string value = Unescape(parts[2]);
				switch (parts[0])
				{
					case "i":
						s_values[key] = int.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "f":
						s_values[key] = float.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "s":
						s_values[key] = value;
						break;
				}
			}
		}

		private static void WriteFile()
		{
			string dir = Path.GetDirectoryName(s_sFilePath);
			if (!string.IsNullOrEmpty(dir))
			{
				Directory.CreateDirectory(dir);
			}
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in s_values)
			{
				string type;
				string value;
				if (kv.Value is int)
				{
					type = "i";
					value = ((int)kv.Value).ToString(CultureInfo.InvariantCulture);
				}
				else if (kv.Value is float)
				{
					type = "f";
					value = ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture);
				}
				else
				{
					type = "s";
					value = (string)kv.Value;
				}
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			File.WriteAllText(s_sFilePath, sb.ToString(), new UTF8Encoding(false));
		}

		private static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		private static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					i++;
					switch (s[i])
					{
						case 't': sb.Append('\t'); break;
						case 'n': sb.Append('\n'); break;
						case 'r': sb.Append('\r'); break;
						default: sb.Append(s[i]); break;
					}
				}
				else
				{
					sb.Append(s[i]);
				}
			}
			return sb.ToString();
		}
	}
}
