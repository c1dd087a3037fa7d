namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Assets every Hydra game shares, from the HydraBase bundle: payline and paybox art, plain
	/// boxes for dimming and flashes, the base text font, and the reel stop, help-page and button
	/// sounds. A file missing from the bundle leaves its entry as a blank placeholder.
	/// </summary>
	public class HydraBaseAssetMap : AssetMap
	{
		/// <summary>
		/// Win tiers of the big-win celebrations; the values are the celebration levels.
		/// </summary>
		public enum PayoutTypes
		{
			NONE = 0,
			BIGWIN = 1,
			SUPERBIGWIN = 2,
			MEGABIGWIN = 3
		}

		/// <summary>
		/// The help-page sounds come in this many variants each.
		/// </summary>
		public const int HELP_SAMPLE_VARIANTS = 3;

		public PhantomTexture paylineDrawable;
		public PhantomTexture payboxDrawable;
		public PhantomTexture pTexture_coloredBox;
		public PhantomTexture pTexture_whiteBox;

		public PhantomFont pFont_BaseText;

		public PhantomSample pSample_reelstop;
		public PhantomSample pSample_help;
		public PhantomSample[] pSample_helpNext;
		public PhantomSample[] pSample_helpPrevious;
		public PhantomSample[] pSample_helpReturnToGame;
		public PhantomSample pSAmple_ZBELL_03a2;
		public PhantomSample pSample_MouseOver;
		public PhantomSample pSample_SlotButtonPress;
		public PhantomSample pSample_SlotButtonRelease;

		public HydraBaseAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Names listed here must match the lookups in InitializeAssets.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig config = new AssetConfig("HydraBase.unity3d");
			config.AddFileToLoad(new JsonAssetData("HydraBase"));
			config.AddFileToLoad(new JsonAssetData("HydraBaseFonts"));
			config.AddFileToLoad(new AssetData("reelstop", AssetType.Audio));
			config.AddFileToLoad(new AssetData("help", AssetType.Audio));

			for (int i = 0; i < HELP_SAMPLE_VARIANTS; i++)
			{
				config.AddFileToLoad(new AssetData("helpNext" + (i + 1), AssetType.Audio));
				config.AddFileToLoad(new AssetData("helpPrevious" + (i + 1), AssetType.Audio));
				config.AddFileToLoad(new AssetData("helpReturnToGame" + (i + 1), AssetType.Audio));
			}

			config.AddFileToLoad(new AssetData("ZBELL_03a2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("MouseOver", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SlotButtonPress", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SlotButtonRelease", AssetType.Audio));

			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			paylineDrawable = GetPhantomTextureFromJSON("Payline");
			payboxDrawable = GetPhantomTextureFromJSON("Paybox");
			pTexture_coloredBox = GetPhantomTextureFromJSON("ColoredBox");
			pTexture_whiteBox = GetPhantomTextureFromJSON("WhiteBox");

			pFont_BaseText = GetPhantomFont("HydraBaseFonts", "BaseText_");

			pSample_reelstop = GetPhantomSample("reelstop");
			pSample_help = GetPhantomSample("help");

			pSample_helpNext = new PhantomSample[HELP_SAMPLE_VARIANTS];
			pSample_helpPrevious = new PhantomSample[HELP_SAMPLE_VARIANTS];
			pSample_helpReturnToGame = new PhantomSample[HELP_SAMPLE_VARIANTS];

			for (int i = 0; i < HELP_SAMPLE_VARIANTS; i++)
			{
				pSample_helpNext[i] = GetPhantomSample("helpNext" + (i + 1));
				pSample_helpPrevious[i] = GetPhantomSample("helpPrevious" + (i + 1));
				pSample_helpReturnToGame[i] = GetPhantomSample("helpReturnToGame" + (i + 1));
			}

			pSAmple_ZBELL_03a2 = GetPhantomSample("ZBELL_03a2");
			pSample_MouseOver = GetPhantomSample("MouseOver");
			pSample_SlotButtonPress = GetPhantomSample("SlotButtonPress");
			pSample_SlotButtonRelease = GetPhantomSample("SlotButtonRelease");
		}
	}
}
