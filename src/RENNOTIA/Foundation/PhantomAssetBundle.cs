using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Loads named assets from one asset bundle, or from Resources when there is no bundle.
	///
	/// The bundle is the file persistentDataPath/&lt;bundleName&gt; that StreamingDownloader
	/// unpacks (e.g. "Goldfish.unity3d"). When the file is not there, or no bundle name is given,
	/// assets come from Resources under the resource path given to Init.
	///
	/// A texture that is found nowhere comes back as a blank placeholder texture, so missing art
	/// draws as an empty quad instead of failing; other missing assets (text) come back null.
	/// </summary>
	public class PhantomAssetBundle
	{
		/// <summary>
		/// Pixel size of the blank texture handed out for missing art.
		/// </summary>
		public const int PLACEHOLDER_TEXTURE_SIZE = 64;

		private string sBundleName = string.Empty;
		private string sResourcePath = string.Empty;
		private int iVersion = 0;
		private AssetBundle assetBundle = null;
		private bool bReady = false;
		private bool bFromBundle = false;
		private List<UnityEngine.Object> loadedObjects = new List<UnityEngine.Object>();

		public PhantomAssetBundle()
		{
		}

		#region Properties

		public string BundleName
		{
			get { return sBundleName; }
		}

		public int Version
		{
			get { return iVersion; }
		}

		/// <summary>
		/// True when the assets come from the bundle file, false when from Resources.
		/// </summary>
		public bool IsLoadedFromBundle
		{
			get { return bFromBundle; }
		}

		#endregion

		#region Init

		/// <summary>
		/// Opens the bundle (synchronously, so ReadyForLoad is true on return). resourcePath is the
		/// Resources folder used when the bundle file is not there.
		/// </summary>
		public void Init(string bundleName, int version, string resourcePath = "")
		{
			Unload();

			sBundleName = bundleName ?? string.Empty;
			iVersion = version;
			sResourcePath = resourcePath ?? string.Empty;
			bFromBundle = false;

			if (!string.IsNullOrEmpty(sBundleName))
			{
				string path = StreamingDownloader.GetFilenamePrefix() + sBundleName;
				if (File.Exists(path))
				{
					assetBundle = AssetBundle.LoadFromFile(path);
					bFromBundle = (assetBundle != null);
				}
				if (!bFromBundle)
				{
					Debug.LogWarning("PhantomAssetBundle: bundle \"" + sBundleName + "\" is not at " + path + "; loading from Resources/" + sResourcePath);
				}
			}
			bReady = true;
		}

		/// <summary>
		/// Version 0, assets from Resources under resourcePath when the bundle is not there.
		/// </summary>
		public void Init(string bundleName, string resourcePath)
		{
			Init(bundleName, 0, resourcePath);
		}

		public bool ReadyForLoad()
		{
			return bReady;
		}

		#endregion

		#region Loading

		/// <summary>
		/// Any asset of that name; missing art comes back as a blank texture.
		/// </summary>
		public UnityEngine.Object Load(string name)
		{
			return Load(name, null, string.Empty);
		}

		/// <summary>
		/// Any asset of that name under the sub folder (Resources) or by plain name (bundle).
		/// </summary>
		public UnityEngine.Object Load(string name, string subdirectory)
		{
			return Load(name, null, subdirectory);
		}

		public UnityEngine.Object Load(string name, Type type)
		{
			return Load(name, type, string.Empty);
		}

		/// <summary>
		/// The asset of that name and type. A missing Texture2D (or an untyped load, which the
		/// game uses for art) gives a blank texture; anything else missing gives null.
		/// </summary>
		public UnityEngine.Object Load(string name, Type type, string subdirectory)
		{
			UnityEngine.Object asset = Find(name, type, subdirectory);
			if (asset == null)
			{
				if (type == null || type == typeof(Texture2D) || type == typeof(Texture))
				{
					asset = CreatePlaceholderTexture(name);
				}
				else
				{
					Debug.LogWarning("PhantomAssetBundle: \"" + subdirectory + name + "\" (" + type.Name + ") not found in " + Describe());
					return null;
				}
			}
			loadedObjects.Add(asset);
			return asset;
		}

		/// <summary>
		/// True when an asset of that name exists (a placeholder does not count).
		/// </summary>
		public bool Contains(string name)
		{
			return Find(name, null, string.Empty) != null;
		}

		private UnityEngine.Object Find(string name, Type type, string subdirectory)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			if (subdirectory == null)
			{
				subdirectory = string.Empty;
			}

			UnityEngine.Object asset = null;
			if (assetBundle != null)
			{
				asset = (type != null) ? assetBundle.LoadAsset(name, type) : assetBundle.LoadAsset(name);
				if (asset == null && subdirectory.Length > 0)
				{
					asset = (type != null) ? assetBundle.LoadAsset(subdirectory + name, type) : assetBundle.LoadAsset(subdirectory + name);
				}
			}
			if (asset == null)
			{
				string path = sResourcePath + subdirectory + name;
				asset = (type != null) ? Resources.Load(path, type) : Resources.Load(path);
				if (asset == null && subdirectory.Length > 0)
				{
					path = sResourcePath + name;
					asset = (type != null) ? Resources.Load(path, type) : Resources.Load(path);
				}
			}
			return asset;
		}

		/// <summary>
		/// A blank square texture named after the missing asset.
		/// </summary>
		public static Texture2D CreatePlaceholderTexture(string name)
		{
			Texture2D texture = new Texture2D(PLACEHOLDER_TEXTURE_SIZE, PLACEHOLDER_TEXTURE_SIZE);
			texture.name = name;
			return texture;
		}

		private string Describe()
		{
			return string.IsNullOrEmpty(sBundleName) ? "Resources/" + sResourcePath : sBundleName;
		}

		#endregion

		#region Release

		/// <summary>
		/// Forgets the assets loaded so far; they are released once nothing refers to them.
		/// </summary>
		public void Flush()
		{
			loadedObjects.Clear();
		}

		/// <summary>
		/// Closes the bundle file; assets already loaded stay usable.
		/// </summary>
		public void Unload()
		{
			if (assetBundle != null)
			{
				assetBundle.Unload(false);
				assetBundle = null;
			}
			bFromBundle = false;
			bReady = false;
		}

		#endregion
	}
}
