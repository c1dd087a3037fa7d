using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	/// <summary>
	/// Sounds shared by every G+ game: the big-win sting, the 19 bangups with their stingers,
	/// the five of a kind transition and the reel anticipation.
	/// </summary>
	public class HydraGPlusSoundAssetMap : AssetMap
	{
		/// <summary>
		/// Bangup i + 1 and its stinger sit at index i; the celebrations pick one of the 19 from
		/// the size of the win.
		/// </summary>
		public const int BANGUP_COUNT = 19;

		public PhantomSample pSample_GPLUSBigWin;
		public PhantomSample pSample_GPLUSSymbolTransition;
		public PhantomSample pSample_Anticipation;
		public PhantomSample[] pSample_BangUps = new PhantomSample[BANGUP_COUNT];
		public PhantomSample[] pSample_Stingers = new PhantomSample[BANGUP_COUNT];

		private bool bUseSlimmedBundle = true;

		public HydraGPlusSoundAssetMap(Atlas atlas, bool bUsesSlimmedAssets) : base(atlas)
		{
			bUseSlimmedBundle = bUsesSlimmedAssets;
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig config;

			if (bUseSlimmedBundle)
			{
				config = new AssetConfig("HydraGPlusSoundsSlim.unity3d");
			}
			else
			{
				config = new AssetConfig("HydraGPlusSoundsFull.unity3d");
			}

			config.AddFileToLoad(new AssetData("GPLUSBigWin", AssetType.Audio));
			config.AddFileToLoad(new AssetData("GPLUSSymbolTransition", AssetType.Audio));
			config.AddFileToLoad(new AssetData("GPLUSAnticipation", AssetType.Audio));

			// Names count from 1: GPLUSBangup1 to GPLUSBangup19.
			for (int i = 1; i <= BANGUP_COUNT; i++)
			{
				config.AddFileToLoad(new AssetData("GPLUSBangup" + i.ToString(), AssetType.Audio));
				config.AddFileToLoad(new AssetData("GPLUSStinger" + i.ToString(), AssetType.Audio));
			}

			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pSample_GPLUSBigWin = GetPhantomSample("GPLUSBigWin");
			pSample_GPLUSSymbolTransition = GetPhantomSample("GPLUSSymbolTransition");
			pSample_Anticipation = GetPhantomSample("GPLUSAnticipation");

			for (int i = 0; i < BANGUP_COUNT; i++)
			{
				pSample_BangUps[i] = GetPhantomSample("GPLUSBangup" + (i + 1).ToString());
				pSample_Stingers[i] = GetPhantomSample("GPLUSStinger" + (i + 1).ToString());
			}
		}
	}
}
