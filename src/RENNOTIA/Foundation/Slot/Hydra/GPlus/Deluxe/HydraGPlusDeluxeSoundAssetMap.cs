using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Sounds shared by the G+ Deluxe games: the two reel anticipation loops (the second one for
	/// a five in a row still possible), the bonus symbol landing and the free spins stings.
	/// </summary>
	public class HydraGPlusDeluxeSoundAssetMap : AssetMap
	{
		public PhantomSample pSample_AnticipationOne;
		public PhantomSample pSample_AnticipationTwo;
		public PhantomSample pSample_BonusLanding;
		public PhantomSample pSample_FreeSpinsTriggered;
		public PhantomSample pSample_Retrigger;

		public HydraGPlusDeluxeSoundAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("HydraGPlusDeluxeSounds.unity3d");

			assetConfig.AddFileToLoad(new AssetData("GPDAnticipation1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPDAnticipation2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPDBonusLanding", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPDFreeSpinsTriggered", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("GPDRetrigger", AssetType.Audio));

			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pSample_AnticipationOne = GetPhantomSample("GPDAnticipation1");
			pSample_AnticipationTwo = GetPhantomSample("GPDAnticipation2");
			pSample_BonusLanding = GetPhantomSample("GPDBonusLanding");
			pSample_FreeSpinsTriggered = GetPhantomSample("GPDFreeSpinsTriggered");
			pSample_Retrigger = GetPhantomSample("GPDRetrigger");
		}
	}
}
