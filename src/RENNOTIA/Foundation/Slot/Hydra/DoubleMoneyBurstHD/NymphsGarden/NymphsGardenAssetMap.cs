namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	/// <summary>
	/// Art of Nymph's Garden that its infotext manager reads: the base game infotext banners (one
	/// tile each) and the free spins banner. The art is not in this project: missing files
	/// load as blanks.
	/// </summary>
	public class NymphsGardenAssetMap : AssetMap
	{
		public PhantomTileMap pTileMap_InfoText;
		public PhantomTexture pTexture_FSInfoText;

		public NymphsGardenAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("NymphsGarden.unity3d");
			assetConfig.AddFileToLoad(new JsonAssetData("NymphsGardenAlpha1"));
			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pTileMap_InfoText = GetPhantomTileMap("InfoText_");
			pTexture_FSInfoText = GetPhantomTextureFromJSON("FSInfoText");
		}
	}
}
