// Part of the engine stand-in (stubs/UnityEngine): an asset bundle read from a plain zip archive.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	/// <summary>
	/// A bundle is a zip archive; each entry is one asset, named asset name + extension (entries may sit in
	/// folders). An asset is found by its name without extension, its entry path without extension, or its
	/// entry path, ignoring case; the extension picks the asset class (see AssetFactory). Loading the same
	/// asset twice gives the same object. Unload(true) destroys what was loaded.
	/// </summary>
	public sealed class AssetBundle : Object
	{
		private readonly Dictionary<string, byte[]> m_entries = new Dictionary<string, byte[]>(StringComparer.Ordinal);
		private readonly List<string> m_entryNames = new List<string>();
		private readonly Dictionary<string, Object> m_loaded = new Dictionary<string, Object>(StringComparer.Ordinal);
		private bool m_bUnloaded;

		private AssetBundle()
		{
		}

		/// <summary>
		/// Reads a bundle from zip bytes; null (with an error logged) if they are not a zip archive.
		/// </summary>
		internal static AssetBundle FromBytes(byte[] data, string label)
		{
			if (data == null)
			{
				return null;
			}
			AssetBundle bundle = new AssetBundle();
			bundle.name = label ?? string.Empty;
			try
			{
				using (MemoryStream ms = new MemoryStream(data, false))
				using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Read))
				{
					foreach (ZipArchiveEntry e in zip.Entries)
					{
						if (e.FullName.EndsWith("/"))
						{
							continue;
						}
						using (Stream s = e.Open())
						using (MemoryStream copy = new MemoryStream())
						{
							s.CopyTo(copy);
							bundle.m_entries[e.FullName] = copy.ToArray();
						}
						bundle.m_entryNames.Add(e.FullName);
					}
				}
			}
			catch (InvalidDataException)
			{
				Debug.LogError("The asset bundle '" + label + "' can't be loaded because it is not a valid bundle (zip archive).");
				return null;
			}
			return bundle;
		}

		#region Opening

		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path))
			{
				Debug.LogError("Unable to open archive file: " + path);
				return null;
			}
			return FromBytes(File.ReadAllBytes(path), Path.GetFileName(path));
		}

		#endregion

		#region Assets

		/// <summary>
		/// The entry for an asset name: exact entry, entry without extension, or file name without extension.
		/// </summary>
		private string FindEntry(string assetName, Type type)
		{
			if (assetName == null)
			{
				return null;
			}
			string wanted = assetName.Replace('\\', '/');
			foreach (string entry in m_entryNames)
			{
				if (string.Equals(entry, wanted, StringComparison.OrdinalIgnoreCase) && AssetFactory.Matches(Path.GetExtension(entry), type))
				{
					return entry;
				}
			}
			foreach (string entry in m_entryNames)
			{
				string ext = Path.GetExtension(entry);
				string noExt = entry.Substring(0, entry.Length - ext.Length);
				if ((string.Equals(noExt, wanted, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(AssetFactory.NameOf(entry), wanted, StringComparison.OrdinalIgnoreCase))
					&& AssetFactory.Matches(ext, type))
				{
					return entry;
				}
			}
			return null;
		}

		private Object LoadEntry(string entry)
		{
			Object asset;
			if (m_loaded.TryGetValue(entry, out asset) && asset != null)
			{
				return asset;
			}
			asset = AssetFactory.Create(AssetFactory.NameOf(entry), Path.GetExtension(entry), m_entries[entry]);
			m_loaded[entry] = asset;
			return asset;
		}

		private bool CheckLoaded()
		{
			if (m_bUnloaded)
			{
				Debug.LogError("This AssetBundle has been unloaded: " + name);
				return false;
			}
			return true;
		}

		public bool Contains(string name)
		{
			return !m_bUnloaded && FindEntry(name, null) != null;
		}

		public Object Load(string name, Type type)
		{
			if (!CheckLoaded())
			{
				return null;
			}
			string entry = FindEntry(name, type);
			return entry != null ? LoadEntry(entry) : null;
		}

		public Object LoadAsset(string name)
		{
			return Load(name, typeof(Object));
		}

		public Object LoadAsset(string name, Type type)
		{
			return Load(name, type);
		}

		/// <summary>
		/// Frees the bundle; with unloadAllLoadedObjects the assets loaded from it are destroyed too.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
			{
				foreach (Object o in m_loaded.Values)
				{
					if (o != null)
					{
						o.m_bDestroyed = true;
					}
				}
			}
			m_loaded.Clear();
			m_entries.Clear();
			m_entryNames.Clear();
			m_bUnloaded = true;
		}

		#endregion
	}
}
