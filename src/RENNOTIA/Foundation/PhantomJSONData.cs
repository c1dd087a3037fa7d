using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The sprites of one or more TexturePacker sheets, by name. Each sheet is a JSON text asset
	/// and the texture it describes; later sheets add to (and on a name clash replace) the earlier
	/// ones. PhantomTexture, PhantomTileMap and PhantomFont take their art from here by name.
	/// </summary>
	public class PhantomJSONData
	{
		/// <summary>
		/// One sprite: its frame data, the sheet texture and the sheet's pixel size.
		/// </summary>
		public class Entry
		{
			public string name;
			public Texture2D texture;
			public TexturePackerSpriteFrameJSONModel frame;
			public int iSheetIndex;
			public float fSheetWidth;
			public float fSheetHeight;
		}

		/// <summary>
		/// Every sprite by name (without extension).
		/// </summary>
		public Dictionary<string, Entry> dataMap;

		private int iSheetCount;

		public PhantomJSONData()
		{
			dataMap = new Dictionary<string, Entry>();
			iSheetCount = 0;
		}

		#region Loading

		/// <summary>
		/// Reads the sheet data jsonFile (a text asset in bundle, under directory) for texture.
		/// </summary>
		public void Load(PhantomAssetBundle bundle, string jsonFile, string directory, Texture2D texture)
		{
			TextAsset textAsset = (bundle != null) ? (TextAsset)bundle.Load(jsonFile, typeof(TextAsset), directory) : null;
			if (textAsset == null)
			{
				Debug.LogWarning("PhantomJSONData: sheet data \"" + directory + jsonFile + "\" is missing; its sprites draw blank.");
				iSheetCount++;
				return;
			}
			AddSheet(textAsset.text, texture);
		}

		/// <summary>
		/// Reads several sheets; jsonFiles[i] describes textures[i].
		/// </summary>
		public void Load(PhantomAssetBundle bundle, string[] jsonFiles, string directory, Texture2D[] textures)
		{
			if (jsonFiles == null)
			{
				return;
			}
			for (int i = 0; i < jsonFiles.Length; i++)
			{
				Texture2D texture = (textures != null && i < textures.Length) ? textures[i] : null;
				Load(bundle, jsonFiles[i], directory, texture);
			}
		}

		/// <summary>
		/// Adds the sprites of one sheet given as JSON text. Text that does not parse adds nothing.
		/// </summary>
		public void AddSheet(string json, Texture2D texture)
		{
			int iSheet = iSheetCount++;
			if (string.IsNullOrEmpty(json))
			{
				return;
			}

			TexturePackerJSONModel model;
			try
			{
				model = new TexturePackerJSONModel(json);
			}
			catch (Exception e)
			{
				Debug.LogWarning("PhantomJSONData: sheet data does not parse: " + e.Message);
				return;
			}
			if (model.Count == 0)
			{
				return;
			}

			float fSheetWidth = 0.0f;
			float fSheetHeight = 0.0f;
			if (model.Meta != null && model.Meta.Size != null)
			{
				fSheetWidth = model.Meta.Size.w;
				fSheetHeight = model.Meta.Size.h;
			}
			if ((fSheetWidth <= 0.0f || fSheetHeight <= 0.0f) && texture != null)
			{
				fSheetWidth = texture.width;
				fSheetHeight = texture.height;
			}

			foreach (TexturePackerSpriteFrameJSONModel frame in model)
			{
				Entry entry = new Entry();
				entry.name = frame.Name;
				entry.texture = texture;
				entry.frame = frame;
				entry.iSheetIndex = iSheet;
				entry.fSheetWidth = fSheetWidth;
				entry.fSheetHeight = fSheetHeight;
				dataMap[entry.name] = entry;
			}
		}

		#endregion

		#region Lookups

		public bool Contains(string name)
		{
			return name != null && dataMap.ContainsKey(name);
		}

		/// <summary>
		/// The sprite of that name, or null.
		/// </summary>
		public Entry GetEntry(string name)
		{
			Entry entry;
			if (name != null && dataMap.TryGetValue(name, out entry))
			{
				return entry;
			}
			return null;
		}

		/// <summary>
		/// The names starting with prefix, in order (shorter numbers first, so "Bonus_2" comes
		/// before "Bonus_10").
		/// </summary>
		public List<string> GetNamesWithPrefix(string prefix)
		{
			List<string> names = new List<string>();
			foreach (string name in dataMap.Keys)
			{
				if (name.StartsWith(prefix, StringComparison.Ordinal))
				{
					names.Add(name);
				}
			}
			names.Sort(CompareNames);
			return names;
		}

		private static int CompareNames(string a, string b)
		{
			if (a.Length != b.Length)
			{
				return a.Length.CompareTo(b.Length);
			}
			return string.CompareOrdinal(a, b);
		}

		public int Count
		{
			get { return dataMap.Count; }
		}

		#endregion
	}
}
