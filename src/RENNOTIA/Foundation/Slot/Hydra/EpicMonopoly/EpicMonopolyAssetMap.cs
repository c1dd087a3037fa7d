/*
 * Loads the art, sounds and data that one title keeps for the whole game, in two passes.
 * InitAssetConfigs lists every file of the title's bundle by name, and InitializeAssets looks each
 * one up by that same name and stores it in a public field. Both overrides run the base first, so
 * the shared files come before the title's own. Sounds picked at random or by a count are gathered
 * into arrays, and the symbol animations are built one per symbol id. The payline layout is parsed
 * from a UnityEngine TextAsset.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Art, sounds and data of Epic Monopoly that stay loaded the whole game: the reel plate and
	/// loading screen, the fonts, the big win particles, the sounds and voice lines, the
	/// coordinates
	/// (coords_EpicMonopoly) and the math data (ml_EpicMonopoly). The removable art is in
	/// EpicMonopolyRemovablesAssetMap, the board bonus in EpicMonopolyAroundTheBoardAssetMap. The
	/// art and the math data are not in this project: missing files load as blanks.
	/// </summary>
	public class EpicMonopolyAssetMap : AssetMap
	{
		/// <summary>
		/// Sizes pAnims_Symbols, so the loop in InitializeAssets fetches one tile map for each id
		/// from 0 to NUM_SYMBOLS - 1. Raising the count to 16 would make the loop also ask for
		/// "Symbol_15".
		/// </summary>
		public const int NUM_SYMBOLS = 15;

		/// <summary>
		/// Filled from the title's sprite sheets by the field name without the pTexture_ prefix;
		/// for example, pTexture_LoadingTop comes from "LoadingTop".
		/// </summary>
		public PhantomTexture pTexture_BaseReelPlate;
		public PhantomTexture pTexture_LoadingBottom;
		public PhantomTexture pTexture_LoadingTop;

		/// <summary>
		/// All six fonts come from the one font sheet EpicMonopolyFont1, each picked out by its own
		/// name prefix, such as "TallyFont_" for pFont_Tally.
		/// </summary>
		public PhantomFont pFont_ChanceCard;
		public PhantomFont pFont_ChanceCardGrey;
		public PhantomFont pFont_FSMultiplierFont;
		public PhantomFont pFont_PropertyGold;
		public PhantomFont pFont_ReelFrameMessage;
		public PhantomFont pFont_Tally;

		/// <summary>
		/// Built from the particle file that InitAssetConfigs registers as "BigWinParticles"; it is
		/// the only particle system this map loads.
		/// </summary>
		public NewPhantomParticleSystem pParticle_BigWinParticles;

		/// <summary>
		/// Each single sample is fetched by its field name without the pSample_ prefix; for
		/// example, pSample_bigwin comes from "bigwin". The names keep the sound files' own
		/// spelling and case, so a renamed field must not change the string it is fetched by.
		/// </summary>
		public PhantomSample pSample_BANGUP2;
		public PhantomSample pSample_BANGUP2END;
		public PhantomSample pSample_BANGUP3;
		public PhantomSample pSample_BANGUP3END;
		public PhantomSample pSample_BANGUPNotLooped;
		public PhantomSample pSample_ChanceIntroAnimationSFX;
		public PhantomSample pSample_ChanceMusic;
		public PhantomSample pSample_ChanceMusicEnd;
		public PhantomSample pSample_ChanceNumberReveal;
		public PhantomSample pSample_ChancePick;
		public PhantomSample pSample_Coinsplosion2;
		public PhantomSample pSample_Elev_M_Ending;
		public PhantomSample pSample_Elev_M_Loop;
		public PhantomSample pSample_EpicReelSpinLoop;
		public PhantomSample pSample_EpicTrigger1;
		public PhantomSample pSample_EpicTrigger2;
		public PhantomSample pSample_EpicTrigger3;
		public PhantomSample pSample_EpicWilds1stBuzzLoop;
		public PhantomSample pSample_EpicWilds1stLeverWBuzz;
		public PhantomSample pSample_EpicWilds2ndBuzzLoop;
		public PhantomSample pSample_EpicWilds2ndLeverWBuzz;
		public PhantomSample pSample_EpicWildsAnimationAll4Music;
		public PhantomSample pSample_EpicWildsAnimationRight3Music;
		public PhantomSample pSample_EpicWildsMrDrop;
		public PhantomSample pSample_EpicWildsMrPopup;
		public PhantomSample pSample_EpicWildsWildAppear;
		public PhantomSample pSample_MINIBONUS_ROCKETS_REVEAL_MUSIC_LOOP;
		public PhantomSample pSample_MultiplierAppearAll;
		public PhantomSample pSample_MultiplierAppearSide3;
		public PhantomSample pSample_REELSTOP_GRP_REELS;
		public PhantomSample pSample_SFX_High_x;
		public PhantomSample pSample_SUPER_SYMBOL_TRANSFER;
		public PhantomSample pSample_TrumpetsUp;
		public PhantomSample pSample_WheelMusic1;
		public PhantomSample pSample_WheelMusic2;
		public PhantomSample pSample_WheelSpinMusic;
		public PhantomSample pSample_WildReelAppear;
		public PhantomSample pSample_anticipation;
		public PhantomSample pSample_bigwin;
		public PhantomSample pSample_en_US_AroundTheBoardRolls10;
		public PhantomSample pSample_en_US_AroundTheBoardRolls2;
		public PhantomSample pSample_en_US_AroundTheBoardRolls5;
		public PhantomSample pSample_en_US_BigWin1;
		public PhantomSample pSample_en_US_BigWin2;
		public PhantomSample pSample_en_US_Chance;
		public PhantomSample pSample_en_US_ChancePickACard1;
		public PhantomSample pSample_en_US_FreeSpins10;
		public PhantomSample pSample_en_US_FreeSpins25;
		public PhantomSample pSample_en_US_FreeSpins5;
		public PhantomSample pSample_en_US_PickAgain1;
		public PhantomSample pSample_en_US_PickAgain2;
		public PhantomSample pSample_en_US_PickAgain3;
		public PhantomSample pSample_en_US_WheelLetsSpin;
		public PhantomSample pSample_en_US_WheelSpinAgainMultiplier4x;

		/// <summary>
		/// Voice lines of the Epic Wild Reels, one picked at random.
		/// </summary>
		public PhantomSample[] pSample_EpicWildsVO;
		/// <summary>
		/// Wheel voice lines, one picked at random: the first multiplier of a chain, small and big
		/// credit wins.
		/// </summary>
		public PhantomSample[] pSample_WheelVOFirstMultiplier;
		public PhantomSample[] pSample_WheelVOSmallWin;
		public PhantomSample[] pSample_WheelVOBigWin;
		/// <summary>
		/// Clicks of the wheel pegs, one picked at random.
		/// </summary>
		public PhantomSample[] pSamples_WheelSpinClicks;
		/// <summary>
		/// Voice line for the number of wheel spins won (index = spins - 1).
		/// </summary>
		public PhantomSample[] pSamples_VOWheelSpins;

		/// <summary>
		/// One symbol animation per symbol id (0 to 14: 11 the bonus, 12 to 14 the rows of the
		/// full reel wild).
		/// </summary>
		public AnimatingTileMap[] pAnims_Symbols = new AnimatingTileMap[NUM_SYMBOLS];
		/// <summary>
		/// Set in InitializeAssets from the EpicMonopoly_PaylineConfiguration text. It is set even
		/// when that text cannot be read, so readers of the paylines do not need a null check after
		/// InitializeAssets.
		/// </summary>
		public PaylineConfigData pPaylines;

		/// <summary>
		/// Read from the EpicMonopolyCoords text file listed in InitAssetConfigs.
		/// </summary>
		public CoordLoader coords_EpicMonopoly;

		/// <summary>
		/// Read from the EpicMonopoly96 text file, the last file listed in InitAssetConfigs.
		/// </summary>
		public MathLoader ml_EpicMonopoly;

		/// <summary>
		/// Only passes the atlas to the base; the files are listed and fetched later through the
		/// two overrides below.
		/// </summary>
		public EpicMonopolyAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// The base configs are listed first, then one config holding every file of this title's
		/// bundle.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("EpicMonopoly.unity3d");
			// These three sheets are the only sources of the textures, symbol tile maps and fonts,
			// which are fetched from them by name.
			assetConfig.AddFileToLoad(new JsonAssetData("EpicMonopolyAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("EpicMonopolyNonAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("EpicMonopolyFont1"));
			// Registers the particle file that GetNewParticleSystem fetches by the same name.
			assetConfig.AddParticlesToAssetConfig(new string[] { "BigWinParticles" });
			// Each name here must match a GetPhantomSample call in InitializeAssets. The numbered
			// voice, click and wheel spin names at the end are the ones gathered into the sample
			// arrays, so adding a fifth click needs both a name here and an entry in
			// pSamples_WheelSpinClicks.
			assetConfig.AddSoundsToAssetConfig(new string[] {
				"BANGUP2", "BANGUP2END", "BANGUP3", "BANGUP3END", "BANGUPNotLooped", "ChanceIntroAnimationSFX",
				"ChanceMusic", "ChanceMusicEnd", "ChanceNumberReveal", "ChancePick", "Coinsplosion2", "Elev_M_Ending",
				"Elev_M_Loop", "EpicReelSpinLoop", "EpicTrigger1", "EpicTrigger2", "EpicTrigger3", "EpicWilds1stBuzzLoop",
				"EpicWilds1stLeverWBuzz", "EpicWilds2ndBuzzLoop", "EpicWilds2ndLeverWBuzz", "EpicWildsAnimationAll4Music",
				"EpicWildsAnimationRight3Music", "EpicWildsMrDrop", "EpicWildsMrPopup", "EpicWildsWildAppear",
				"MINIBONUS_ROCKETS_REVEAL_MUSIC_LOOP", "MultiplierAppearAll", "MultiplierAppearSide3", "REELSTOP_GRP_REELS",
				"SFX_High_x", "SUPER_SYMBOL_TRANSFER", "TrumpetsUp", "WheelMusic1", "WheelMusic2", "WheelSpinMusic",
				"WildReelAppear", "anticipation", "bigwin", "en_US_AroundTheBoardRolls10", "en_US_AroundTheBoardRolls2",
				"en_US_AroundTheBoardRolls5", "en_US_BigWin1", "en_US_BigWin2", "en_US_Chance", "en_US_ChancePickACard1",
				"en_US_FreeSpins10", "en_US_FreeSpins25", "en_US_FreeSpins5", "en_US_PickAgain1", "en_US_PickAgain2",
				"en_US_PickAgain3", "en_US_WheelLetsSpin", "en_US_WheelSpinAgainMultiplier4x", "EpicWildsVO1",
				"EpicWildsVO2", "EpicWildsVO3", "WheelVOFirstMultiplier1", "WheelVOFirstMultiplier2", "WheelVOSmallWin1",
				"WheelVOSmallWin2", "WheelVOSmallWin3", "WheelVOBigWin1", "WheelVOBigWin2", "WheelVOBigWin3",
				"WheelSpinClick1", "WheelSpinClick2", "WheelSpinClick3", "WheelSpinClick4", "en_US_WheelSpins1",
				"en_US_WheelSpins2", "en_US_WheelSpins3", "en_US_WheelSpins4"
			});
			// The coordinates, payline layout and math data are plain text files. InitializeAssets
			// reads them with GetCoordLoader, GetTextAsset and GetMathLoader under these same
			// names.
			assetConfig.AddFileToLoad(new AssetData("EpicMonopolyCoords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("EpicMonopoly_PaylineConfiguration", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("EpicMonopoly96", AssetType.Text));

			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Every lookup below uses a name listed in InitAssetConfigs, and the base assets are
		/// fetched first.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pTexture_BaseReelPlate = GetPhantomTextureFromJSON("BaseReelPlate");
			pTexture_LoadingBottom = GetPhantomTextureFromJSON("LoadingBottom");
			pTexture_LoadingTop = GetPhantomTextureFromJSON("LoadingTop");
			pFont_ChanceCard = GetPhantomFont("EpicMonopolyFont1", "ChanceCardFont_");
			pFont_ChanceCardGrey = GetPhantomFont("EpicMonopolyFont1", "ChanceCardGreyFont_");
			pFont_FSMultiplierFont = GetPhantomFont("EpicMonopolyFont1", "FSMultiplierFont_");
			pFont_PropertyGold = GetPhantomFont("EpicMonopolyFont1", "PropertyGoldFont_");
			pFont_ReelFrameMessage = GetPhantomFont("EpicMonopolyFont1", "ReelFrameMessageFont_");
			pFont_Tally = GetPhantomFont("EpicMonopolyFont1", "TallyFont_");
			// Uses the same name as the particle file registered in InitAssetConfigs.
			pParticle_BigWinParticles = GetNewParticleSystem("BigWinParticles");
			pSample_BANGUP2 = GetPhantomSample("BANGUP2");
			pSample_BANGUP2END = GetPhantomSample("BANGUP2END");
			pSample_BANGUP3 = GetPhantomSample("BANGUP3");
			pSample_BANGUP3END = GetPhantomSample("BANGUP3END");
			pSample_BANGUPNotLooped = GetPhantomSample("BANGUPNotLooped");
			pSample_ChanceIntroAnimationSFX = GetPhantomSample("ChanceIntroAnimationSFX");
			pSample_ChanceMusic = GetPhantomSample("ChanceMusic");
			pSample_ChanceMusicEnd = GetPhantomSample("ChanceMusicEnd");
			pSample_ChanceNumberReveal = GetPhantomSample("ChanceNumberReveal");
			pSample_ChancePick = GetPhantomSample("ChancePick");
			pSample_Coinsplosion2 = GetPhantomSample("Coinsplosion2");
			pSample_Elev_M_Ending = GetPhantomSample("Elev_M_Ending");
			pSample_Elev_M_Loop = GetPhantomSample("Elev_M_Loop");
			pSample_EpicReelSpinLoop = GetPhantomSample("EpicReelSpinLoop");
			pSample_EpicTrigger1 = GetPhantomSample("EpicTrigger1");
			pSample_EpicTrigger2 = GetPhantomSample("EpicTrigger2");
			pSample_EpicTrigger3 = GetPhantomSample("EpicTrigger3");
			pSample_EpicWilds1stBuzzLoop = GetPhantomSample("EpicWilds1stBuzzLoop");
			pSample_EpicWilds1stLeverWBuzz = GetPhantomSample("EpicWilds1stLeverWBuzz");
			pSample_EpicWilds2ndBuzzLoop = GetPhantomSample("EpicWilds2ndBuzzLoop");
			pSample_EpicWilds2ndLeverWBuzz = GetPhantomSample("EpicWilds2ndLeverWBuzz");
			pSample_EpicWildsAnimationAll4Music = GetPhantomSample("EpicWildsAnimationAll4Music");
			pSample_EpicWildsAnimationRight3Music = GetPhantomSample("EpicWildsAnimationRight3Music");
			pSample_EpicWildsMrDrop = GetPhantomSample("EpicWildsMrDrop");
			pSample_EpicWildsMrPopup = GetPhantomSample("EpicWildsMrPopup");
			pSample_EpicWildsWildAppear = GetPhantomSample("EpicWildsWildAppear");
			pSample_MINIBONUS_ROCKETS_REVEAL_MUSIC_LOOP = GetPhantomSample("MINIBONUS_ROCKETS_REVEAL_MUSIC_LOOP");
			pSample_MultiplierAppearAll = GetPhantomSample("MultiplierAppearAll");
			pSample_MultiplierAppearSide3 = GetPhantomSample("MultiplierAppearSide3");
			pSample_REELSTOP_GRP_REELS = GetPhantomSample("REELSTOP_GRP_REELS");
			pSample_SFX_High_x = GetPhantomSample("SFX_High_x");
			pSample_SUPER_SYMBOL_TRANSFER = GetPhantomSample("SUPER_SYMBOL_TRANSFER");
			pSample_TrumpetsUp = GetPhantomSample("TrumpetsUp");
			pSample_WheelMusic1 = GetPhantomSample("WheelMusic1");
			pSample_WheelMusic2 = GetPhantomSample("WheelMusic2");
			pSample_WheelSpinMusic = GetPhantomSample("WheelSpinMusic");
			pSample_WildReelAppear = GetPhantomSample("WildReelAppear");
			pSample_anticipation = GetPhantomSample("anticipation");
			pSample_bigwin = GetPhantomSample("bigwin");
			pSample_en_US_AroundTheBoardRolls10 = GetPhantomSample("en_US_AroundTheBoardRolls10");
			pSample_en_US_AroundTheBoardRolls2 = GetPhantomSample("en_US_AroundTheBoardRolls2");
			pSample_en_US_AroundTheBoardRolls5 = GetPhantomSample("en_US_AroundTheBoardRolls5");
			pSample_en_US_BigWin1 = GetPhantomSample("en_US_BigWin1");
			pSample_en_US_BigWin2 = GetPhantomSample("en_US_BigWin2");
			pSample_en_US_Chance = GetPhantomSample("en_US_Chance");
			pSample_en_US_ChancePickACard1 = GetPhantomSample("en_US_ChancePickACard1");
			pSample_en_US_FreeSpins10 = GetPhantomSample("en_US_FreeSpins10");
			pSample_en_US_FreeSpins25 = GetPhantomSample("en_US_FreeSpins25");
			pSample_en_US_FreeSpins5 = GetPhantomSample("en_US_FreeSpins5");
			pSample_en_US_PickAgain1 = GetPhantomSample("en_US_PickAgain1");
			pSample_en_US_PickAgain2 = GetPhantomSample("en_US_PickAgain2");
			pSample_en_US_PickAgain3 = GetPhantomSample("en_US_PickAgain3");
			pSample_en_US_WheelLetsSpin = GetPhantomSample("en_US_WheelLetsSpin");
			pSample_en_US_WheelSpinAgainMultiplier4x = GetPhantomSample("en_US_WheelSpinAgainMultiplier4x");
			// Each array keeps its files in the order of the numbers in their names, so index 0
			// holds the file ending in 1; for example, pSample_EpicWildsVO[2] is EpicWildsVO3.
			pSample_EpicWildsVO = new PhantomSample[] { GetPhantomSample("EpicWildsVO1"), GetPhantomSample("EpicWildsVO2"), GetPhantomSample("EpicWildsVO3") };
			pSample_WheelVOFirstMultiplier = new PhantomSample[] { GetPhantomSample("WheelVOFirstMultiplier1"), GetPhantomSample("WheelVOFirstMultiplier2") };
			pSample_WheelVOSmallWin = new PhantomSample[] { GetPhantomSample("WheelVOSmallWin1"), GetPhantomSample("WheelVOSmallWin2"), GetPhantomSample("WheelVOSmallWin3") };
			pSample_WheelVOBigWin = new PhantomSample[] { GetPhantomSample("WheelVOBigWin1"), GetPhantomSample("WheelVOBigWin2"), GetPhantomSample("WheelVOBigWin3") };
			pSamples_WheelSpinClicks = new PhantomSample[] { GetPhantomSample("WheelSpinClick1"), GetPhantomSample("WheelSpinClick2"), GetPhantomSample("WheelSpinClick3"), GetPhantomSample("WheelSpinClick4") };
			// Four lines, so spin counts from 1 to 4 each have a voice line; 3 spins read index 2,
			// which is en_US_WheelSpins3.
			pSamples_VOWheelSpins = new PhantomSample[] { GetPhantomSample("en_US_WheelSpins1"), GetPhantomSample("en_US_WheelSpins2"), GetPhantomSample("en_US_WheelSpins3"), GetPhantomSample("en_US_WheelSpins4") };
			for (int i = 0; i < pAnims_Symbols.Length; i++)
			{
				// The name is "Symbol_" plus the id, so id 12 reads "Symbol_12". Unlike the font
				// prefixes, it has no trailing underscore, and it is passed as a one-element
				// array.
				PhantomTileMap pTileMap = GetPhantomTileMap(new string[] { "Symbol_" + i.ToString() });
				// The animation runs from frame 0 to GetNumFrames() - 1, the map's last frame.
				pAnims_Symbols[i] = new AnimatingTileMap(pTileMap, pTileMap, 0, 0, pTileMap.GetNumFrames() - 1, 16);
			}
			TextAsset pPaylineText = GetTextAsset("EpicMonopoly_PaylineConfiguration");
			// GetTextAsset can return null here. In that case the empty JSON object "{}" is parsed
			// instead, so pPaylines is always built.
			pPaylines = new PaylineConfigData((pPaylineText != null) ? pPaylineText.text : "{}");
			coords_EpicMonopoly = GetCoordLoader("EpicMonopolyCoords");
			// The math data that the game's math model reads; it is fetched last, under the name
			// listed last in InitAssetConfigs.
			ml_EpicMonopoly = GetMathLoader("EpicMonopoly96");
		}
	}
}
