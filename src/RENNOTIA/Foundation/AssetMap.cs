using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The assets of one game (or one part of it). A subclass lists its files in InitAssetConfigs
	/// (one AssetConfig per bundle) and, once they are loaded, takes what it needs by name in
	/// InitializeAssets through the Get* methods.
	///
	/// Load runs on the Atlas' MonoBehaviour as a coroutine: textures, sheets, sounds and text
	/// first, then the compositions and particle effects built from them (which use the sheets),
	/// a few files a frame; then InitializeAssets, loadingState Loaded and
	/// doneLoadingAssetMapCallBack. Missing art comes out as blank placeholders; a missing text
	/// asset is null.
	/// </summary>
	public class AssetMap
	{
		private const int FILES_PER_FRAME = 8;

		/// <summary>
		/// Shared by every map, so an asset two maps load is counted twice and released once.
		/// </summary>
		protected static MemoryManager memoryManager = new MemoryManager();

		public PhantomArrayList<AssetConfig> assetConfigs = new PhantomArrayList<AssetConfig>();
		public Action doneLoadingAssetMapCallBack;
		public LoadingState loadingState = LoadingState.NotLoaded;

		/// <summary>
		/// The screen size in pixels the art was laid out for.
		/// </summary>
		public int viewWidth = (int)PhantomTexture.REFERENCE_SCREEN_WIDTH;
		public int viewHeight = (int)PhantomTexture.REFERENCE_SCREEN_HEIGHT;

		protected ILoader loader;
		protected Atlas atlas;
		protected ResourceHolder resourceHolder = new ResourceHolder();
		protected Dictionary<string, PhantomJSONData> sheetData = new Dictionary<string, PhantomJSONData>();
		private bool bConfigsInitialized;

		public AssetMap(ILoader loader)
		{
			this.loader = loader;
			atlas = loader as Atlas;
		}

		#region Configuration

		/// <summary>
		/// Lists the files to load; subclasses add their AssetConfigs after calling the base.
		/// </summary>
		protected virtual void InitAssetConfigs()
		{
		}

		/// <summary>
		/// Takes the loaded assets into the subclass' fields; runs once loading is done.
		/// </summary>
		protected virtual void InitializeAssets()
		{
		}

		public void SetViewDimensions(int iWidth, int iHeight)
		{
			if (iWidth > 0)
			{
				viewWidth = iWidth;
			}
			if (iHeight > 0)
			{
				viewHeight = iHeight;
			}
		}

		/// <summary>
		/// Adds pattern1 .. patternN as sheets (texture and its data) to the config.
		/// </summary>
		protected void AddJsonFilesToAssetConfig(AssetConfig config, string sFileNamePattern, int iNumFiles)
		{
			AssetMapHelper.AddJsonFilesToAssetConfig(config, sFileNamePattern, iNumFiles);
		}

		protected void AddTextFileToAssetConfig(AssetConfig config, string sFileName)
		{
			config.AddFileToLoad(new AssetData(sFileName, AssetType.Text));
		}

		#endregion

		#region Loading

		/// <summary>
		/// Starts loading (on the Atlas' MonoBehaviour, or at once without one).
		/// </summary>
		public void Load()
		{
			if (loadingState == LoadingState.Loading)
			{
				return;
			}
			loadingState = LoadingState.Loading;
			if (atlas != null)
			{
				atlas.StartCoroutine(LoadRoutine());
			}
			else
			{
				IEnumerator routine = LoadRoutine();
				while (routine.MoveNext())
				{
				}
			}
		}

		private IEnumerator LoadRoutine()
		{
			// Loading always ends on a later frame than the Load call, however few the files.
			yield return null;

			if (!bConfigsInitialized)
			{
				bConfigsInitialized = true;
				InitAssetConfigs();
			}

			int iLoaded = 0;
			// Pass 0: plain files; pass 1: objects built from them.
			for (int iPass = 0; iPass < 2; iPass++)
			{
				for (int c = 0; c < assetConfigs.Count; c++)
				{
					AssetConfig config = assetConfigs[c];
					if (config.isCanceled)
					{
						continue;
					}
					PhantomAssetBundle bundle = GetBundleFor(config);
					config.assetBundleLoadedFrom = bundle;

					PhantomArrayList<AssetData> files = config.GetFilesToLoad();
					for (int f = 0; f < files.Count; f++)
					{
						AssetData data = files[f];
						bool bWrapped = (data.assetType == AssetType.Wrapped);
						if (bWrapped != (iPass == 1) || data.isLoaded)
						{
							continue;
						}
						LoadAsset(bundle, data);
						data.isLoaded = true;

						if (++iLoaded % FILES_PER_FRAME == 0)
						{
							yield return null;
						}
					}
				}
			}

			InitializeAssets();
			loadingState = LoadingState.Loaded;
			if (doneLoadingAssetMapCallBack != null)
			{
				doneLoadingAssetMapCallBack();
			}
		}

		private PhantomAssetBundle GetBundleFor(AssetConfig config)
		{
			string bundleName = (config.loadingType == LoadingType.LoadFromBundle) ? config.bundleName : string.Empty;
			if (atlas != null)
			{
				return atlas.GetBundle(bundleName);
			}
			PhantomAssetBundle bundle = new PhantomAssetBundle();
			bundle.Init(bundleName, 0, string.Empty);
			return bundle;
		}

		private void LoadAsset(PhantomAssetBundle bundle, AssetData data)
		{
			string id = data.uniqueIdentifier;
			switch (data.assetType)
			{
				case AssetType.Texture:
				{
					Texture2D texture = bundle.Load(data.filePath, typeof(Texture2D)) as Texture2D;
					Track(texture);
					resourceHolder.textureHolder[id] = texture;

					JsonAssetData json = data as JsonAssetData;
					if (json != null)
					{
						TextAsset text = bundle.Load(json.jsonTextFile.filePath, typeof(TextAsset)) as TextAsset;
						json.jsonTextFile.isLoaded = true;
						if (text != null)
						{
							resourceHolder.jsonData.AddSheet(text.text, texture);
							PhantomJSONData sheet = new PhantomJSONData();
							sheet.AddSheet(text.text, texture);
							sheetData[id] = sheet;
						}
						else
						{
							Debug.LogWarning("AssetMap: sheet data \"" + json.jsonTextFile.filePath + "\" is missing; its sprites draw blank.");
						}
					}
					break;
				}
				case AssetType.Audio:
				{
					AudioClip clip = bundle.Load(data.filePath, typeof(AudioClip)) as AudioClip;
					if (clip != null)
					{
						Track(clip);
						resourceHolder.audioClipHolder[id] = clip;
					}
					break;
				}
				case AssetType.Text:
				{
					TextAsset text = bundle.Load(data.filePath, typeof(TextAsset)) as TextAsset;
					if (text != null)
					{
						Track(text);
						resourceHolder.textAssetHolder[id] = text;
					}
					break;
				}
				case AssetType.Wrapped:
				{
					WrappedAssetData wrapped = data as WrappedAssetData;
					if (wrapped == null)
					{
						break;
					}
					int iWidth = (wrapped.viewWidth > 0) ? wrapped.viewWidth : viewWidth;
					int iHeight = (wrapped.viewHeight > 0) ? wrapped.viewHeight : viewHeight;
					if (typeof(AnimatingAEComposition).IsAssignableFrom(wrapped.typeOfWrappedAsset))
					{
						AnimatingAEComposition composition = new AnimatingAEComposition();
						composition.LoadFromFile(bundle, data.filePath, string.Empty, resourceHolder.jsonData, iWidth, iHeight);
						resourceHolder.wrappedAssetHolder[id] = composition;
					}
					else if (typeof(NewPhantomParticleSystem).IsAssignableFrom(wrapped.typeOfWrappedAsset))
					{
						// Made as the older PhantomParticleSystem, so both getters can hand it out.
						PhantomParticleSystem particles = new PhantomParticleSystem();
						particles.LoadFromEFXFile(bundle, data.filePath);
						resourceHolder.wrappedAssetHolder[id] = particles;
					}
					else
					{
						Debug.LogWarning("AssetMap: no loader for wrapped type " + wrapped.typeOfWrappedAsset + " (\"" + data.filePath + "\")");
					}
					break;
				}
			}
		}

		private void Track(UnityEngine.Object asset)
		{
			if (asset != null)
			{
				memoryManager.IncrementReferenceCount(asset);
			}
		}

		#endregion

		#region Unloading

		public bool AbleToUnload()
		{
			return loadingState == LoadingState.Loaded;
		}

		/// <summary>
		/// Lets go of everything loaded; Load can run again later.
		/// </summary>
		public virtual void Unload()
		{
			Release(resourceHolder.textureHolder.Values);
			Release(resourceHolder.audioClipHolder.Values);
			Release(resourceHolder.textAssetHolder.Values);
			foreach (object wrapped in resourceHolder.wrappedAssetHolder.Values)
			{
				NewPhantomParticleSystem particles = wrapped as NewPhantomParticleSystem;
				if (particles != null)
				{
					particles.Unload();
				}
			}
			resourceHolder.Clear();
			sheetData.Clear();

			for (int c = 0; c < assetConfigs.Count; c++)
			{
				PhantomArrayList<AssetData> files = assetConfigs[c].GetFilesToLoad();
				for (int f = 0; f < files.Count; f++)
				{
					files[f].isLoaded = false;
					JsonAssetData json = files[f] as JsonAssetData;
					if (json != null)
					{
						json.jsonTextFile.isLoaded = false;
					}
				}
			}
			loadingState = LoadingState.Unloaded;
		}

		private static void Release<T>(IEnumerable<T> assets) where T : UnityEngine.Object
		{
			List<T> list = new List<T>(assets);
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i] != null)
				{
					memoryManager.DecrementReferenceCount(list[i]);
				}
			}
		}

		#endregion

		#region Getters

		/// <summary>
		/// The texture loaded under uniqueIdentifier (blank when missing) drawn at fWidth x fHeight
		/// screen units, using the uv part of it.
		/// </summary>
		public PhantomTexture GetPhantomTexture(string uniqueIdentifier, float fWidth, float fHeight, PhantomRect uv)
		{
			Texture2D texture;
			if (!resourceHolder.textureHolder.TryGetValue(uniqueIdentifier, out texture) || texture == null)
			{
				texture = PhantomAssetBundle.CreatePlaceholderTexture(uniqueIdentifier);
			}
			return new PhantomTexture(texture, fWidth, fHeight, uv);
		}

		/// <summary>
		/// The sheet sprite of that name, sized for the map's view.
		/// </summary>
		public PhantomTexture GetPhantomTextureFromJSON(string name)
		{
			return GetPhantomTextureFromJSON(name, viewWidth, viewHeight);
		}

		public PhantomTexture GetPhantomTextureFromJSON(string name, int iScreenWidth, int iScreenHeight)
		{
			return new PhantomTexture(resourceHolder.jsonData, name, iScreenWidth, iScreenHeight);
		}

		/// <summary>
		/// A tile map with one frame per name, in order (blank frames for missing names).
		/// </summary>
		public PhantomTileMap GetPhantomTileMap(string[] frameNames)
		{
			return new PhantomTileMap(resourceHolder.jsonData, frameNames, viewWidth, viewHeight);
		}

		/// <summary>
		/// A tile map of every sheet sprite whose name starts with framePattern.
		/// </summary>
		public PhantomTileMap GetPhantomTileMap(string framePattern)
		{
			return new PhantomTileMap(resourceHolder.jsonData, framePattern, viewWidth, viewHeight);
		}

		/// <summary>
		/// The font made of the sprites starting with prefix in the sheet jsonFile (or in all sheets
		/// when that sheet is not loaded).
		/// </summary>
		public PhantomFont GetPhantomFont(string jsonFile, string prefix)
		{
			PhantomJSONData data;
			if (jsonFile == null || !sheetData.TryGetValue(jsonFile, out data))
			{
				data = resourceHolder.jsonData;
			}
			return new PhantomFont(data, prefix, viewWidth, viewHeight);
		}

		/// <summary>
		/// A sample of the sound loaded under uniqueIdentifier; silent when it is missing.
		/// </summary>
		public virtual PhantomSample GetPhantomSample(string uniqueIdentifier)
		{
			AudioClip clip;
			resourceHolder.audioClipHolder.TryGetValue(uniqueIdentifier, out clip);
			PhantomSample sample = new PhantomSample(clip);
			sample.SetName(uniqueIdentifier);
			return sample;
		}

		/// <summary>
		/// The text asset loaded under uniqueIdentifier, or null.
		/// </summary>
		public TextAsset GetTextAsset(string uniqueIdentifier)
		{
			TextAsset text;
			if (resourceHolder.textAssetHolder.TryGetValue(uniqueIdentifier, out text))
			{
				return text;
			}
			Debug.LogWarning("AssetMap: text asset \"" + uniqueIdentifier + "\" is not loaded.");
			return null;
		}

		/// <summary>
		/// Screen coordinates read from the text asset (an empty loader when it is missing).
		/// </summary>
		public CoordLoader GetCoordLoader(string uniqueIdentifier)
		{
			CoordLoader coords = new CoordLoader();
			TextAsset text = GetTextAsset(uniqueIdentifier);
			if (text != null)
			{
				coords.Load(text.text);
			}
			return coords;
		}

		/// <summary>
		/// Math data read from the text asset.
		/// </summary>
		public MathLoader GetMathLoader(string uniqueIdentifier)
		{
			return GetMathLoader(uniqueIdentifier, false, false);
		}

		/// <summary>
		/// Math data read from the text asset (a blank loader, which logs it, when the asset is
		/// missing); the flags go to the MathLoader.
		/// </summary>
		public MathLoader GetMathLoader(string uniqueIdentifier, bool bStripsListedBottomUp, bool bLogEachTable)
		{
			TextAsset text = GetTextAsset(uniqueIdentifier);
			MathLoader mathLoader = new MathLoader((text != null) ? text.text : null, bStripsListedBottomUp, bLogEachTable);
			mathLoader.SetName(uniqueIdentifier);
			return mathLoader;
		}

		/// <summary>
		/// The composition loaded under uniqueIdentifier (an empty one when it is missing).
		/// </summary>
		public AnimatingAEComposition GetAeComposition(string uniqueIdentifier)
		{
			object wrapped;
			if (resourceHolder.wrappedAssetHolder.TryGetValue(uniqueIdentifier, out wrapped) && wrapped is AnimatingAEComposition)
			{
				return (AnimatingAEComposition)wrapped;
			}
			Debug.LogWarning("AssetMap: composition \"" + uniqueIdentifier + "\" is not loaded.");
			return new AnimatingAEComposition();
		}

		/// <summary>
		/// The particle effect loaded under uniqueIdentifier (an empty one when it is missing).
		/// </summary>
		public NewPhantomParticleSystem GetNewParticleSystem(string uniqueIdentifier)
		{
			return GetParticleSystem(uniqueIdentifier);
		}

		public PhantomParticleSystem GetParticleSystem(string uniqueIdentifier)
		{
			object wrapped;
			if (resourceHolder.wrappedAssetHolder.TryGetValue(uniqueIdentifier, out wrapped) && wrapped is PhantomParticleSystem)
			{
				return (PhantomParticleSystem)wrapped;
			}
			Debug.LogWarning("AssetMap: particle effect \"" + uniqueIdentifier + "\" is not loaded.");
			return new PhantomParticleSystem();
		}

		/// <summary>
		/// The raw texture loaded under uniqueIdentifier, or null.
		/// </summary>
		public Texture2D GetTexture2D(string uniqueIdentifier)
		{
			Texture2D texture;
			resourceHolder.textureHolder.TryGetValue(uniqueIdentifier, out texture);
			return texture;
		}

		#endregion
	}
}
