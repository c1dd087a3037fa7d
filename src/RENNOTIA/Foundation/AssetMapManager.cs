/*
 * Tracks a set of asset maps, starts and stops their loading together, and fires one callback when
 * every map reports Loaded. Add hooks each map's completion callback to the shared check and, when
 * the manager was built with view sizes, pushes those sizes to the map first. LoadAssetMaps loads
 * only the maps added so far, so maps added afterwards are not loaded by that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation
{
    public class AssetMapManager
    {
		protected PhantomArrayList<AssetMap> assetMaps;
        protected Action allAssetMapsLoadedCallBack;
        protected int viewWidth;
        protected int viewHeight;

		private bool needToSetViewValues;

		public AssetMapManager(Action allAssetMapsLoadedCallBack, int viewWidth, int viewHeight) : this( allAssetMapsLoadedCallBack )
		{
			this.viewWidth = viewWidth;
			this.viewHeight = viewHeight;
			// Only this constructor sets the flag, so maps get view dimensions only when sizes
			// were supplied.
			this.needToSetViewValues = true;
		}

        public AssetMapManager(Action allAssetMapsLoadedCallBack)
        {
            this.allAssetMapsLoadedCallBack = allAssetMapsLoadedCallBack;
            assetMaps = new PhantomArrayList<AssetMap>();

			needToSetViewValues = false;
        }

        public void Add(AssetMap assetMap)
        {
            assetMap.doneLoadingAssetMapCallBack = CheckIfAllAssetMapsLoaded;
			
			if( needToSetViewValues )
			{
				assetMap.SetViewDimensions( viewWidth, viewHeight );
			}
			
            assetMaps.Add(assetMap);
        }

        private void CheckIfAllAssetMapsLoaded()
        {
			int doneLoadingCount = 0;
            foreach (AssetMap map in assetMaps)
            {
				if( map.loadingState == LoadingState.Loaded )
				{
					++doneLoadingCount;
				}
            }
			
			// Runs on every map's completion, so the callback fires each time a map finishes while
			// all tracked maps are Loaded.
			if( doneLoadingCount == assetMaps.Count )
			{
				allAssetMapsLoadedCallBack();
			}
        }

        public void Remove(AssetMap assetMap)
        {
            assetMaps.Remove(assetMap);
        }

		public void LoadAssetMaps()
		{
			foreach( AssetMap map in assetMaps )
			{
				map.Load();
			}
		}
		
        public void UnloadAssetMaps()
        {
			foreach( AssetMap map in assetMaps )
			{
				map.Unload();
			}
        }

        public int Size()
        {
            return assetMaps.Count;
        }
    }
}
