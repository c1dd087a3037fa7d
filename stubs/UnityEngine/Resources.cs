// Part of the engine stand-in (stubs/UnityEngine): assets from the Resources folder on disk.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Loads assets from the Resources folder (EngineLoop.ResourcesPath; default the "Resources" folder beside
	/// the program, where src/Games.csproj copies src/Resources). A path is relative to that folder, without
	/// extension, with '/' between folders; the file's extension picks the asset class (see AssetFactory).
	/// The same path and type give the same object until it is unloaded.
	/// </summary>
	public sealed class Resources
	{
		internal static string s_sRoot;
		private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null)
			{
				return null;
			}
			string key = path.ToLowerInvariant() + "|" + systemTypeInstance.FullName;
			lock (s_loaded)
			{
				Object cached;
				if (s_loaded.TryGetValue(key, out cached) && cached != null)
				{
					return cached;
				}
			}
			string file = FindFile(path, systemTypeInstance);
			if (file == null)
			{
				return null;
			}
			Object asset = AssetFactory.Create(AssetFactory.NameOf(file), Path.GetExtension(file), File.ReadAllBytes(file));
			lock (s_loaded)
			{
				s_loaded[key] = asset;
			}
			return asset;
		}

		public static Object[] LoadAll(string path)
		{
			return LoadAll(path, typeof(Object));
		}

		/// <summary>
		/// Every asset of the type in the folder at path and the folders below it.
		/// </summary>
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			List<Object> ret = new List<Object>();
			string dir = Path.Combine(Root, (path ?? string.Empty).Replace('/', Path.DirectorySeparatorChar));
			if (!Directory.Exists(dir))
			{
				return ret.ToArray();
			}
			string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string f in files)
			{
				if (!AssetFactory.Matches(Path.GetExtension(f), systemTypeInstance))
				{
					continue;
				}
				string rel = Path.GetRelativePath(Root, f).Replace(Path.DirectorySeparatorChar, '/');
				rel = rel.Substring(0, rel.Length - Path.GetExtension(f).Length);
				Object asset = Load(rel, systemTypeInstance);
				if (asset != null)
				{
					ret.Add(asset);
				}
			}
			return ret.ToArray();
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			lock (s_loaded)
			{
				List<string> keys = new List<string>();
				foreach (KeyValuePair<string, Object> kv in s_loaded)
				{
					if (ReferenceEquals(kv.Value, assetToUnload))
					{
						keys.Add(kv.Key);
					}
				}
				foreach (string k in keys)
				{
					s_loaded.Remove(k);
				}
			}
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			lock (s_loaded)
			{
				s_loaded.Clear();
			}
			AsyncOperation op = new AsyncOperation();
			op.m_bDone = true;
			return op;
		}

		private static string Root
		{
			get { return EngineLoop.ResourcesPath; }
		}

		/// <summary>
		/// The file for path whose extension suits the type: exact case first, then any case.
		/// </summary>
		private static string FindFile(string path, Type type)
		{
			string rel = path.Replace('/', Path.DirectorySeparatorChar);
			string dir = Path.Combine(Root, Path.GetDirectoryName(rel) ?? string.Empty);
			string name = Path.GetFileName(rel);
			if (!Directory.Exists(dir))
			{
				return null;
			}
			string[] files = Directory.GetFiles(dir);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (bool ignoreCase in new bool[] { false, true })
			{
				foreach (string f in files)
				{
					string n = Path.GetFileNameWithoutExtension(f);
					if (string.Equals(n, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)
						&& AssetFactory.Matches(Path.GetExtension(f), type))
					{
						return f;
					}
				}
			}
			return null;
		}
	}
}
