using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	/// <summary>
	/// Images shared by every G+ game: the dashboard and win meter fonts of both layouts, the
	/// big-win coin spray and the reel anticipation frame. The slim bundle holds the same names.
	/// </summary>
	public class HydraGPlusAssetMap : AssetMap
	{
		public PhantomFont pFont_GPlusCreditsBetFont;
		public PhantomFont pFont_GPlus5x3WinMeterFont;
		public PhantomFont pFont_GPlus5x3FreeSpinsRemainingFont;
		public PhantomFont pFont_GPlus5x4WinMeterFont;
		public PhantomFont pFont_GPlus5x4BigWinPanelFont;

		public PhantomParticleSystem pParticle_CoinSpray;

		public PhantomTileMap pTileMap_Anticipation;
		public AnimatingTileMap pAnimTileMap_Anticipation;

		private bool bUseSlimmedBundle = true;

		public HydraGPlusAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig config;

			// The flag only picks the bundle; both hold the same names.
			if (bUseSlimmedBundle)
			{
				config = new AssetConfig("HydraGPlusSlim.unity3d");
			}
			else
			{
				config = new AssetConfig("HydraGPlusFull.unity3d");
			}

			config.AddFileToLoad(new JsonAssetData("GPlusCommon1"));
			config.AddFileToLoad(new JsonAssetData("GPlusFonts1"));
			config.AddFileToLoad(new JsonAssetData("CoinSpray"));

			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pFont_GPlusCreditsBetFont = GetPhantomFont("GPlusFonts1", "GPlusCreditsBetFont_");
			pFont_GPlus5x3WinMeterFont = GetPhantomFont("GPlusFonts1", "GPlus5x3WinMeterFont_");
			pFont_GPlus5x3FreeSpinsRemainingFont = GetPhantomFont("GPlusFonts1", "GPlus5x3FreeSpinsRemainingFont_");
			pFont_GPlus5x4WinMeterFont = GetPhantomFont("GPlusFonts1", "GPlus5x4WinMeterFont_");
			pFont_GPlus5x4BigWinPanelFont = GetPhantomFont("GPlusFonts1", "GPlus5x4BigWinPanelFont_");

			pParticle_CoinSpray = GetParticleSystem("CoinSpray");

			// Frames GPlusAnticipation_01 to _16, looping while a reel is held back.
			string[] strAnticipationAssets = AssetMapHelper.CreateStringArrayForAsset("GPlusAnticipation_", 16);
			pTileMap_Anticipation = GetPhantomTileMap(strAnticipationAssets);
			pAnimTileMap_Anticipation = new AnimatingTileMap(pTileMap_Anticipation, 0, strAnticipationAssets.Length - 1, 16f, true);
		}

		/// <summary>
		/// Must be called before the asset map loads.
		/// </summary>
		public void SetUsesSlimAssets(bool bUseSlim)
		{
			bUseSlimmedBundle = bUseSlim;
		}
	}
}
