/*
 * Declares an audio asset map that picks a slim or full bundle name from the flag given to its
 * constructor, registers that bundle's audio clips, and later resolves some of those clips into
 * public fields. InitAssetConfigs adds the anticipation, trigger and interface clips to one
 * AssetConfig. InitializeAssets then looks up the big-win clips and both numbered clip sets by the
 * same names they were registered under.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	public class HydraGPlusFiveByFourSoundAssetMap : AssetMap
	{
		/// <summary>
		/// Chooses between the two bundle names in InitAssetConfigs; the constructor overwrites
		/// this default with its argument.
		/// </summary>
		private bool bUseSlimmedBundle = true;
		
		public PhantomSample pSample_SuperBigWin;
		public PhantomSample pSample_MegaBigWin;
		/// <summary>
		/// Index i holds the clip registered as "Trigger" plus (i+1), so it has exactly five slots.
		/// </summary>
		public PhantomSample[] pSample_Trigs = new PhantomSample[5];
		/// <summary>
		/// Index i holds "GPLUS5X4Anticipation" plus (i+1); there are four slots to match the four
		/// registered clips.
		/// </summary>
		public PhantomSample[] pSample_Anticipations = new PhantomSample[4];
		
		public HydraGPlusFiveByFourSoundAssetMap(Atlas atlas, bool bUsesSlimmedAssets)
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
			
			
			// Numbering starts at 1 and must match the (i+1) lookups in InitializeAssets; for
			// example, i = 3 registers "GPLUS5X4Anticipation3".
			for(int i = 1; i <= 4; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("GPLUS5X4Anticipation"+i.ToString(),AssetType.Audio));
			}

			for(int i = 1; i <= 5; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("Trigger"+i.ToString(),AssetType.Audio));
			}
			
			// The denom, button and mouse-over clips are loaded with the bundle but are not
			// resolved into fields by this class.
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4denom",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4GPlusMechSuperBigWin",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4MEGA_BIG_WIN",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4SlotButtonPress",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4SlotButtonRelease",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPLUS5X4MouseOver",AssetType.Audio));
			
			assetConfigs.Add(assetConfig);
		}
		
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			pSample_SuperBigWin = GetPhantomSample("GPLUS5X4GPlusMechSuperBigWin");
			pSample_MegaBigWin = GetPhantomSample("GPLUS5X4MEGA_BIG_WIN");
			
			for(int i = 0; i < 4; i++)
			{
				// The loop bound 4 equals the array length, so index 0 gets clip 1 and index 3
				// gets clip 4.
				pSample_Anticipations[i] = GetPhantomSample("GPLUS5X4Anticipation"+(i+1).ToString());
			}
			
			for(int i = 0; i < 5; i++)
			{
				pSample_Trigs[i] = GetPhantomSample("Trigger"+(i+1).ToString());
			}
		}
	}
}
