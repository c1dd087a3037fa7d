/*
 * Loads one theme's asset bundle and caches the coordinate, style, text, composition and particle
 * files read from it, keyed by file name. Load opens the bundle, which must happen before any file
 * lookup outside the editor. Load also finds the numbered texture sheets and builds the shared
 * JSON sprite data from them. GetComponentCollection reads a component's three companion files
 * through GetOrLoadFileOfType and bundles them into a ThemableComponentCollection. Unload releases
 * the bundle and empties the cache, so later lookups load their files again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Theming
{

	public class Theme
	{
		/// <summary>
		/// Cache of created loader objects keyed by asset name. It is filled by GetOrLoadFileOfType
		/// and emptied by Unload.
		/// </summary>
		protected Dictionary<string, object> loadedFiles = new Dictionary<string, object>();

		public bool bLoaded {get; private set;}
		
		public int iScreenWidth { get; private set; }
		public int iScreenHeight { get; private set; }
		public int iReferenceCount { get; private set; }
		
		public bool bDefaulted {get; protected set;}
		
		public RENNOTIA.Foundation.PhantomAssetBundle assetBundle {get; protected set;}
		public RENNOTIA.Foundation.PhantomJSONData jsonData {get; protected set;}
		
		public string sThemeKey {get; private set;}
		public string sBundleName {get; private set;}

		public Theme( string themeKey, string bundleName, bool bUseDefault )
		{
			// Fixed at 1366 by 768 here and never changed in the code shown. These values are
			// passed to the coordinate and composition loaders.
			iScreenWidth = 1366;
			iScreenHeight = 768;
			
			sThemeKey = themeKey;
			sBundleName = bundleName;
			bDefaulted = bUseDefault;
		}	

		public virtual void Load()
		{
			InitializeAssetBundle();
			bLoaded = true;
		}
		
		public virtual void Unload()
		{
			if(assetBundle != null)
			{
				assetBundle.Unload();
				assetBundle.Flush();
			}
			
			loadedFiles.Clear();
		}
	
		
		public void IncrementReferenceCount()
		{
			iReferenceCount++;
		}
		
		public void DecrementReferenceCount()
		{
			iReferenceCount--;
		}

		/// <summary>
		/// Fetches the files named sComponentKey plus "_coordinates", "_styles" and "_text". For
		/// "button" these are "button_coordinates", "button_styles" and "button_text". Each comes
		/// from the cache when already loaded.
		/// </summary>
		public virtual ThemableComponentCollection GetComponentCollection( string sComponentKey, RENNOTIA.Foundation.PhantomSprite animationSprite = null, ThemableComponent parentComponent = null, bool bForceLoad = false )
		{
			RENNOTIA.Foundation.CoordLoader coords = (RENNOTIA.Foundation.CoordLoader)GetOrLoadFileOfType( sComponentKey + "_coordinates", typeof(RENNOTIA.Foundation.CoordLoader) );
			StyleLoader styles = (StyleLoader)GetOrLoadFileOfType( sComponentKey + "_styles", typeof(StyleLoader) );
			TextLoader text = (TextLoader)GetOrLoadFileOfType( sComponentKey + "_text", typeof(TextLoader) );
			
			return new ThemableComponentCollection( this, coords, styles, text, animationSprite, parentComponent, bForceLoad );
		}
		
		public bool AssetAvailable( string fileName )
		{
			// In the editor, the check looks for a loose .txt or .png under
			// Resources/<bundle>/BundleAssets instead of using the bundle. Outside the editor,
			// assetBundle must already be set by Load.
			if( StaticConfig.bInEditor )
			{
				string fileLocation = Application.dataPath + "/Resources/" + sBundleName + "/BundleAssets/" + fileName;
				return (System.IO.File.Exists(fileLocation+".txt") || System.IO.File.Exists(fileLocation+".png") );
			}
			else
			{
				return assetBundle.Contains(fileName);
			}
		}
		
		public object GetOrLoadFileOfType( string sKey, Type type, bool bForceLoad = false )
		{
			object file = null;
			
			//AECompositions and particle systems need to be cloned, so ones already in the loaded list will get cloned on the way out
			bool bForceCreateNewFile = bForceLoad && (type == typeof(RENNOTIA.Foundation.AnimatingAEComposition) || type == typeof(RENNOTIA.Foundation.NewPhantomParticleSystem));
			
			// A cache miss creates an instance with Activator, so each type needs a parameterless
			// constructor. The instance is cached even when the asset is missing, or when its type
			// has no branch below; in both cases it stays unloaded and is still returned. Forced
			// compositions and particle systems are built fresh and kept out of the cache.
			if( bForceCreateNewFile || !loadedFiles.ContainsKey( sKey ) )
			{
				file = Activator.CreateInstance(type);
				
				if( AssetAvailable(sKey) )
				{
					if( type == typeof(RENNOTIA.Foundation.AnimatingAEComposition) )
					{
						((RENNOTIA.Foundation.AnimatingAEComposition)file).LoadFromFile( assetBundle, sKey, string.Empty, jsonData, iScreenWidth, iScreenHeight );
					}
					else if( type == typeof(RENNOTIA.Foundation.NewPhantomParticleSystem) )
					{
						((RENNOTIA.Foundation.NewPhantomParticleSystem)file).LoadFromEFXFile( assetBundle, sKey );
					}
					else if( type == typeof(RENNOTIA.Foundation.CoordLoader) )
					{
						((RENNOTIA.Foundation.CoordLoader)file).Load( assetBundle, sKey, string.Empty, (float)iScreenWidth, (float)iScreenHeight );
					}
					else if( type == typeof(StyleLoader) )
					{
						((StyleLoader)file).Load( assetBundle, sKey, string.Empty );
					}
					else if( type == typeof(TextLoader) )
					{
						((TextLoader)file).Load( assetBundle, sKey, string.Empty );
					}
				}

				if( !bForceCreateNewFile )
				{
					loadedFiles.Add( sKey, file );
				}
				
			}
			else if( type == typeof(RENNOTIA.Foundation.AnimatingAEComposition) )
			{
				file = ((RENNOTIA.Foundation.AnimatingAEComposition)loadedFiles[sKey]).Clone();
			}
			else if( type == typeof(RENNOTIA.Foundation.NewPhantomParticleSystem) )
			{
				file = ((RENNOTIA.Foundation.NewPhantomParticleSystem)loadedFiles[sKey]).Clone();
			}
			else
			{
				// Coordinate, style and text loaders are shared: every caller gets the same cached
				// instance.
				file = loadedFiles[sKey];
			}
			
			return file;
		}
		
		/// <summary>
		/// Spins until the bundle reports ReadyForLoad, so this call blocks. It then probes
		/// texture_sheet_0, texture_sheet_1 and onward, and stops at the first name that is
		/// missing. With sheets 0, 1 and 3 present, only 0 and 1 are used. Each sheet found is
		/// paired with a texture_data_N name, which is not itself checked.
		/// </summary>
		protected void InitializeAssetBundle()
		{
			assetBundle = new RENNOTIA.Foundation.PhantomAssetBundle();
			
			if( StaticConfig.bInEditor )
			{
				assetBundle.Init( string.Empty, sBundleName + "/BundleAssets/" );
			}
			else
			{
				assetBundle.Init( sBundleName, 0, string.Empty );
			}
			
			while( !assetBundle.ReadyForLoad() ) ;
			
			List<string> textureList = new List<string>();
			List<string> jsonList = new List<string>();
			
			int textureSheetIndex = 0;
			while(true)
			{
				if( !AssetAvailable("texture_sheet_" + textureSheetIndex) )
				{
					break;
				}

				textureList.Add( "texture_sheet_" + textureSheetIndex );
				jsonList.Add( "texture_data_" + textureSheetIndex );
				
				++textureSheetIndex;
			}

			InitializeTextures( textureList, jsonList );
		}

		protected virtual void InitializeTextures( List<string> textureFileList, List<string> jsonFileList )
		{
			Texture2D[] textures = new Texture2D[textureFileList.Count];
			for(int iIndex = 0; iIndex < textureFileList.Count; ++iIndex)
			{
				textures[iIndex] = (Texture2D)assetBundle.Load( "texture_sheet_" + iIndex, typeof(Texture2D) );
			}
			
			string[] jsonArray = new string[jsonFileList.Count];
			for(int iIndex = 0; iIndex < jsonFileList.Count; ++iIndex)
			{
				jsonArray[iIndex] = (string)jsonFileList[iIndex];
			}
			
			// Texture sheets and their data files go to PhantomJSONData together, by matching
			// index.
			jsonData = new RENNOTIA.Foundation.PhantomJSONData();
			jsonData.Load( assetBundle, jsonArray, string.Empty, textures );
		}
	}
}
