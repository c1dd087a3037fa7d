/*
 * Loads the 5x3 G+ reel anticipation loop. The constructor's flag picks either the slim or the
 * full sound bundle, and both are asked for the same GPLUS5X3Anticipation entry. InitializeAssets
 * then binds it to pSample_Anticipation.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	/// <summary>
	/// Sounds of the 5x3 G+ layout: its reel anticipation loop.
	/// </summary>
	public class HydraGPlusFiveByThreeSoundAssetMap : AssetMap
	{
		private bool bUseSlimmedBundle = true;

		public PhantomSample pSample_Anticipation;

		public HydraGPlusFiveByThreeSoundAssetMap(Atlas atlas, bool bUsesSlimmedAssets) : base(atlas)
		{
			// The flag is set here, before InitAssetConfigs reads it, so the field's default of
			// true is always replaced.
			bUseSlimmedBundle = bUsesSlimmedAssets;
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig;

			if (bUseSlimmedBundle)
			{
				assetConfig = new AssetConfig("HydraGPlusFiveByThreeSoundsSlim.unity3d");
			}
			else
			{
				assetConfig = new AssetConfig("HydraGPlusFiveByThreeSoundsFull.unity3d");
			}

			assetConfig.AddFileToLoad(new AssetData("GPLUS5X3Anticipation", AssetType.Audio));

			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pSample_Anticipation = GetPhantomSample("GPLUS5X3Anticipation");
		}
	}
}
