/*
 * Declares an audio asset map with the same shape as the non-HD sound map. Its constructor flag
 * chooses between a slim and a full bundle name. InitAssetConfigs registers four anticipation
 * clips, five trigger clips and six single clips into one config. InitializeAssets resolves the
 * two big-win clips and both numbered arrays, using the exact registered names.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	public class HydraGPlusFiveByFourSoundAssetMapHD : AssetMap

	{
		/// <summary>
		/// Read only in InitAssetConfigs to choose the bundle file; the constructor replaces this
		/// default.
		/// </summary>
		private bool bUseSlimmedBundle = true;
		
		public PhantomSample pSample_SuperBigWin;
		public PhantomSample pSample_MegaBigWin;
		/// <summary>
		/// Five slots, filled by InitializeAssets from "Trigger1" through "Trigger5".
		/// </summary>
		public PhantomSample[] pSample_Trigs = new PhantomSample[5];
		/// <summary>
		/// Four slots, filled from "GPLUS5X4Anticipation1" through "GPLUS5X4Anticipation4".
		/// </summary>
		public PhantomSample[] pSample_Anticipations = new PhantomSample[4];
		
		public HydraGPlusFiveByFourSoundAssetMapHD(Atlas atlas, bool bUsesSlimmedAssets)
			: base(atlas)
		{
			bUseSlimmedBundle = bUsesSlimmedAssets;
		}
		
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			AssetConfig assetConfig;
			
			if(bUseSlimmedBundle)
			{
				assetConfig = new AssetConfig("HydraGPlusFiveByFourSlim.unity3d");
			}
			else
			{
				assetConfig = new AssetConfig("HydraGPlusFiveByFourFull.unity3d");
			}
			
			
			// These 1-based loops must agree with the array sizes and with the (i+1) names used in
			// InitializeAssets, or a lookup will name a clip that was never registered.
			for(int i = 1; i <= 4; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("GPLUS5X4Anticipation"+i.ToString(),AssetType.Audio));
			}

			for(int i = 1; i <= 5; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("Trigger"+i.ToString(),AssetType.Audio));
			}
			
			// These six clips share the same config; only SuperBigWin and MEGA_BIG_WIN are
			// resolved later.
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4denom",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4GPlusMechSuperBigWin",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4MEGA_BIG_WIN",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4SlotButtonPress",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4SlotButtonRelease",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4MouseOver",AssetType.Audio));
			
			// The map's base list receives one config, holding all the clips added above.
			assetConfigs.Add(assetConfig);
		}
		
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			pSample_SuperBigWin = GetPhantomSample("GPLUS5X4GPlusMechSuperBigWin");
			pSample_MegaBigWin = GetPhantomSample("GPLUS5X4MEGA_BIG_WIN");
			
			for(int i = 0; i < 4; i++)
			{
				pSample_Anticipations[i] = GetPhantomSample("GPLUS5X4Anticipation"+(i+1).ToString());
			}
			
			for(int i = 0; i < 5; i++)
			{
				// For i = 4 this looks up "Trigger5", the last clip the loop at 120 registered.
				pSample_Trigs[i] = GetPhantomSample("Trigger"+(i+1).ToString());
			}
		}
	}
}
