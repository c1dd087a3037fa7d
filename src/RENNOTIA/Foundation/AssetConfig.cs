/*
 * Gathers the assets for one load and stamps each one with how and where it is loaded. The
 * constructor fixes that mode: with no name it loads from files with an empty bundle name, and
 * with a bundle name it loads from that bundle. Every Add helper goes through AddFileToLoad, so
 * each entry gets the config's loading type and bundle before it is stored. GetFilesToLoad hands
 * back the list itself.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// AssetConfig is a class that stores the list of all files to load from a PhantomAssetLoader, along with other info needed to perform the load
    /// </summary>
    public class AssetConfig
    {
        public PhantomAssetBundle assetBundleLoadedFrom;

        public LoadingType loadingType
        {
            get;
            protected set;
        }
        public string bundleName
        {
            get;
            protected set;
        }
        protected PhantomArrayList<AssetData> filesToLoad = new PhantomArrayList<AssetData>();

        public bool isCanceled
        {
            get;
            set;
        }
		
		public AssetConfig() {
			isCanceled = false;
			bundleName = string.Empty;
			loadingType = LoadingType.LoadFromFile;
		}
		
		public AssetConfig(string bundleName) {
			isCanceled = false;
			this.bundleName = bundleName;
			loadingType = LoadingType.LoadFromBundle;
		}

        public virtual void AddFileToLoad(AssetData assetDataToLoad)
        {
            // Stamp first: AssetData's Equals and GetHashCode include the loading type and bundle,
            // so setting them after storing the entry would change its key.
            UpdateAssetDataLoadingInfo(assetDataToLoad);

            filesToLoad.Add(assetDataToLoad);
        }

        protected virtual void UpdateAssetDataLoadingInfo(AssetData assetDataToLoad)
        {
            assetDataToLoad.loadingType = loadingType;
            assetDataToLoad.bundleToLoadFrom = bundleName;

            if (assetDataToLoad is JsonAssetData)
            {
                JsonAssetData jsonData = (assetDataToLoad as JsonAssetData);

                // The wrapped JSON text file gets the same loading type and bundle as its wrapper.
                jsonData.jsonTextFile.loadingType = loadingType;
                jsonData.jsonTextFile.bundleToLoadFrom = bundleName;
            }
        }

        public PhantomArrayList<AssetData> GetFilesToLoad()
        {
            return filesToLoad;
        }

        public void AddJsonFilesToAssetConfig(string sFileNamePattern, int iNumFiles)
        {
            // Numbering runs from 1 to iNumFiles inclusive: pattern "level" with 3 adds level1,
            // level2 and level3, and zero or less adds nothing.
            for(int i = 1; i <= iNumFiles;i++)
            {
                AddFileToLoad(new JsonAssetData(sFileNamePattern + i.ToString()));
            }
        }

        public void AddAECompositionToAssetConfig(string[] animationFileNames, int width, int height)
        {
            foreach (string animationFileName in animationFileNames)
            {
                AddFileToLoad(new WrappedAssetData(animationFileName, typeof(AnimatingAEComposition), width, height));
            }
        }
		
		public void AddParticlesToAssetConfig(string[] particleFileNames)
		{
            foreach (string particleFileName in particleFileNames)
			{
                AddFileToLoad(new WrappedAssetData(particleFileName, typeof(NewPhantomParticleSystem)));
			}
		}

        public void AddSoundsToAssetConfig(string[] soundFilenames)
        {
            foreach (string soundFilename in soundFilenames)
            {
                // The sound's path serves as both its identifier and its file path.
                AddFileToLoad(new AssetData(soundFilename, soundFilename, AssetType.Audio));
            }
        }
    }
}
