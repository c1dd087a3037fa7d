using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	public class HydraStarTrekWinWarpAssetMap : AssetMap
	{	
	    public CoordLoader cl_Coords;
		public PhantomSprite pSprite_WarpIntro;  // last to base class AssetMap

	   	/// <summary>
	   	/// The newest map becomes the static instance that every warp reads.
	   	/// </summary>
	   	public HydraStarTrekWinWarpAssetMap(Atlas atlas) : base((ILoader)atlas)
	   	{
            _sInstance = this;
        }
	  	
	    private static HydraStarTrekWinWarpAssetMap _sInstance = null;
	    public static HydraStarTrekWinWarpAssetMap Instance { get { return _sInstance; } }
		
		protected override void InitAssetConfigs()
		{
		   	base.InitAssetConfigs();
  		 	 
         	AssetConfig assetConfig = new AssetConfig("HydraStarTrekWinWarp.unity3d");

            // Audio is packaged in with Slot Config
               
		   	// json is at the top level of the asset bundle, not in this bundle. so we mex directly here

		   for (int i = 1; i != 22+1; ++i)
		      assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets" + i));

		   // Loads NonAlphaAssets1 to NonAlphaAssets8, after AlphaAssets1 to AlphaAssets22 above.
		   for (int i = 1; i != 8+1; ++i)
		      assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + i));
            
		   assetConfig.AddFileToLoad(new AssetData("WinWarps_ScreenCoords", AssetType.Text));

		   // Warps must already be in WinWarpList through Factory, or their audio is never queued.
		   foreach (HydraStarTrekWinWarp ww in HydraStarTrekWinWarp.WinWarpList)
		   		ww.InitAssetConfigs(assetConfig);

		   // The config is added only after every warp has put its files in.
		   assetConfigs.Add(assetConfig);
		}
		
		protected override void InitializeAssets()
	 	{
	   		base.InitializeAssets();

	   		cl_Coords = GetCoordLoader("WinWarps_ScreenCoords");

	   		// Frames WinWarpIntro_1 to WinWarpIntro_64 map to tiles 0 to 63 below, played at 16
	   		// fps, so about 4 seconds.
	   		PhantomTileMap tilemap_WarpIntro = this.GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("WinWarpIntro", "_", 1, 64));
	   		AnimatingTileMap Anim_WarpIntro = new AnimatingTileMap(tilemap_WarpIntro, 0, 63, 16.0f);                    // anim tile map for the warp, no delay, loops or end callback
	   	
         	pSprite_WarpIntro = new PhantomSprite(Anim_WarpIntro);
         	// Starts hidden; the intro only shows through the fades queued in Init.
         	pSprite_WarpIntro.SetFadeLevel(0.0f);
	     	pSprite_WarpIntro.SetMidPosition(cl_Coords.GetMidPoint(HydraStarTrekWinWarpEnums.COORDS_WinWarpIntro));
	   
		   	// Warp assets come last, because they read cl_Coords and the tile maps loaded above.
		   	foreach (HydraStarTrekWinWarp ww in HydraStarTrekWinWarp.WinWarpList)
		   		ww.InitializeAssets();
	 	}
	}
}
