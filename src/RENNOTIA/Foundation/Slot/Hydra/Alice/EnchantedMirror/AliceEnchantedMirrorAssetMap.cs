/*
 * Declares every texture, tile map, animation, font, sound and data loader used by the Alice
 * Enchanted Mirror game, and fills them in two steps. InitAssetConfigs registers one bundle config
 * listing JSON atlases, a font, an AE composition, audio clips and two text files.
 * InitializeAssets then looks each asset up by key into the public fields, builds AnimatingTileMap
 * wrappers around the tile maps, and groups some samples into arrays. The sample keys fetched in
 * InitializeAssets are the same first-argument names given to the audio entries in
 * InitAssetConfigs. Three GetNext methods hand out samples from those arrays using
 * RandomWithoutRepeat pickers.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	/// <summary>
	/// Field initializers only size the arrays, so every element stays null until InitializeAssets
	/// assigns it; the array lengths here must match the loop bounds and key counts used there.
	/// </summary>
	public class AliceEnchantedMirrorAssetMap : AssetMap
	{
		// phantomTextures
		public PhantomTexture	pTexture_AliceBonusBackground;
		public PhantomTexture	pTexture_BonusBackgroundFade;
		public PhantomTexture	pTexture_CaterpillarBackground;
		public PhantomTexture	pTexture_CheshireCatBackground;
		public PhantomTexture	pTexture_HelpPageButtons;
		public PhantomTexture	pTexture_AllMirrorWild;
		public PhantomTexture	pTexture_MadHatterBackground;
		public PhantomTexture	pTexture_PickAgain;
		public PhantomTexture	pTexture_PickAgainGrey;
		public PhantomTexture	pTexture_QueenofHeartsBackground;
		public PhantomTexture	pTexture_AllMirrorWildGrey;
		public PhantomTexture	pTexture_PickAMirror;
		public PhantomTexture	pTexture_ReelPlate;
		public PhantomTexture	pTexture_ReelFrames;
		public PhantomTexture	pTexture_BonusSymbol;
		
		/// <summary>
		/// Thirteen help pages per half; both arrays are filled by one loop over 13 keys, and top
		/// pages 0 to 3 end up sharing one image.
		/// </summary>
		public PhantomTexture[]	pTextures_HelpScreenBottom		= new PhantomTexture[13];
		public PhantomTexture[]	pTextures_HelpScreenTop		= new PhantomTexture[13];
		
		// tilemaps
		public PhantomTileMap[]	pTileMaps_CardsTurn				= new PhantomTileMap[4];
		public PhantomTileMap[]	pTileMaps_CardsFlag				= new PhantomTileMap[4];
		public PhantomTileMap	pTileMap_SymbolDissolve;
		/// <summary>
		/// One slot per name in mainSymbolsKeys, so the position of a name in that list is the
		/// index callers use for that symbol.
		/// </summary>
		public PhantomTileMap[]	pTileMaps_MainSymbols			= new PhantomTileMap[24];
		public PhantomTileMap	pTileMap_BonusMirrorEnter;
		public PhantomTileMap	pTileMap_BonusMirrorExit;
		public PhantomTileMap	pTileMap_AliceFalling;
		/// <summary>
		/// Sized 24, but only indices 0 to 12 are assigned, from the 13 A-variant keys; entries 13
		/// to 23 stay null. The same holds for the free-spin B array below.
		/// </summary>
		public PhantomTileMap[]	pTileMaps_MainCascadeSymbols	= new PhantomTileMap[24];
		public PhantomTileMap[]	pTileMaps_FreeCascadeSymbols	= new PhantomTileMap[24];
		public PhantomTileMap	pTileMap_Glow;
		
		// animatingTileMaps
		public AnimatingTileMap	pAnim_SymbolDissolve;
		/// <summary>
		/// Built one-for-one from pTileMaps_MainSymbols; the cascade animation arrays follow the
		/// same rule and also stay null from index 13 upward.
		/// </summary>
		public AnimatingTileMap[]	pAnimTileMaps_MainSymbols			= new AnimatingTileMap[24];
		public AnimatingTileMap	pAnim_MirrorPickGlow;
		public AnimatingTileMap	pAnim_BonusMirrorEnter;
		public AnimatingTileMap	pAnim_BonusMirrorExit;
		public AnimatingTileMap	pAnim_AliceFalling;
		public AnimatingTileMap[]	pAnimTileMaps_MainCascadeSymbols	= new AnimatingTileMap[24];
		public AnimatingTileMap[]	pAnimTileMaps_FreeCascadeSymbols	= new AnimatingTileMap[24];
		
		// phantomAECompositionDatas
		public AnimatingAEComposition pAEComp_FloatingFurnitureAECompData;
		
		// phantomFonts
		public PhantomFont		pFont_FSFont;
		public PhantomFont		pFont_GMirrorFont;
		public PhantomFont		pFont_MeterFont;
		public PhantomFont		pFont_MirrorFont;
		
		// phantomSounds
		protected PhantomSample[]	pSamples_ReelDrops				= new PhantomSample[15];
		public PhantomSample	pSample_CascadeFallOffReel3;
		public PhantomSample	pSample_EnchantedMirrorsAppear;
		protected PhantomSample[]	pSamples_WelcomeChooseAMirror	= new PhantomSample[5];
		public PhantomSample	pSample_en_US_A_Brilliant;
		public PhantomSample	pSample_en_US_A_ChooseAMirror;
		public PhantomSample	pSample_en_US_A_GoodnessMe;
		public PhantomSample	pSample_en_US_A_HowDelightful;
		public PhantomSample	pSample_en_US_A_MyGoodness;
		public PhantomSample	pSample_en_US_A_OhHooray;
		public PhantomSample	pSample_en_US_A_OhHowExciting;
		public PhantomSample	pSample_en_US_A_OhMy;
		public PhantomSample	pSample_en_US_A_Superb;
		public PhantomSample	pSample_en_US_A_TenTimes;
		public PhantomSample	pSample_en_US_A_Wonderful;
		public PhantomSample	pSample_en_US_A_WonderfulPickAgain;
		public PhantomSample	pSample_LookingGlassFreeSpinMusic;
		public PhantomSample	pSample_LookingGlassMusicEnding;
		public PhantomSample	pSample_MirrorsAppearBaseGame;
		public PhantomSample	pSample_ReelSymbolsPoof;
		/// <summary>
		/// Holds the same sample objects as the eight individual exclamation fields, so the two
		/// views never disagree.
		/// </summary>
		protected PhantomSample[]	pSamples_Exclamations			= new PhantomSample[8];
		public PhantomSample	pSample_MirrorPick;
		
		/// <summary>
		/// Each picker's second argument equals the length of the array it indexes (15, 5 and 8);
		/// resizing an array needs the matching picker range changed too.
		/// </summary>
		protected RandomWithoutRepeat rworReelDropSounds			= new RandomWithoutRepeat(0, 15);
		protected RandomWithoutRepeat rworWelcomeChooseAMirror		= new RandomWithoutRepeat(0, 5);
		protected RandomWithoutRepeat rworExclamations					= new RandomWithoutRepeat(0, 8);
		
		/// <summary>
		/// Built from the AliceEnchantedMirrorCoords text asset at the end of InitializeAssets.
		/// </summary>
		public CoordLoader	cl_AliceEnchantedMirror;
		
		/// <summary>
		/// Built from the AliceEnchantedMirror96 text asset; it is the last asset assigned in
		/// InitializeAssets.
		/// </summary>
		public MathLoader	ml_AliceEnchantedMirror;
		
		/////////////////////////////////////
		// INIT
		/////////////////////////////////////
		public AliceEnchantedMirrorAssetMap(Atlas atlas) : base(atlas) { }
		
		/// <summary>
		/// Calls the base first, then collects every file for the AliceEnchantedMirror.unity3d
		/// bundle into one config and registers that config.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			// create assetConfigs
			AssetConfig config0 = new AssetConfig("AliceEnchantedMirror.unity3d");
			
			// The JSON image sets are added through the helper from a base name and a count, once
			// for the Alpha set and once for the NonAlpha set.
			AssetMapHelper.AddJsonFilesToAssetConfig(config0, "Alpha", 6);
			
			AssetMapHelper.AddJsonFilesToAssetConfig(config0, "NonAlpha", 12);
			
			config0.AddFileToLoad(new JsonAssetData("Font1"));
			
			// The composition wrapper is given the view size from the base class, viewWidth and
			// viewHeight.
			config0.AddFileToLoad(new WrappedAssetData("FloatingFurnitureAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			// For audio entries the first argument is the key that InitializeAssets later passes
			// to GetPhantomSample, and the second is the bundle asset name. Renaming one side
			// without the other breaks the lookup.
			config0.AddFileToLoad(new AssetData("SND_CascadeFallOffReel3", "CascadeFallOffReel3", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_EnchantedMirrorsAppear", "EnchantedMirrorsAppear", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_Brilliant", "en_US_A_Brilliant", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_ChooseAMirror", "en_US_A_ChooseAMirror", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_GoodnessMe", "en_US_A_GoodnessMe", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_GreetingsChooseAMirror", "en_US_A_GreetingsChooseAMirror", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_HelloThereChooseAMirror", "en_US_A_HelloThereChooseAMirror", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_HowDelightful", "en_US_A_HowDelightful", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_MyGoodness", "en_US_A_MyGoodness", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_OhHooray", "en_US_A_OhHooray", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_OhHowExciting", "en_US_A_OhHowExciting", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_OhHowExcitingChooseAMirror", "en_US_A_OhHowExcitingChooseAMirror", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_OhMy", "en_US_A_OhMy", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_Superb", "en_US_A_Superb", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_TenTimes", "en_US_A_TenTimes", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_WhyHelloChooseAMirror", "en_US_A_WhyHelloChooseAMirror", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_Wonderful", "en_US_A_Wonderful", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_WonderfulChooseAMirror", "en_US_A_WonderfulChooseAMirror", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_en_US_A_WonderfulPickAgain", "en_US_A_WonderfulPickAgain", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_LookingGlassFreeSpinMusic", "LookingGlassFreeSpinMusic", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_LookingGlassMusicEnding", "LookingGlassMusicEnding", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_MirrorsAppearBaseGame", "MirrorsAppearBaseGame", AssetType.Audio));
			// The reel drop clips are listed here in text order (1, 10 to 15, then 2 to 9).
			// Retrieval is by key, and InitializeAssets sets the numeric order of
			// pSamples_ReelDrops.
			config0.AddFileToLoad(new AssetData("SND_REELDROP_1", "REELDROP_1", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_10", "REELDROP_10", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_11", "REELDROP_11", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_12", "REELDROP_12", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_13", "REELDROP_13", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_14", "REELDROP_14", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_15", "REELDROP_15", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_2", "REELDROP_2", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_3", "REELDROP_3", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_4", "REELDROP_4", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_5", "REELDROP_5", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_6", "REELDROP_6", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_7", "REELDROP_7", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_8", "REELDROP_8", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_REELDROP_9", "REELDROP_9", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_ReelSymbolsPoof", "ReelSymbolsPoof", AssetType.Audio));
			config0.AddFileToLoad(new AssetData("SND_MirrorPick", "MirrorPick", AssetType.Audio));
			
			// These two text assets feed GetCoordLoader and GetMathLoader by the same names.
			config0.AddFileToLoad(new AssetData("AliceEnchantedMirrorCoords", AssetType.Text));
			config0.AddFileToLoad(new AssetData("AliceEnchantedMirror96", AssetType.Text));
			
			// The config is added to assetConfigs only after all of its files are listed.
			assetConfigs.Add(config0);
		}
		
		protected override void InitializeAssets()
		{
			// The base runs first, then this method builds key lists and assigns fields.
			// Individual sample fields are fetched before any array that copies them.
			base.InitializeAssets();
			
			// static values
			int i;
			// Each helper call turns a prefix and a count into an array of keys, and the array is
			// passed to GetPhantomTileMap as one tile map's frame list.
			string[] cardsTurnClubsKeys			= AssetMapHelper.CreateStringArrayForAsset("ClubsTurn_", 7);
			string[] cardsTurnDiamondsKeys		= AssetMapHelper.CreateStringArrayForAsset("DiamondsTurn_", 7);
			string[] cardsTurnHeartsKeys		= AssetMapHelper.CreateStringArrayForAsset("HeartsTurn_", 7);
			string[] helpScreenBottomKeys		= AssetMapHelper.CreateStringArrayForAsset("HelpScreenBottom_", 13);
			string[] cardsTurnSpadesKeys		= AssetMapHelper.CreateStringArrayForAsset("SpadesTurn_", 7);
			string[] symbolDissolveKeys			= AssetMapHelper.CreateStringArrayForAsset("SymbolDissolve_", 22);
			string[] cardsFlagClubsKeys			= AssetMapHelper.CreateStringArrayForAsset("ClubsFlag_", 7);
			string[] cardsFlagDiamondsKeys		= AssetMapHelper.CreateStringArrayForAsset("DiamondsFlag_", 7);
			string[] bonusMirrorsKeys			= AssetMapHelper.CreateStringArrayForAsset("BonusMirror_", 23);
			// The reversed copy runs the same mirror frames backward. For keys k0 to k22, the Exit
			// map uses k0 first and the Enter map uses k22 first.
			string[] bonusMirrorsReverseKeys	= ReverseStringArray(bonusMirrorsKeys);
			string[] cardsFlagSpadesKeys		= AssetMapHelper.CreateStringArrayForAsset("SpadesFlag_", 7);
			string[] cardsFlagHeartsKeys		= AssetMapHelper.CreateStringArrayForAsset("HeartsFlag_", 7);
			string[] aliceFallingKeys			= AssetMapHelper.CreateStringArrayForAsset("AliceFalling_", 20);
			string[] glowKeys					= AssetMapHelper.CreateStringArrayForAsset("Glow_", 14);
			// This order fixes the symbol index for pTileMaps_MainSymbols. The A and B lists below
			// repeat the first 13 names (Wild through Bonus) in the same order, so cascade indices
			// 0 to 12 line up with main indices 0 to 12.
			string[] mainSymbolsKeys			= new string[24]{ "WildSymbol", "LogoSymbol", "AliceSymbol", "QueenSymbol", "BirdSymbol", "CatSymbol", "PotionSymbol", "CakeSymbol", "SpadeSymbol", "HeartSymbol", "ClubSymbol", "DiamondSymbol",
																"BonusSymbol", "MirrorTSymbol", "MirrorMSymbol", "MirrorBSymbol", "SpadeTopSymbol", "SpadeBotSymbol", "HeartTopSymbol", "HeartBotSymbol", "ClubTopSymbol", "ClubBotSymbol", "DiamondTopSymbol", "DiamondBotSymbol" };
			string[] mainSymbolsAKeys			= new string[13]{ "WildASymbol", "LogoASymbol", "AliceASymbol", "QueenASymbol", "BirdASymbol", "CatASymbol", "PotionASymbol", "CakeASymbol", "SpadeASymbol", "HeartASymbol", "ClubASymbol", "DiamondASymbol", "BonusASymbol" };
			string[] mainSymbolsBKeys			= new string[13]{ "WildBSymbol", "LogoBSymbol", "AliceBSymbol", "QueenBSymbol", "BirdBSymbol", "CatBSymbol", "PotionBSymbol", "CakeBSymbol", "SpadeBSymbol", "HeartBSymbol", "ClubBSymbol", "DiamondBSymbol", "BonusBSymbol" };
			string[] helpScreenTopKeys			= AssetMapHelper.CreateStringArrayForAsset("HelpScreenTop_", 13);
			// Top pages 1 to 3 are pointed at page 0's key, so pTextures_HelpScreenTop[0] to [3]
			// all load the same image. The helper's own keys for those pages are discarded.
			helpScreenTopKeys[1] = helpScreenTopKeys[0];
			helpScreenTopKeys[2] = helpScreenTopKeys[0];
			helpScreenTopKeys[3] = helpScreenTopKeys[0];
			
			// phantomTextures
			pTexture_AliceBonusBackground = GetPhantomTextureFromJSON("AliceBonusBackground");
			pTexture_BonusBackgroundFade = GetPhantomTextureFromJSON("BonusBackgroundFade");
			pTexture_CaterpillarBackground = GetPhantomTextureFromJSON("CaterpillarBackground");
			pTexture_CheshireCatBackground = GetPhantomTextureFromJSON("CheshireCatBackground");
			pTexture_HelpPageButtons = GetPhantomTextureFromJSON("HelpPageButtons");
			pTexture_AllMirrorWild = GetPhantomTextureFromJSON("AllMirrorWild");
			pTexture_MadHatterBackground = GetPhantomTextureFromJSON("MadHatterBackground");
			pTexture_PickAgain = GetPhantomTextureFromJSON("PickAgain");
			pTexture_PickAgainGrey = GetPhantomTextureFromJSON("PickAgainGrey");
			pTexture_QueenofHeartsBackground = GetPhantomTextureFromJSON("QueenofHeartsBackground");
			pTexture_AllMirrorWildGrey = GetPhantomTextureFromJSON("AllMirrorWildGrey");
			pTexture_PickAMirror = GetPhantomTextureFromJSON("PickAMirror");
			pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
			pTexture_ReelFrames = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_BonusSymbol = GetPhantomTextureFromJSON("BonusSymbol");
			
			// The bound 13 must equal both help key counts and both help texture array lengths.
			for (i = 0; i < 13; i++)
			{
				pTextures_HelpScreenBottom[i] = GetPhantomTextureFromJSON(helpScreenBottomKeys[i]);
				pTextures_HelpScreenTop[i] = GetPhantomTextureFromJSON(helpScreenTopKeys[i]);
			}
			
			// phantomTileMaps
			pTileMaps_CardsTurn[2] = GetPhantomTileMap(cardsTurnClubsKeys);
			pTileMaps_CardsTurn[3] = GetPhantomTileMap(cardsTurnDiamondsKeys);
			pTileMaps_CardsTurn[0] = GetPhantomTileMap(cardsTurnHeartsKeys);
			pTileMaps_CardsTurn[1] = GetPhantomTileMap(cardsTurnSpadesKeys);
			
			pTileMap_SymbolDissolve = GetPhantomTileMap(symbolDissolveKeys);
			
			// These are interleaved with the mirror maps but use the same suit indexes as
			// pTileMaps_CardsTurn.
			pTileMaps_CardsFlag[2] = GetPhantomTileMap(cardsFlagClubsKeys);
			pTileMaps_CardsFlag[3] = GetPhantomTileMap(cardsFlagDiamondsKeys);
			
			pTileMap_BonusMirrorEnter = GetPhantomTileMap(bonusMirrorsReverseKeys);
			pTileMap_BonusMirrorExit = GetPhantomTileMap(bonusMirrorsKeys);
			
			pTileMaps_CardsFlag[1] = GetPhantomTileMap(cardsFlagSpadesKeys);
			pTileMaps_CardsFlag[0] = GetPhantomTileMap(cardsFlagHeartsKeys);
			
			pTileMap_AliceFalling = GetPhantomTileMap(aliceFallingKeys);
			
			pTileMap_Glow = GetPhantomTileMap(glowKeys);
			
			// Each symbol's tile map is built from a single-key array holding its name from
			// mainSymbolsKeys.
			for(i = 0; i < pTileMaps_MainSymbols.Length; i++)
			{
				string[] keys = new string[1]{mainSymbolsKeys[i]};
				pTileMaps_MainSymbols[i] = GetPhantomTileMap(keys);
			}
			for(i = 0; i < 24; i++)
			{
				// The frame range ends at GetNumFrames() - 1, so a map with n frames runs from 0
				// to n-1. This needs pTileMaps_MainSymbols[i] already set by the loop above, and
				// 16 is the same value passed to every animation in this method.
				pAnimTileMaps_MainSymbols[i] = new AnimatingTileMap(pTileMaps_MainSymbols[i], pTileMaps_MainSymbols[i], 0, 0, pTileMaps_MainSymbols[i].GetNumFrames() - 1, 16);
			}
			// Only indices 0 to 12 are assigned. The next loop's literal 13 equals
			// mainSymbolsAKeys.Length and must not grow past it, or it would read a null map.
			for(i = 0; i < mainSymbolsAKeys.Length; i++)
			{
				string[] keys = new string[1]{mainSymbolsAKeys[i]};
				pTileMaps_MainCascadeSymbols[i] = GetPhantomTileMap(keys);
			}
			for(i = 0; i < 13; i++)
			{
				pAnimTileMaps_MainCascadeSymbols[i] = new AnimatingTileMap(pTileMaps_MainCascadeSymbols[i], pTileMaps_MainCascadeSymbols[i], 0, 0, pTileMaps_MainCascadeSymbols[i].GetNumFrames() - 1, 16);
			}
			// Free-spin B variants fill indices 0 to 12 the same way as the A variants above.
			for(i = 0; i < mainSymbolsBKeys.Length; i++)
			{
				string[] keys = new string[1]{mainSymbolsBKeys[i]};
				pTileMaps_FreeCascadeSymbols[i] = GetPhantomTileMap(keys);
			}
			// As with the A loop, the literal 13 must equal mainSymbolsBKeys.Length.
			for(i = 0; i < 13; i++)
			{
				pAnimTileMaps_FreeCascadeSymbols[i] = new AnimatingTileMap(pTileMaps_FreeCascadeSymbols[i], pTileMaps_FreeCascadeSymbols[i], 0, 0, pTileMaps_FreeCascadeSymbols[i].GetNumFrames() - 1, 16);
			}
			
			// animatingTileMaps
			pAnim_SymbolDissolve = new AnimatingTileMap(pTileMap_SymbolDissolve, pTileMap_SymbolDissolve, 0, 0, pTileMap_SymbolDissolve.GetNumFrames() - 1, 16, false, 0, 0, 0);
			
			// Exit and glow pass the last frame index as the ninth argument. Enter differs by
			// passing true, 1000 and 13 in its other extra slots.
			pAnim_BonusMirrorExit = new AnimatingTileMap(pTileMap_BonusMirrorExit, pTileMap_BonusMirrorExit, 0, 0, pTileMap_BonusMirrorExit.GetNumFrames() - 1, 16, false, 0, pTileMap_BonusMirrorExit.GetNumFrames() - 1, 0);
			pAnim_BonusMirrorEnter = new AnimatingTileMap(pTileMap_BonusMirrorEnter, pTileMap_BonusMirrorEnter, 0, 0, pTileMap_BonusMirrorEnter.GetNumFrames() - 1, 16, true, 1000, pTileMap_BonusMirrorEnter.GetNumFrames() - 1, 13);
			pAnim_MirrorPickGlow = new AnimatingTileMap(pTileMap_Glow, pTileMap_Glow, 0, 0, pTileMap_Glow.GetNumFrames() - 1, 16, false, 0, pTileMap_Glow.GetNumFrames() - 1, 0);
			
			// The falling animation uses the short six-argument form, like the symbol animations.
			pAnim_AliceFalling = new AnimatingTileMap(pTileMap_AliceFalling, pTileMap_AliceFalling, 0, 0, pTileMap_AliceFalling.GetNumFrames() - 1, 16);
			
			// pAEComp
			pAEComp_FloatingFurnitureAECompData = GetAeComposition("FloatingFurnitureAECompData");
			
			// phantomFonts
			pFont_FSFont = GetPhantomFont("Font1", "FSFont_");
			pFont_GMirrorFont = GetPhantomFont("Font1", "GMirrorFont_");
			pFont_MeterFont = GetPhantomFont("Font1", "MeterFont_");
			pFont_MirrorFont = GetPhantomFont("Font1", "MirrorFont_");
			
			// phantomSounds
			pSamples_ReelDrops[0] = GetPhantomSample("SND_REELDROP_1");
			pSamples_ReelDrops[1] = GetPhantomSample("SND_REELDROP_2");
			pSamples_ReelDrops[2] = GetPhantomSample("SND_REELDROP_3");
			pSamples_ReelDrops[3] = GetPhantomSample("SND_REELDROP_4");
			pSamples_ReelDrops[4] = GetPhantomSample("SND_REELDROP_5");
			pSamples_ReelDrops[5] = GetPhantomSample("SND_REELDROP_6");
			pSamples_ReelDrops[6] = GetPhantomSample("SND_REELDROP_7");
			pSamples_ReelDrops[7] = GetPhantomSample("SND_REELDROP_8");
			pSamples_ReelDrops[8] = GetPhantomSample("SND_REELDROP_9");
			pSamples_ReelDrops[9] = GetPhantomSample("SND_REELDROP_10");
			pSamples_ReelDrops[10] = GetPhantomSample("SND_REELDROP_11");
			pSamples_ReelDrops[11] = GetPhantomSample("SND_REELDROP_12");
			pSamples_ReelDrops[12] = GetPhantomSample("SND_REELDROP_13");
			pSamples_ReelDrops[13] = GetPhantomSample("SND_REELDROP_14");
			pSamples_ReelDrops[14] = GetPhantomSample("SND_REELDROP_15");
			pSample_ReelSymbolsPoof = GetPhantomSample("SND_ReelSymbolsPoof");
			
			pSample_CascadeFallOffReel3 = GetPhantomSample("SND_CascadeFallOffReel3");
			pSample_MirrorsAppearBaseGame = GetPhantomSample("SND_MirrorsAppearBaseGame");
			pSample_EnchantedMirrorsAppear = GetPhantomSample("SND_EnchantedMirrorsAppear");
			pSample_en_US_A_ChooseAMirror = GetPhantomSample("SND_en_US_A_ChooseAMirror");
			pSample_MirrorPick = GetPhantomSample("SND_MirrorPick");
			
			// The five greeting variants fill every slot of the welcome pool, in the order the
			// picker's indices 0 to 4 map to.
			pSamples_WelcomeChooseAMirror[0] = GetPhantomSample("SND_en_US_A_GreetingsChooseAMirror");
			pSamples_WelcomeChooseAMirror[1] = GetPhantomSample("SND_en_US_A_HelloThereChooseAMirror");
			pSamples_WelcomeChooseAMirror[2] = GetPhantomSample("SND_en_US_A_WhyHelloChooseAMirror");
			pSamples_WelcomeChooseAMirror[3] = GetPhantomSample("SND_en_US_A_WonderfulChooseAMirror");
			pSamples_WelcomeChooseAMirror[4] = GetPhantomSample("SND_en_US_A_OhHowExcitingChooseAMirror");
			
			pSample_en_US_A_WonderfulPickAgain = GetPhantomSample("SND_en_US_A_WonderfulPickAgain");
			
			pSample_en_US_A_TenTimes = GetPhantomSample("SND_en_US_A_TenTimes");
			
			pSample_LookingGlassFreeSpinMusic = GetPhantomSample("SND_LookingGlassFreeSpinMusic");
			pSample_LookingGlassMusicEnding = GetPhantomSample("SND_LookingGlassMusicEnding");
			
			// These eight fetches must come before the array copies below. Moved after them, the
			// first run of this method would fill pSamples_Exclamations with nulls.
			pSample_en_US_A_Brilliant = GetPhantomSample("SND_en_US_A_Brilliant");
			pSample_en_US_A_GoodnessMe = GetPhantomSample("SND_en_US_A_GoodnessMe");
			pSample_en_US_A_HowDelightful = GetPhantomSample("SND_en_US_A_HowDelightful");
			pSample_en_US_A_MyGoodness = GetPhantomSample("SND_en_US_A_MyGoodness");
			pSample_en_US_A_OhHowExciting = GetPhantomSample("SND_en_US_A_OhHowExciting");
			pSample_en_US_A_OhMy = GetPhantomSample("SND_en_US_A_OhMy");
			pSample_en_US_A_Superb = GetPhantomSample("SND_en_US_A_Superb");
			pSample_en_US_A_Wonderful = GetPhantomSample("SND_en_US_A_Wonderful");
			
			// The rotation holds exactly these eight samples. OhHooray, TenTimes,
			// WonderfulPickAgain and ChooseAMirror are reachable only through their own fields.
			pSamples_Exclamations[0] = pSample_en_US_A_Brilliant;
			pSamples_Exclamations[1] = pSample_en_US_A_GoodnessMe;
			pSamples_Exclamations[2] = pSample_en_US_A_HowDelightful;
			pSamples_Exclamations[3] = pSample_en_US_A_MyGoodness;
			pSamples_Exclamations[4] = pSample_en_US_A_OhHowExciting;
			pSamples_Exclamations[5] = pSample_en_US_A_OhMy;
			pSamples_Exclamations[6] = pSample_en_US_A_Superb;
			pSamples_Exclamations[7] = pSample_en_US_A_Wonderful;
			pSample_en_US_A_OhHooray = GetPhantomSample("SND_en_US_A_OhHooray");
			
			// phantom data
			cl_AliceEnchantedMirror = GetCoordLoader("AliceEnchantedMirrorCoords");
			
			// The name must match the text asset registered in InitAssetConfigs.
			ml_AliceEnchantedMirror = GetMathLoader("AliceEnchantedMirror96", false, false);
		}
		
		/// <summary>
		/// Returns a new array in reverse order and leaves the input unchanged, for example
		/// {"a","b","c"} gives {"c","b","a"}. An empty input gives an empty array, and a null input
		/// throws when .Length is read.
		/// </summary>
		string[] ReverseStringArray(string[] stringsIn)
		{
			string[] stringsOut = new string[stringsIn.Length];
			for(int i = 0; i < stringsIn.Length; i++)
				stringsOut[i] = stringsIn[(stringsIn.Length - 1) - i];
			return stringsOut;
		}
		
		/////////////////////////////////////
		// PHANTOM SAMPLES
		/////////////////////////////////////
		public PhantomSample GetNextReelDropSound()
		{
			// The index comes from rworReelDropSounds, whose range matches the 15 pool slots.
			// Called before InitializeAssets, this returns null.
			return pSamples_ReelDrops[rworReelDropSounds.GetNextIndex()];
		}
		
		public PhantomSample GetNextWelcomeChooseAMirrorSound()
		{
			// The picker's range of 5 matches the welcome pool filled in InitializeAssets.
			return pSamples_WelcomeChooseAMirror[rworWelcomeChooseAMirror.GetNextIndex()];
		}
		
		public PhantomSample GetNextExclamationSound()
		{
			// The picker covers the eight exclamation slots, all of which InitializeAssets fills
			// with the individually loaded samples.
			return pSamples_Exclamations[rworExclamations.GetNextIndex()];
		}
	}
}
