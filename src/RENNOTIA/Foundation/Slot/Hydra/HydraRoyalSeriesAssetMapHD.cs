/*
 * Splits loading into two steps on the same names: InitAssetConfigs lists the bundle's files
 * before loading, and InitializeAssets, after loading, looks each one up by name and stores it in
 * a public field for the games to use. A name read in InitializeAssets has to match one queued in
 * InitAssetConfigs, or one that the base map provides. The constants size the arrays and also
 * bound the loops that build the numbered sound names, so both steps always agree on how many
 * there are. Every field stays null until InitializeAssets has run.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Art and sounds shared by the Royal Series HD games: the info box and progressive meters of
	/// the reel plate, the free spins and payline banners, the fonts and the core sounds. The
	/// layout comes by index from the royal coordinate file (rects 0 to 36).
	/// </summary>
	public class HydraRoyalSeriesAssetMapHD : AssetMap
	{
		/// <summary>
		/// Sizes the progressive texture and font arrays, but InitializeAssets fills indices 0 to 2
		/// by hand, so a value below 3 would throw IndexOutOfRangeException there and a larger one
		/// would leave the extra slots null.
		/// </summary>
		public const int PROGRESSIVE_LEVEL_COUNT = 3;
		/// <summary>
		/// One bonus symbol landing sound for each bonus symbol that can land in a spin, one per
		/// reel.
		/// </summary>
		public const int BONUS_SYMBOL_SOUND_COUNT = 5;
		/// <summary>
		/// Sizes pSamples_CORE_BANGUPS and bounds both bangup loops, so it decides which files
		/// exist: CORE_BANGUP_1 to CORE_BANGUP_4.
		/// </summary>
		public const int BANGUP_COUNT = 4;

		/// <summary>
		/// Built from the RoyalSeriesCoords text file; the royal rects are read from it by index.
		/// </summary>
		public CoordLoader coordLoader;

		/// <summary>
		/// Each texture is looked up by name in the loaded JSON data; all of them are null before
		/// InitializeAssets.
		/// </summary>
		public PhantomTexture pTexture_BlackInfoBox;
		public PhantomTexture pTexture_WhiteBox;
		public PhantomTexture pTexture_InfoBox;
		public PhantomTexture pTexture_Win;
		public PhantomTexture pTexture_WinOnLine;
		public PhantomTexture pTexture_BonusPay;
		public PhantomTexture pTexture_BonusTriggered;
		public PhantomTexture pTexture_CreditsAwarded;
		public PhantomTexture pTexture_FreeSpinsAwarded;
		public PhantomTexture pTexture_RetriggerAwarded;
		public PhantomTexture pTexture_InitiatingSpinWin;
		public PhantomTexture pTexture_ScatterPay;
		public PhantomTexture pTexture_TriggerPay;
		public PhantomTexture pTexture_TouchToStart;
		public PhantomTexture pTexture_GrandProgressiveAwarded;
		public PhantomTexture pTexture_MajorProgressiveAwarded;
		public PhantomTexture pTexture_MinorProgressiveAwarded;
		public PhantomTexture pTexture_GrandProgressiveInfoBox;
		public PhantomTexture pTexture_MajorProgressiveInfoBox;
		public PhantomTexture pTexture_MinorProgressiveInfoBox;
		/// <summary>
		/// Index 0 grand, 1 major, 2 minor, like the progressive levels.
		/// </summary>
		public PhantomTexture[] pTextures_ProgressiveMeters = new PhantomTexture[PROGRESSIVE_LEVEL_COUNT];

		/// <summary>
		/// Tiles 0, 1 and 2 read 15, 30 and 50 spins.
		/// </summary>
		public PhantomTileMap pTileMap_FreeSpinsAwardedNumber;

		/// <summary>
		/// Fonts come from the RoyalSeriesFonts data by name prefix; the progressive fonts follow
		/// the same grand, major, minor order as the meters.
		/// </summary>
		public PhantomFont pFont_MeterFont;
		public PhantomFont pFont_TallyFont;
		public PhantomFont pFont_WinLineFont;
		public PhantomFont[] pFonts_ProgressiveMeterFonts = new PhantomFont[PROGRESSIVE_LEVEL_COUNT];

		public PhantomParticleSystem particle_CoinSpray;

		public PhantomSample pSample_BIG_WIN_3B;
		public PhantomSample pSample_BONUS_TRIGGERED;
		public PhantomSample pSample_CORE_REELSTOP_V2;
		public PhantomSample[] pSamples_BONUS_SYMBOL_v3 = new PhantomSample[BONUS_SYMBOL_SOUND_COUNT];
		public PhantomSample[] pSamples_CORE_BANGUPS = new PhantomSample[BANGUP_COUNT];

		public HydraRoyalSeriesAssetMapHD(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			// The base configs are added before this one, so they come first in assetConfigs.
			base.InitAssetConfigs();

			// One bundle holds every file queued below.
			AssetConfig config = new AssetConfig("HydraRoyalSeriesHD.unity3d");

			config.AddFileToLoad(new JsonAssetData("RoyalSeriesAlpha1"));
			config.AddFileToLoad(new JsonAssetData("RoyalSeriesFonts"));
			config.AddFileToLoad(new JsonAssetData("CoinSpray"));
			// Loaded as plain text rather than JSON, because GetCoordLoader parses it.
			config.AddFileToLoad(new AssetData("RoyalSeriesCoords", AssetType.Text));

			config.AddFileToLoad(new AssetData("BIG_WIN_3B", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BONUS_TRIGGERED", AssetType.Audio));
			config.AddFileToLoad(new AssetData("CORE_REELSTOP_V2", AssetType.Audio));
			// Names count from 1: BONUS_SYMBOL_v3_1 is the first bonus symbol of a spin.
			for (int i = 1; i <= BONUS_SYMBOL_SOUND_COUNT; i++)
			{
				config.AddFileToLoad(new AssetData("BONUS_SYMBOL_v3_" + i.ToString(), AssetType.Audio));
			}
			// Counts from 1 in the same way, so with BANGUP_COUNT 4 the names run from
			// CORE_BANGUP_1 to CORE_BANGUP_4.
			for (int i = 1; i <= BANGUP_COUNT; i++)
			{
				config.AddFileToLoad(new AssetData("CORE_BANGUP_" + i.ToString(), AssetType.Audio));
			}

			// Adding the config is what queues the files above for loading.
			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			// Resolves the base map's assets before this map's own.
			base.InitializeAssets();

			// The name must match the text asset queued in InitAssetConfigs.
			coordLoader = GetCoordLoader("RoyalSeriesCoords");

			pTexture_BlackInfoBox = GetPhantomTextureFromJSON("BlackInfoBox");
			pTexture_WhiteBox = GetPhantomTextureFromJSON("WhiteBox");
			pTexture_InfoBox = GetPhantomTextureFromJSON("InfoBox");
			pTexture_Win = GetPhantomTextureFromJSON("Win");
			pTexture_WinOnLine = GetPhantomTextureFromJSON("WinOnLine");
			pTexture_BonusPay = GetPhantomTextureFromJSON("BonusPay");
			pTexture_BonusTriggered = GetPhantomTextureFromJSON("BonusTriggered");
			pTexture_CreditsAwarded = GetPhantomTextureFromJSON("CreditsAwarded");
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
			pTexture_RetriggerAwarded = GetPhantomTextureFromJSON("RetriggerAwarded");
			pTexture_InitiatingSpinWin = GetPhantomTextureFromJSON("InitiatingSpinWin");
			pTexture_ScatterPay = GetPhantomTextureFromJSON("ScatterPay");
			pTexture_TriggerPay = GetPhantomTextureFromJSON("TriggerPay");
			pTexture_TouchToStart = GetPhantomTextureFromJSON("TouchToStart");
			pTexture_GrandProgressiveAwarded = GetPhantomTextureFromJSON("GrandProgressiveAwarded");
			pTexture_MajorProgressiveAwarded = GetPhantomTextureFromJSON("MajorProgressiveAwarded");
			pTexture_MinorProgressiveAwarded = GetPhantomTextureFromJSON("MinorProgressiveAwarded");
			pTexture_GrandProgressiveInfoBox = GetPhantomTextureFromJSON("GrandProgressiveInfoBox");
			pTexture_MajorProgressiveInfoBox = GetPhantomTextureFromJSON("MajorProgressiveInfoBox");
			pTexture_MinorProgressiveInfoBox = GetPhantomTextureFromJSON("MinorProgressiveInfoBox");
			pTextures_ProgressiveMeters[0] = GetPhantomTextureFromJSON("GrandProgressiveMeter");
			pTextures_ProgressiveMeters[1] = GetPhantomTextureFromJSON("MajorProgressiveMeter");
			pTextures_ProgressiveMeters[2] = GetPhantomTextureFromJSON("MinorProgressiveMeter");

			// The order of the names sets the tile indices, so reordering them changes which count
			// a tile index shows.
			pTileMap_FreeSpinsAwardedNumber = GetPhantomTileMap(new string[] { "FreeSpinsAwarded15", "FreeSpinsAwarded30", "FreeSpinsAwarded50" });

			pFont_MeterFont = GetPhantomFont("RoyalSeriesFonts", "MeterFont_");
			pFont_TallyFont = GetPhantomFont("RoyalSeriesFonts", "TallyFont_");
			pFont_WinLineFont = GetPhantomFont("RoyalSeriesFonts", "WinLineFont_");
			pFonts_ProgressiveMeterFonts[0] = GetPhantomFont("RoyalSeriesFonts", "GrandMeterFont_");
			pFonts_ProgressiveMeterFonts[1] = GetPhantomFont("RoyalSeriesFonts", "MajorMeterFont_");
			pFonts_ProgressiveMeterFonts[2] = GetPhantomFont("RoyalSeriesFonts", "MinorMeterFont_");

			particle_CoinSpray = GetParticleSystem("CoinSpray");

			pSample_BIG_WIN_3B = GetPhantomSample("BIG_WIN_3B");
			pSample_BONUS_TRIGGERED = GetPhantomSample("BONUS_TRIGGERED");
			pSample_CORE_REELSTOP_V2 = GetPhantomSample("CORE_REELSTOP_V2");
			// The array counts from 0 and the names from 1, so slot i holds file i + 1: slot 0 is
			// BONUS_SYMBOL_v3_1 and slot 4 is BONUS_SYMBOL_v3_5, the same names the loop in
			// InitAssetConfigs queued.
			for (int i = 0; i < BONUS_SYMBOL_SOUND_COUNT; i++)
			{
				pSamples_BONUS_SYMBOL_v3[i] = GetPhantomSample("BONUS_SYMBOL_v3_" + (i + 1).ToString());
			}
			// Same shift as above: pSamples_CORE_BANGUPS[0] is CORE_BANGUP_1 and [3] is
			// CORE_BANGUP_4.
			for (int i = 0; i < BANGUP_COUNT; i++)
			{
				pSamples_CORE_BANGUPS[i] = GetPhantomSample("CORE_BANGUP_" + (i + 1).ToString());
			}
		}
	}
}
