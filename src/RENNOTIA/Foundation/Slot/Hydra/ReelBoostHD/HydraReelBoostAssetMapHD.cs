/*
 * Declares every sound, texture, tile map, particle system, animated composition, font and
 * coordinate loader the ReelBoost HD game uses, and fills them in two phases. InitAssetConfigs
 * builds one AssetConfig for the HydraReelBoostHD.unity3d bundle, registers each item by name
 * through the Add* helpers, and appends the config to assetConfigs after the base configs.
 * InitializeAssets later runs the Setup* methods, which fetch the same items back by name into the
 * public fields. An item is found only if its Setup* method uses the exact string its Add* method
 * registered. Every Add* and Setup* method is virtual, so a subclass can swap in its own set.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
	/// <summary>
	/// The public fields stay null until InitializeAssets runs. The exceptions are the two
	/// eight-slot arrays, which exist from construction but hold null entries until then.
	/// </summary>
	public class HydraReelBoostAssetMapHD : AssetMap
	{
		/// <summary>
		/// SetupSounds fills each single sample below from the sample AddSoundsToConfig registered
		/// under the same text.
		/// </summary>
		public PhantomSample pSample_4_OF_6_OF_A_KIND;

		public PhantomSample pSample_6_OF_A_KIND;

		public PhantomSample pSample_ANTICIPATION;

		public PhantomSample pSample_GPlus2Anticipation2;

		public PhantomSample pSample_GPlus2Anticipation2SymbolLands;

		public PhantomSample pSample_GPlus2AnticStretched;

		public PhantomSample pSample_GPlus2ProgressiveHit;

		public PhantomSample pSample_HEATSHIELD_BLUE;

		public PhantomSample pSample_HEATSHIELD_END;

		public PhantomSample pSample_HEATSHIELD_GREEN;

		public PhantomSample pSample_HEATSHIELD_ORANGE;

		public PhantomSample pSample_HEATSHIELD_RED;

		public PhantomSample pSample_HEATSHIELD_YELLOW;

		public PhantomSample pSample_MegaWinStinger;

		public PhantomSample pSample_REVISEDBigWinwFX;

		public PhantomSample pSample_REVISEDMegaWinwFX;

		public PhantomSample pSample_REVISEDSuperWinwFX;

		public PhantomSample pSample_RocketLaunch1wWhistle;

		public PhantomSample pSample_RocketLaunch2;

		public PhantomSample pSample_RocketLaunch2wWhistle;

		public PhantomSample pSample_RocketLaunch3wWhistle;

		public PhantomSample pSample_StartButton;

		public PhantomSample pSample_SuperWinStinger;

		public PhantomSample pSample_SymbolTransition;

		/// <summary>
		/// Holds eleven spoken exclamations at indices 0 to 10, from Amazing to Unbelievable in
		/// alphabetical order as SetupSounds assigns them. The array is allocated there, not here.
		/// </summary>
		public PhantomSample[] pSamples_Exclamations;

		/// <summary>
		/// SetupTextures fetches each texture below by name.
		/// </summary>
		public PhantomTexture pTexture_BaseReelFrame;

		public PhantomTexture pTexture_CreditsWon;

		public PhantomTexture pTexture_FreeSpinsAwarded;

		public PhantomTexture pTexture_MoreSpins;

		public PhantomTexture pTexture_BigWinBackground;

		public PhantomTexture pTexture_TallyFrame;

		/// <summary>
		/// SetupTextures loads the three touch-to-start frames from the names TransStart01 to
		/// TransStart03.
		/// </summary>
		public PhantomTexture pTexture_TouchToStartButton01;

		public PhantomTexture pTexture_TouchToStartButton02;

		public PhantomTexture pTexture_TouchToStartButton03;

		public PhantomTexture pTexture_LinesText;

		public PhantomTexture pTexture_FreeSpinText;

		public PhantomTexture pTexture_FreeSpinsText;

		public PhantomTexture pTexture_BigWin;

		public PhantomTexture pTexture_BigWinBoarder;

		public PhantomTexture pTexture_BigWinBoarderMeter;

		/// <summary>
		/// This texture is loaded from the name BWBorderWhite, which differs from the field name.
		/// </summary>
		public PhantomTexture pTexture_BWBorderWhiteRight;

		public PhantomTexture pTexture_MegaBigWin;

		public PhantomTexture pTexture_SuperBigWin;

		/// <summary>
		/// The particle systems are registered by AddBigWinParticles, AddMeterParticles and
		/// AddAnticipationParticles and fetched by the matching Setup method.
		/// </summary>
		public NewPhantomParticleSystem pParticle_HeatMeterBase;

		public NewPhantomParticleSystem pParticle_HeatMeterFS;

		public NewPhantomParticleSystem pParticle_BigWinStar;

		public NewPhantomParticleSystem pParticle_BigWinGems;

		public NewPhantomParticleSystem pParticle_BigWinCoins;

		/// <summary>
		/// Indexed as [set][reel]. Set 0 holds the base-game glows Reel01Glow to Reel06Glow and set
		/// 1 the FS-prefixed glows, so [1][2] is FSReel03Glow.
		/// </summary>
		public NewPhantomParticleSystem[][] pSystem_ReelGlow;

		/// <summary>
		/// SetupTileMaps builds each tile map from an ordered array of tile names.
		/// </summary>
		public PhantomTileMap pTileMap_PayDetailsGfx;

		public PhantomTileMap pTileMap_HeatMeter;

		public PhantomTileMap pTileMap_BigWinMeter;

		/// <summary>
		/// Holds five compositions, Sixofakind1AEComp to Sixofakind5AEComp, at indices 0 to 4.
		/// </summary>
		public AnimatingAEComposition[] aeComp_6ofAKinds;

		/// <summary>
		/// The three SAP meter award compositions are fetched by SetupSapMetterAEComps under the
		/// names AddSapMeterCompsAssets registered.
		/// </summary>
		public AnimatingAEComposition aeComp_MinorAward;

		public AnimatingAEComposition aeComp_MajorMinorAward;

		public AnimatingAEComposition aeComp_MajorAward;

		/// <summary>
		/// SetupFonts fills all four fonts from the same first argument.
		/// </summary>
		public PhantomFont pFont_CreditsWon;

		public PhantomFont pFont_FreeSpinsFont;

		public PhantomFont pFont_LinesFont;

		public PhantomFont pFont_WhiteText;

		/// <summary>
		/// Built from the text asset ReelBoostBase_UnityHD, which InitAssetConfigs registers as
		/// AssetType.Text.
		/// </summary>
		public CoordLoader coordLoader_ReelBoost;

		/// <summary>
		/// Both arrays get eight slots at construction. The Setup methods fill indices 0 to 7 in
		/// place rather than allocating new arrays.
		/// </summary>
		public PhantomSample[] pSample_BangUps = new PhantomSample[8];

		public PhantomSample[] pSample_Stingers = new PhantomSample[8];

		public HydraReelBoostAssetMapHD(Atlas atlas)
			: base(atlas)
		{
		}

		/// <summary>
		/// The base configs are built first, and this bundle's config is appended last. Every file
		/// below is attached to the same AssetConfig before that config is added to assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("HydraReelBoostHD.unity3d");

			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);

			// SetupLoaders turns this text asset into coordLoader_ReelBoost.
			assetConfig.AddFileToLoad(new AssetData("ReelBoostBase_UnityHD", AssetType.Text));
			AddSixOfAKindCompsAssets(assetConfig);
			AddSapMeterCompsAssets(assetConfig);

			AddBigWinParticles(assetConfig);
			AddMeterParticles(assetConfig);
			AddAnticipationParticles(assetConfig);

			AddSoundsToConfig(assetConfig);
			AddSoundsToConfig_Bangups(assetConfig);
			AddSoundsToConfig_Stingers(assetConfig);

			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Runs the base setup first, then fills this map's fields. Each Setup method reads only
		/// items registered under the same names in InitAssetConfigs.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			SetupLoaders();
			SetupTextures();
			SetupTileMaps();
			SetupFonts();
			SetupSounds();
			SetupSounds_Stingers();
			SetupSounds_Bangups();
			SetupSapMetterAEComps();
			SetupSixOfAKindAEComps();

			SetupBigWinParticles();
			SetupHeatMeterParticles();
			SetupAnticipationParticles();
		}

		/// <summary>
		/// A subclass override can point coordLoader_ReelBoost at a different coordinate text.
		/// </summary>
		protected virtual void SetupLoaders()
		{
			coordLoader_ReelBoost = GetCoordLoader("ReelBoostBase_UnityHD");
		}

		/// <summary>
		/// These names match AddBigWinParticles one for one.
		/// </summary>
		protected virtual void SetupBigWinParticles()
		{
			pParticle_BigWinStar = GetNewParticleSystem("BigWinStar");
			pParticle_BigWinGems = GetNewParticleSystem("BigWinGems");
			pParticle_BigWinCoins = GetNewParticleSystem("BigWinCoins");
		}

		/// <summary>
		/// These names match AddMeterParticles one for one.
		/// </summary>
		protected virtual void SetupHeatMeterParticles()
		{
			pParticle_HeatMeterBase = GetNewParticleSystem("HeatMeterBase");
			pParticle_HeatMeterFS = GetNewParticleSystem("HeatMeterFS");
		}

		/// <summary>
		/// Each call allocates fresh arrays and replaces any earlier ones. Both rows use the names
		/// added in AddAnticipationParticles, in reel order 01 to 06.
		/// </summary>
		protected virtual void SetupAnticipationParticles()
		{
			pSystem_ReelGlow = new NewPhantomParticleSystem[2][];
			pSystem_ReelGlow[0] = new NewPhantomParticleSystem[6] {
				GetNewParticleSystem("Reel01Glow"),
				GetNewParticleSystem("Reel02Glow"),
				GetNewParticleSystem("Reel03Glow"),
				GetNewParticleSystem("Reel04Glow"),
				GetNewParticleSystem("Reel05Glow"),
				GetNewParticleSystem("Reel06Glow"),
			};

			pSystem_ReelGlow[1] = new NewPhantomParticleSystem[6] {
				GetNewParticleSystem("FSReel01Glow"),
				GetNewParticleSystem("FSReel02Glow"),
				GetNewParticleSystem("FSReel03Glow"),
				GetNewParticleSystem("FSReel04Glow"),
				GetNewParticleSystem("FSReel05Glow"),
				GetNewParticleSystem("FSReel06Glow"),            
			};
		}

		protected virtual void SetupTextures()
		{
			pTexture_BaseReelFrame = GetPhantomTextureFromJSON("BaseReelFrame");
			pTexture_CreditsWon = GetPhantomTextureFromJSON("CreditsWon");
			pTexture_TallyFrame = GetPhantomTextureFromJSON("TallyFrame");
			pTexture_MoreSpins = GetPhantomTextureFromJSON("MoreSpins");

			pTexture_TouchToStartButton01 = GetPhantomTextureFromJSON("TransStart01");
			pTexture_TouchToStartButton02 = GetPhantomTextureFromJSON("TransStart02");
			pTexture_TouchToStartButton03 = GetPhantomTextureFromJSON("TransStart03");
			pTexture_LinesText = GetPhantomTextureFromJSON("Lines");

			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
			pTexture_FreeSpinText = GetPhantomTextureFromJSON("FreeSpinText");
			pTexture_FreeSpinsText = GetPhantomTextureFromJSON("FreeSpinsText");

			pTexture_BigWin = GetPhantomTextureFromJSON("BigWin");
			pTexture_BigWinBoarder = GetPhantomTextureFromJSON("BigWinBoarder");
			pTexture_BigWinBoarderMeter = GetPhantomTextureFromJSON("BigWinBoarderMeter");
			pTexture_BWBorderWhiteRight = GetPhantomTextureFromJSON("BWBorderWhite");
			pTexture_MegaBigWin = GetPhantomTextureFromJSON("MegaBigWin");
			pTexture_SuperBigWin = GetPhantomTextureFromJSON("SuperBigWin");
		    pTexture_BigWinBackground = GetPhantomTextureFromJSON("BigWinBackground");
		}

		protected virtual void SetupSixOfAKindAEComps()
		{
			// The size 5 matches the loop bound here and in AddSixOfAKindCompsAssets. Raising one
			// without the others leaves names unregistered or slots unfilled.
			aeComp_6ofAKinds = new AnimatingAEComposition[5];

			for (int i = 0; i < 5; i++)
			{
				// Adding 1 to i makes the names one-based: i = 0 gives Sixofakind1AEComp and i = 4
				// gives Sixofakind5AEComp.
				aeComp_6ofAKinds[i] = GetAeComposition("Sixofakind" + (i + 1) + "AEComp");
			}
		}

		/// <summary>
		/// These names match AddSapMeterCompsAssets one for one.
		/// </summary>
		protected virtual void SetupSapMetterAEComps()
		{
			aeComp_MinorAward = GetAeComposition("SAPMeterMinorAwardedAECompData");
			aeComp_MajorMinorAward = GetAeComposition("SAPMeterMajorMinorAwardedAECompData");
			aeComp_MajorAward = GetAeComposition("SAPMeterMajorAwardedAECompData");
		}

		protected virtual void SetupTileMaps()
		{
			// Keep the order of names when editing these arrays, because it is the only ordering
			// GetPhantomTileMap receives.
			string[] strHeatMeterTiles = new string[6]
			{
				"HeatMeter3Kind",
				"HeatMeter4Kind",
				"HeatMeter5Kind",
				"HeatMeter6Kind",
				"HeatMeterBonus",
				"HeatMeterRainbow"
			};

			string[] strPayDetailsTiles = new string[4]
			{
				"ThreeKind",
				"FourKind",
				"FiveKind",
				"SixKind"
			};

			string[] strBigWinMeterTiles = new string[3]
			{
				"BWMeter01",
				"BWMeter02",
				"BWMeter03"
			};

			pTileMap_HeatMeter = GetPhantomTileMap(strHeatMeterTiles);
			pTileMap_PayDetailsGfx = GetPhantomTileMap(strPayDetailsTiles);
			pTileMap_BigWinMeter = GetPhantomTileMap(strBigWinMeterTiles);
		}

		/// <summary>
		/// Each single sample is fetched by the exact name AddSoundsToConfig registered, so a
		/// mismatched string does not find that registration.
		/// </summary>
		protected virtual void SetupSounds()
		{
			pSample_4_OF_6_OF_A_KIND = GetPhantomSample("4_OF_6_OF_A_KIND");
			pSample_6_OF_A_KIND = GetPhantomSample("6_OF_A_KIND");
			pSample_ANTICIPATION = GetPhantomSample("ANTICIPATION");
			pSample_GPlus2Anticipation2 = GetPhantomSample("GPlus2Anticipation2");
			pSample_GPlus2Anticipation2SymbolLands = GetPhantomSample("GPlus2Anticipation2SymbolLands");
			pSample_GPlus2AnticStretched = GetPhantomSample("GPlus2AnticStretched");
			pSample_GPlus2ProgressiveHit = GetPhantomSample("GPlus2ProgressiveHit");
			pSample_HEATSHIELD_BLUE = GetPhantomSample("HEATSHIELD_BLUE");
			pSample_HEATSHIELD_END = GetPhantomSample("HEATSHIELD_END");
			pSample_HEATSHIELD_GREEN = GetPhantomSample("HEATSHIELD_GREEN");
			pSample_HEATSHIELD_ORANGE = GetPhantomSample("HEATSHIELD_ORANGE");
			pSample_HEATSHIELD_RED = GetPhantomSample("HEATSHIELD_RED");
			pSample_HEATSHIELD_YELLOW = GetPhantomSample("HEATSHIELD_YELLOW");
			pSample_MegaWinStinger = GetPhantomSample("MegaWinStinger");
			pSample_REVISEDBigWinwFX = GetPhantomSample("REVISEDBigWinwFX");
			pSample_REVISEDMegaWinwFX = GetPhantomSample("REVISEDMegaWinwFX");
			pSample_REVISEDSuperWinwFX = GetPhantomSample("REVISEDSuperWinwFX");
			pSample_RocketLaunch1wWhistle = GetPhantomSample("RocketLaunch1wWhistle");
			pSample_RocketLaunch2 = GetPhantomSample("RocketLaunch2");
			pSample_RocketLaunch2wWhistle = GetPhantomSample("RocketLaunch2wWhistle");
			pSample_RocketLaunch3wWhistle = GetPhantomSample("RocketLaunch3wWhistle");
			pSample_StartButton = GetPhantomSample("StartButton");
			pSample_SuperWinStinger = GetPhantomSample("SuperWinStinger");
			pSample_SymbolTransition = GetPhantomSample("SymbolTransition");

			// Allocated here with eleven slots, one for each assignment below.
			pSamples_Exclamations = new PhantomSample[11];

			pSamples_Exclamations[0] = GetPhantomSample("SND_en_US_Amazing");
			pSamples_Exclamations[1] = GetPhantomSample("SND_en_US_Awesome");
			pSamples_Exclamations[2] = GetPhantomSample("SND_en_US_Excellent");
			pSamples_Exclamations[3] = GetPhantomSample("SND_en_US_Fantastic");
			pSamples_Exclamations[4] = GetPhantomSample("SND_en_US_Impossible");
			pSamples_Exclamations[5] = GetPhantomSample("SND_en_US_Inconceivable");
			pSamples_Exclamations[6] = GetPhantomSample("SND_en_US_Incredible");
			pSamples_Exclamations[7] = GetPhantomSample("SND_en_US_Magnificent");
			pSamples_Exclamations[8] = GetPhantomSample("SND_en_US_Outstanding");
			pSamples_Exclamations[9] = GetPhantomSample("SND_en_US_Terrific");
			pSamples_Exclamations[10] = GetPhantomSample("SND_en_US_Unbelievable");
		}

		protected virtual void SetupSounds_Stingers()
		{
			pSample_Stingers[0] = GetPhantomSample("Stinger2");

			// i = 1 fetches Stinger2 and i = 7 fetches Stinger8, the last name registered by
			// AddSoundsToConfig_Stingers.
			for (int i = 1; i < 8; i++)
			{
				pSample_Stingers[i] = GetPhantomSample("Stinger" + (i + 1));
			}
		}

		protected virtual void SetupSounds_Bangups()
		{
			// Fills all eight slots: i = 0 gives Bangup1 and i = 7 gives Bangup8, matching
			// AddSoundsToConfig_Bangups.
			for (int i = 0; i < 8; i++)
			{
				pSample_BangUps[i] = GetPhantomSample("Bangup" + (i + 1));
			}
		}

		protected virtual void SetupFonts()
		{
			// All four fonts share the first argument Fonts1. The second argument differs per font
			// and ends with an underscore.
			pFont_FreeSpinsFont = GetPhantomFont("Fonts1", "FreeSpinsFont_");
			pFont_WhiteText = GetPhantomFont("Fonts1", "WhiteText_");
			pFont_LinesFont = GetPhantomFont("Fonts1", "LinesFont_");
			pFont_CreditsWon = GetPhantomFont("Fonts1", "CreditsWon_");
		}

		/// <summary>
		/// Each sample is registered with two strings, and SetupSounds looks it up by the first.
		/// For the exclamations, the first string carries an SND_ prefix that the second lacks.
		/// </summary>
		protected virtual void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new AssetData("4_OF_6_OF_A_KIND", "4_OF_6_OF_A_KIND", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("6_OF_A_KIND", "6_OF_A_KIND", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("ANTICIPATION", "ANTICIPATION", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("GPlus2Anticipation2", "GPlus2Anticipation2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("GPlus2Anticipation2SymbolLands", "GPlus2Anticipation2SymbolLands", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("GPlus2AnticStretched", "GPlus2AnticStretched", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("GPlus2ProgressiveHit", "GPlus2ProgressiveHit", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("HEATSHIELD_BLUE", "HEATSHIELD_BLUE", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("HEATSHIELD_END", "HEATSHIELD_END", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("HEATSHIELD_GREEN", "HEATSHIELD_GREEN", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("HEATSHIELD_ORANGE", "HEATSHIELD_ORANGE", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("HEATSHIELD_RED", "HEATSHIELD_RED", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("HEATSHIELD_YELLOW", "HEATSHIELD_YELLOW", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("MegaWinStinger", "MegaWinStinger", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("REVISEDBigWinwFX", "REVISEDBigWinwFX", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("REVISEDMegaWinwFX", "REVISEDMegaWinwFX", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("REVISEDSuperWinwFX", "REVISEDSuperWinwFX", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("RocketLaunch1wWhistle", "RocketLaunch1wWhistle", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("RocketLaunch2", "RocketLaunch2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("RocketLaunch2wWhistle", "RocketLaunch2wWhistle", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("RocketLaunch3wWhistle", "RocketLaunch3wWhistle", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("StartButton", "StartButton", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SuperWinStinger", "SuperWinStinger", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SymbolTransition", "SymbolTransition", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Amazing", "en_US_Amazing", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Awesome", "en_US_Awesome", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Excellent", "en_US_Excellent", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Fantastic", "en_US_Fantastic", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Impossible", "en_US_Impossible", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Inconceivable", "en_US_Inconceivable", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Incredible", "en_US_Incredible", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Magnificent", "en_US_Magnificent", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Outstanding", "en_US_Outstanding", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Terrific", "en_US_Terrific", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Unbelievable", "en_US_Unbelievable", AssetType.Audio));
		}

		/// <summary>
		/// Registers Bangup1 to Bangup8, which is the eight names SetupSounds_Bangups requests.
		/// </summary>
		protected virtual void AddSoundsToConfig_Bangups(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new AssetData("Bangup1", "Bangup1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Bangup2", "Bangup2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Bangup3", "Bangup3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Bangup4", "Bangup4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Bangup5", "Bangup5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Bangup6", "Bangup6", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Bangup7", "Bangup7", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Bangup8", "Bangup8", AssetType.Audio));
		}

		/// <summary>
		/// Registers Stinger1 to Stinger8 under identical first and second strings.
		/// </summary>
		protected virtual void AddSoundsToConfig_Stingers(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new AssetData("Stinger1", "Stinger1", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Stinger2", "Stinger2", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Stinger3", "Stinger3", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Stinger4", "Stinger4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Stinger5", "Stinger5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Stinger6", "Stinger6", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Stinger7", "Stinger7", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("Stinger8", "Stinger8", AssetType.Audio));
		}

		/// <summary>
		/// Compositions are wrapped with the inherited viewWidth and viewHeight, whose values are
		/// read at the moment InitAssetConfigs runs.
		/// </summary>
		protected virtual void AddSixOfAKindCompsAssets(AssetConfig assetConfigFromBundle)
		{
			for (int i = 0; i < 5; i++)
			{
				// The one-based naming here, Sixofakind1AEComp to Sixofakind5AEComp, must mirror
				// SetupSixOfAKindAEComps.
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Sixofakind" + (i + 1) + "AEComp", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}
		}

		/// <summary>
		/// Uses the same view dimensions as the six-of-a-kind compositions, and the same three
		/// names SetupSapMetterAEComps requests.
		/// </summary>
		protected virtual void AddSapMeterCompsAssets(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SAPMeterMinorAwardedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SAPMeterMajorMinorAwardedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SAPMeterMajorAwardedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
		}

		/// <summary>
		/// Particle systems are wrapped by type only, without the view dimensions the compositions
		/// take.
		/// </summary>
		protected virtual void AddBigWinParticles(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinStar", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinGems", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinCoins", typeof(NewPhantomParticleSystem)));
		}

		protected virtual void AddMeterParticles(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("HeatMeterBase", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("HeatMeterFS", typeof(NewPhantomParticleSystem)));
		}

		/// <summary>
		/// Registers twelve systems: six base-game reel glows, then six FS-prefixed glows, matching
		/// the two rows of pSystem_ReelGlow.
		/// </summary>
		protected virtual void AddAnticipationParticles(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Reel01Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Reel02Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Reel03Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Reel04Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Reel05Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("Reel06Glow", typeof(NewPhantomParticleSystem)));

			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSReel01Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSReel02Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSReel03Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSReel04Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSReel05Glow", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("FSReel06Glow", typeof(NewPhantomParticleSystem)));
		}
	}
}
