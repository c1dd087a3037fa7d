/*
 * Loads the sound effects for a five-by-four game from either a slim or a full bundle; the
 * constructor argument chooses which. Both bundles list the same audio names. InitializeAssets
 * then pulls the super and mega big-win samples, four anticipation samples and five trigger
 * samples into public fields. The denom, button press/release and mouse-over sounds are added to
 * the config, but no field in this class is filled from them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD
{
	public class HydraGPlusFiveByFourSoundAssetMapHD : AssetMap
	{
		public PhantomSample pSample_SuperBigWin;
		public PhantomSample pSample_MegaBigWin;

		private bool bUseSlimmedBundle = true;

		public PhantomSample[] pSample_Trigs = new PhantomSample[ 5 ];
		public PhantomSample[] pSample_Anticipations = new PhantomSample[ 4 ];

		public HydraGPlusFiveByFourSoundAssetMapHD(Atlas atlas, bool bUsesSlimmedAssets) : base(atlas)
		{
			// Sets the bundle flag inside the constructor, replacing the field's default of true.
			bUseSlimmedBundle = bUsesSlimmedAssets;
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig config;

			if( bUseSlimmedBundle )
			{
				config = new AssetConfig("HydraGPlusFiveByFourSlim.unity3d");
			} else
			{
				config = new AssetConfig("HydraGPlusFiveByFourFull.unity3d");
			}

			// Inclusive bounds give names numbered 1..4 and 1..5. InitializeAssets reads the same
			// names into array slot i as number i + 1.
			for( int i = 1; i <= 4; i++ )
			{
				config.AddFileToLoad( new AssetData("GPLUS5X4Anticipation" + i.ToString(), AssetType.Audio));
			}

			for( int i = 1; i <= 5; i++ )
			{
				config.AddFileToLoad( new AssetData("Trigger" + i.ToString(), AssetType.Audio));
			}
			config.AddFileToLoad( new AssetData("GPLUS5X4denom", AssetType.Audio));
			config.AddFileToLoad( new AssetData("GPLUS5X4GPlusMechSuperBigWin", AssetType.Audio));
			config.AddFileToLoad( new AssetData("GPLUS5X4MEGA_BIG_WIN", AssetType.Audio));
			config.AddFileToLoad( new AssetData("GPLUS5X4SlotButtonPress", AssetType.Audio));
			config.AddFileToLoad( new AssetData("GPLUS5X4SlotButtonRelease", AssetType.Audio));
			config.AddFileToLoad( new AssetData("GPLUS5X4MouseOver", AssetType.Audio));

			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pSample_SuperBigWin = GetPhantomSample("GPLUS5X4GPlusMechSuperBigWin");
			pSample_MegaBigWin = GetPhantomSample("GPLUS5X4MEGA_BIG_WIN");

			for( int i = 0; i < 4; i++ )
			{
				pSample_Anticipations[i] = GetPhantomSample("GPLUS5X4Anticipation" + ( i + 1 ).ToString());
			}
			for( int i = 0; i < 5; i++ )
			{
				pSample_Trigs[i] = GetPhantomSample("Trigger" + ( i + 1 ).ToString());
			}
		}
	}
}
