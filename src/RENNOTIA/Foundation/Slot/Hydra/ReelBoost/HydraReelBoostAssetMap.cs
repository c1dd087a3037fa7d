/*
 * Loads the Reel Boost bundle and exposes its art and sounds as public fields. InitAssetConfigs
 * lists every file to load from HydraReelBoost.unity3d: JSON atlases, the coordinate text, and the
 * audio clips. InitializeAssets then reads each asset back by name into the fields. Names built in
 * loops, such as Bangup1 to Bangup8, must be built the same way in both methods. The three count
 * constants size the arrays and bound the loops that fill them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost
{
	/// <summary>
	/// Art and sounds of the Reel Boost games: six reels, the heat meters above them, the six of
	/// a kind banners, the free spins panels, the big-win meter and borders. The layout comes by
	/// index from the Reel Boost coordinate file.
	/// </summary>
	public class HydraReelBoostAssetMap : AssetMap
	{
		/// <summary>
		/// Sets the size of the glow array and the tile counts of the heat meter and pay details
		/// maps: six of each.
		/// </summary>
		public const int REEL_COUNT = 6;
		/// <summary>
		/// Four textures for counts 2 to 5. Index i reads "6OAKindCount_0" plus (i + 2), so the
		/// last name is "6OAKindCount_05".
		/// </summary>
		public const int SIX_OF_A_KIND_COUNT_MAX = 4;
		/// <summary>
		/// Sets the size of both the bangup and the stinger arrays, and the number of Bangup and
		/// Stinger audio files loaded.
		/// </summary>
		public const int BANGUP_COUNT = 8;

		/// <summary>
		/// Read from the ReelBoostCoords text asset, which is loaded as text rather than JSON.
		/// </summary>
		public CoordLoader cl_ReelBoost;

		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_PanelMeter;
		public PhantomTexture pTexture_BetMeter;
		public PhantomTexture pTexture_WinMeter;
		public PhantomTexture pTexture_CreditsMeter;
		public PhantomTexture pTexture_CreditsWonTally;
		public PhantomTexture pTexture_TallyFrame;
		public PhantomTexture pTexture_FSAwarded;
		public PhantomTexture pTexture_MoreSpinsAwarded;
		public PhantomTexture pTexture_SpinRemaining;
		public PhantomTexture pTexture_SpinsRemaining;
		public PhantomTexture pTexture_BigWinBackground;
		public PhantomTexture pTexture_BWBorderWhiteRight;
		public PhantomTexture pTexture_6OAKind;
		public PhantomTexture pTexture_6OAKinds;
		/// <summary>
		/// Counts 2 to 5 of six of a kind lines, index 0 for two.
		/// </summary>
		public PhantomTexture[] pTexture_6OAKindCount = new PhantomTexture[SIX_OF_A_KIND_COUNT_MAX];
		/// <summary>
		/// Paytable buttons, one texture for each button state.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];
		/// <summary>
		/// Like Previous, four textures per button, named with suffixes _01 to _04.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];

		/// <summary>
		/// Heat meter: one tile for each of the six meters.
		/// </summary>
		public PhantomTileMap pTileMap_HeatMeter;
		public PhantomTileMap pTileMap_HeatMeterSparkle;
		public PhantomTileMap pTileMap_PayDetailsGfx;
		public PhantomTileMap pTileMap_BigWinMeter;

		/// <summary>
		/// Built from twelve FSButton_ tiles in InitializeAssets.
		/// </summary>
		public AnimatingTileMap pAnimTilemap_FSButton;
		/// <summary>
		/// One glow per reel, shown around a reel held back by an anticipation.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_GlowFrames = new AnimatingTileMap[REEL_COUNT];

		public PhantomFont pFont_BlueFontImpact20;
		public PhantomFont pFont_GoldFontImpact125;
		public PhantomFont pFont_WhiteFontBlackStroke42;
		public PhantomFont pFont_WhiteFontImpact22;
		public PhantomFont pFont_YellowFontBlackStroke14;
		public PhantomFont pFont_YellowFontImpact85;
		public PhantomFont pFont_YellowFontImpact90;

		public PhantomParticleSystem pParticleStars;
		public PhantomParticleSystem pParticleCoins;
		public PhantomParticleSystem pParticleGems;

		public PhantomSample pSample_6_OF_A_KIND;
		public PhantomSample pSample_ANTICIPATION;
		public PhantomSample pSample_HEATSHIELD_BLUE;
		public PhantomSample pSample_HEATSHIELD_GREEN;
		public PhantomSample pSample_HEATSHIELD_YELLOW;
		public PhantomSample pSample_HEATSHIELD_ORANGE;
		public PhantomSample pSample_HEATSHIELD_RED;
		public PhantomSample pSample_HEATSHIELD_END;
		public PhantomSample pSample_REVISEDBigWinwFX;
		public PhantomSample pSample_REVISEDSuperWinwFX;
		public PhantomSample pSample_REVISEDMegaWinwFX;
		public PhantomSample pSample_StartButton;
		/// <summary>
		/// Index i holds the clip named Bangup(i + 1); pSample_Stingers follows the same scheme.
		/// </summary>
		public PhantomSample[] pSample_BangUps = new PhantomSample[BANGUP_COUNT];
		public PhantomSample[] pSample_Stingers = new PhantomSample[BANGUP_COUNT];

		/// <summary>
		/// Each name here is loaded as an audio file in InitAssetConfigs. InitializeAssets fetches
		/// the same names one by one into the matching pSample fields, so adding a sound means
		/// changing both places.
		/// </summary>
		private static readonly string[] sSounds = new string[]
		{
			"6_OF_A_KIND", "ANTICIPATION", "HEATSHIELD_BLUE", "HEATSHIELD_GREEN", "HEATSHIELD_YELLOW", "HEATSHIELD_ORANGE",
			"HEATSHIELD_RED", "HEATSHIELD_END", "REVISEDBigWinwFX", "REVISEDSuperWinwFX", "REVISEDMegaWinwFX", "StartButton"
		};

		public HydraReelBoostAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// Every file below goes into this one config for the bundle, and the config is added
			// only after the whole list is built.
			AssetConfig config = new AssetConfig("HydraReelBoost.unity3d");

			config.AddFileToLoad(new JsonAssetData("ReelBoostAlpha1"));
			config.AddFileToLoad(new JsonAssetData("ReelBoostAlpha2"));
			config.AddFileToLoad(new JsonAssetData("ReelBoostFonts"));
			config.AddFileToLoad(new JsonAssetData("Stars"));
			config.AddFileToLoad(new JsonAssetData("Coins"));
			config.AddFileToLoad(new JsonAssetData("Gems"));
			// Loaded as text, not JSON, because GetCoordLoader reads it in InitializeAssets.
			config.AddFileToLoad(new AssetData("ReelBoostCoords", AssetType.Text));

			for (int i = 0; i < sSounds.Length; i++)
			{
				config.AddFileToLoad(new AssetData(sSounds[i], AssetType.Audio));
			}
			// Names count from 1: Bangup1 to Bangup8.
			for (int i = 1; i <= BANGUP_COUNT; i++)
			{
				// Two files are added for each i, so the loop adds sixteen audio files in total.
				config.AddFileToLoad(new AssetData("Bangup" + i.ToString(), AssetType.Audio));
				config.AddFileToLoad(new AssetData("Stinger" + i.ToString(), AssetType.Audio));
			}

			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// The name must match the text asset registered in InitAssetConfigs.
			cl_ReelBoost = GetCoordLoader("ReelBoostCoords");

			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_PanelMeter = GetPhantomTextureFromJSON("PanelMeter");
			pTexture_BetMeter = GetPhantomTextureFromJSON("BetMeter");
			pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
			pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
			pTexture_CreditsWonTally = GetPhantomTextureFromJSON("CreditsWonTally");
			pTexture_TallyFrame = GetPhantomTextureFromJSON("TallyFrame");
			pTexture_FSAwarded = GetPhantomTextureFromJSON("FSAwarded");
			pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON("MoreSpinsAwarded");
			pTexture_SpinRemaining = GetPhantomTextureFromJSON("SpinRemaining");
			pTexture_SpinsRemaining = GetPhantomTextureFromJSON("SpinsRemaining");
			pTexture_BigWinBackground = GetPhantomTextureFromJSON("BigWinBackground");
			pTexture_BWBorderWhiteRight = GetPhantomTextureFromJSON("BWBorderWhiteRight");
			pTexture_6OAKind = GetPhantomTextureFromJSON("6OAKind");
			pTexture_6OAKinds = GetPhantomTextureFromJSON("6OAKinds");
			for (int i = 0; i < SIX_OF_A_KIND_COUNT_MAX; i++)
			{
				// Index 0 reads "6OAKindCount_02" and index 3 reads "6OAKindCount_05". The fixed
				// "_0" gives well-formed names only while i + 2 stays below 10.
				pTexture_6OAKindCount[i] = GetPhantomTextureFromJSON("6OAKindCount_0" + (i + 2).ToString());
			}
			for (int i = 0; i < 4; i++)
			{
				// Index 0 reads the _01 texture and index 3 reads _04, for all three buttons.
				pTexture_PaychartNavigationButtons_Previous[i] = GetPhantomTextureFromJSON("PaychartPrevious_0" + (i + 1).ToString());
				pTexture_PaychartNavigationButtons_ReturnToGame[i] = GetPhantomTextureFromJSON("PaychartReturnToGame_0" + (i + 1).ToString());
				pTexture_PaychartNavigationButtons_Next[i] = GetPhantomTextureFromJSON("PaychartNext_0" + (i + 1).ToString());
			}

			// The helper is asked for REEL_COUNT names with this prefix, so the heat meter gets
			// one tile per reel.
			pTileMap_HeatMeter = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("HeatMeter_", REEL_COUNT));
			// The sparkle uses twelve names and the big-win meter uses three, independent of the
			// reel count.
			pTileMap_HeatMeterSparkle = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("HeatMeterSparkle_", 12));
			pTileMap_PayDetailsGfx = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PayDetailsGfx_", REEL_COUNT));
			pTileMap_BigWinMeter = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BigWinMeter_", 3));

			PhantomTileMap pTileMap_FSButton = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FSButton_", 12));
			// The 0 and 11 span the twelve tiles requested just above, so changing that count
			// means changing 11 too.
			pAnimTilemap_FSButton = new AnimatingTileMap(pTileMap_FSButton, 0, 11, 16f, true);

			for (int i = 0; i < REEL_COUNT; i++)
			{
				// Index 0 uses the prefix "GlowFrameReel1_", so each reel has its own twelve-tile
				// glow. The 0 and 11 match those twelve tiles.
				PhantomTileMap pTileMap_Glow = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("GlowFrameReel" + (i + 1).ToString() + "_", 12));
				pAnimTilemap_GlowFrames[i] = new AnimatingTileMap(pTileMap_Glow, 0, 11, 16f, true);
			}

			// Every font comes from the ReelBoostFonts JSON with a name prefix ending in an
			// underscore.
			pFont_BlueFontImpact20 = GetPhantomFont("ReelBoostFonts", "BlueFontImpact20_");
			pFont_GoldFontImpact125 = GetPhantomFont("ReelBoostFonts", "GoldFontImpact125_");
			pFont_WhiteFontBlackStroke42 = GetPhantomFont("ReelBoostFonts", "WhiteFontBlackStroke42_");
			pFont_WhiteFontImpact22 = GetPhantomFont("ReelBoostFonts", "WhiteFontImpact22_");
			pFont_YellowFontBlackStroke14 = GetPhantomFont("ReelBoostFonts", "YellowFontBlackStroke14_");
			pFont_YellowFontImpact85 = GetPhantomFont("ReelBoostFonts", "YellowFontImpact85_");
			pFont_YellowFontImpact90 = GetPhantomFont("ReelBoostFonts", "YellowFontImpact90_");

			// These names match the Stars, Coins and Gems JSON files registered in
			// InitAssetConfigs.
			pParticleStars = GetParticleSystem("Stars");
			pParticleCoins = GetParticleSystem("Coins");
			pParticleGems = GetParticleSystem("Gems");

			// These twelve lookups repeat the sSounds names one by one, in the same order.
			pSample_6_OF_A_KIND = GetPhantomSample("6_OF_A_KIND");
			pSample_ANTICIPATION = GetPhantomSample("ANTICIPATION");
			pSample_HEATSHIELD_BLUE = GetPhantomSample("HEATSHIELD_BLUE");
			pSample_HEATSHIELD_GREEN = GetPhantomSample("HEATSHIELD_GREEN");
			pSample_HEATSHIELD_YELLOW = GetPhantomSample("HEATSHIELD_YELLOW");
			pSample_HEATSHIELD_ORANGE = GetPhantomSample("HEATSHIELD_ORANGE");
			pSample_HEATSHIELD_RED = GetPhantomSample("HEATSHIELD_RED");
			pSample_HEATSHIELD_END = GetPhantomSample("HEATSHIELD_END");
			pSample_REVISEDBigWinwFX = GetPhantomSample("REVISEDBigWinwFX");
			pSample_REVISEDSuperWinwFX = GetPhantomSample("REVISEDSuperWinwFX");
			pSample_REVISEDMegaWinwFX = GetPhantomSample("REVISEDMegaWinwFX");
			pSample_StartButton = GetPhantomSample("StartButton");
			// Index i reads Bangup(i + 1) and Stinger(i + 1), matching the configs loop, which
			// counts from 1.
			for (int i = 0; i < BANGUP_COUNT; i++)
			{
				pSample_BangUps[i] = GetPhantomSample("Bangup" + (i + 1).ToString());
				pSample_Stingers[i] = GetPhantomSample("Stinger" + (i + 1).ToString());
			}
		}
	}
}
