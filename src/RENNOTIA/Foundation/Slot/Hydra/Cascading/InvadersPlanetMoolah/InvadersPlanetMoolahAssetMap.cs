
/*
 * Lists the files this slot game loads from its asset bundle, then binds the loaded data to public
 * fields that the rest of the game reads. InitAssetConfigs registers one AssetConfig holding
 * twenty numbered JSON sheets, a font sheet, a particle system, 68 audio clips and two text files.
 * InitializeAssets looks those entries up by the same keys, so it depends on those files having
 * been loaded. It builds frame-name arrays, turns them into tile maps, wraps the tile maps in
 * AnimatingTileMap objects, and groups numbered sounds into indexed arrays. A key that is renamed
 * in one method must be renamed in the other, and within InitializeAssets each tile map must exist
 * before the animation that uses it is built.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
    /// <summary>
    /// Only InitializeAssets fills the texture, tile map, animation, particle, font and loader
    /// fields, so they stay null until it has run. The sample fields instead start as empty
    /// PhantomSample objects and are replaced there.
    /// </summary>
    public class InvadersPlanetMoolahAssetMap : AssetMap
    {
		//DRWABLE OBJECTS
		public PhantomTexture	pTexture_ReelPlateDrawable;
		public PhantomTexture	pTexture_FreeSpinReelPlateDrawable;
		public PhantomTexture	pTexture_WinMeter;
		public PhantomTexture	pTexture_CashMeter;
		public PhantomTexture	pTexture_TotalBet;
		/// <summary>
		/// Allocated in InitializeAssets with four slots holding MenuHelp_01 to MenuHelp_04 in that
		/// order. Any reader that indexes it before then meets a null array.
		/// </summary>
		public PhantomTexture[] pTexture_HelpButton;
		/// <summary>
		/// Four textures, one per award size: index 0 is "7FreeSpins", 1 is "10FreeSpins", 2 is
		/// "20FreeSpins" and 3 is "40FreeSpins". A caller picks the slot by index, so this order
		/// must not change.
		/// </summary>
		public PhantomTexture[] pTexture_FreeSpins;
		public PhantomTexture	pTexture_FreePlays;
		public PhantomTexture	pTexture_Major;
		public PhantomTexture	pTexture_Minor;
		/// <summary>
		/// Plain and cascade reel backgrounds are kept as four separate textures, two for the base
		/// game and two for free spins, each loaded under its own name.
		/// </summary>
		public PhantomTexture	pTexture_BSReelBackground;
		public PhantomTexture	pTexture_BSReelBackgroundCascade;
		public PhantomTexture	pTexture_FSReelBackground;
		public PhantomTexture	pTexture_FSReelBackgroundCascade;
		public PhantomTexture	pTexture_ReelFrame;
		public PhantomTexture	pTexture_CascadeReelsInPlay;
		/// <summary>
		/// pTexture_BonusCascadeReelsInPlay is loaded from "BonusCascadeReels", without the
		/// "InPlay" suffix that the two fields above use in their lookup names.
		/// </summary>
		public PhantomTexture	pTexture_BonusReelsInPlay;
		public PhantomTexture	pTexture_BonusCascadeReelsInPlay;
		public PhantomTexture	pTexture_TallyBox;
		public PhantomTexture	pTexture_FreePlaysAnd;
		public PhantomTexture	pTexture_FreePlaysAwarded;
		public PhantomTexture	pTexture_CreditsAwarded;
		public PhantomTexture	pTexture_Congratulations;
		public PhantomTexture	pTexture_Awarded;
		/// <summary>
		/// Loaded from "FSPlaysLeftMeter", not from a name that matches the field.
		/// </summary>
		public PhantomTexture	pTexture_FreeSpinsPlayed;
		
		//TILEMAPS
		public PhantomTileMap	pTileMap_MainStaticSymbols;
		/// <summary>
		/// Built from the freeSpins array. It matches the main list except at index 11, which names
		/// "TV" where the main list has "LicensePlate", so indices 11 and 12 both resolve to "TV".
		/// </summary>
		public PhantomTileMap	pTileMap_FreeStaticSymbols;
		/// <summary>
		/// Five maps built from cow_01 to cow_05, holding 35, 35, 28, 28 and 32 frames.
		/// </summary>
		public PhantomTileMap[]	pTileMap_Cows;
		/// <summary>
		/// Built from five frames, CowUFO_01 to CowUFO_05.
		/// </summary>
		public PhantomTileMap	pTileMap_UFO;
		public PhantomTileMap	pTileMap_GreenFX;
		public PhantomTileMap	pTileMap_PurpleFX;
		/// <summary>
		/// Built from the 21 WildAnim frames, WildAnim_01 to WildAnim_21.
		/// </summary>
		public PhantomTileMap	pTileMap_WildSymbol;
		/// <summary>
		/// Grandpa, Sheriff and Bubba each have two frames: the bare name, then the same name with
		/// "_02".
		/// </summary>
		public PhantomTileMap	pTileMap_Grandpa;
		public PhantomTileMap	pTileMap_Sheriff;
		public PhantomTileMap	pTileMap_Bubba;
		/// <summary>
		/// Despite its name, this map is built from the 19 AbductionAnimGreen frames.
		/// pTileMap_WildDisappear likewise comes from the 23 AbductionAnimPurple frames.
		/// </summary>
		public PhantomTileMap	pTileMap_SymbolDisappear;
		public PhantomTileMap	pTileMap_WildDisappear;
		/// <summary>
		/// The big-win text map has 23 frames and the big-win meter map has 22.
		/// </summary>
		public PhantomTileMap	pTileMap_BigWin;
		public PhantomTileMap	pTileMap_BigWinMeter;
		/// <summary>
		/// Frame counts of the meter maps below: large 23, large lightning 32, small 18, small
		/// lightning 31, major/minor 17, major/minor lightning 31.
		/// </summary>
		public PhantomTileMap	pTileMap_CascadeMeterLarge;
		public PhantomTileMap	pTileMap_CascadeMeterLargeLightning;
		public PhantomTileMap	pTileMap_CascadeMeterSmall;
		public PhantomTileMap	pTileMap_CascadeMeterSmallLightning;
		public PhantomTileMap	pTileMap_MajorMinorMeter;
		public PhantomTileMap	pTileMap_MajorMinorMeterLightning;
		/// <summary>
		/// Two frames, BonusCascadeIcon_01 and BonusCascadeIcon_02.
		/// </summary>
		public PhantomTileMap	pTileMap_BonusCascadeIcon;
		
		//ANIMATING TILEMAPS
		public AnimatingTileMap[] pAnimTilemap_Main;
		/// <summary>
		/// Built the same way as pAnimTilemap_Main, but from the free-spin static map.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Free;
		/// <summary>
		/// Each of these single animations is built from one tile map, passed as both the first and
		/// the second constructor argument.
		/// </summary>
		public AnimatingTileMap	pAnimTileMap_SymbolDisappear;
		public AnimatingTileMap	pAnimTileMap_WildDisappear;
		public AnimatingTileMap	pAnimTileMap_BigWin;
		public AnimatingTileMap	pAnimTileMap_BigWinMeter;
		public AnimatingTileMap	pAnimTileMap_CascadeMeterLarge;
		public AnimatingTileMap	pAnimTileMap_CascadeMeterSmall;
		public AnimatingTileMap	pAnimTileMap_MajorMinorMeter;
		public AnimatingTileMap	pAnimTileMap_CascadeMeterLargeLightning;
		public AnimatingTileMap	pAnimTileMap_CascadeMeterSmallLightning;
		public AnimatingTileMap	pAnimTileMap_MajorMinor_Lightning;
		/// <summary>
		/// Five cow animations, one per pTileMap_Cows entry, at the same indices.
		/// </summary>
		public AnimatingTileMap[]	pAnimTileMap_Cows;
		public AnimatingTileMap	pAnimTileMap_UFO;
		public AnimatingTileMap	pAnimTileMap_Green_FX;
		public AnimatingTileMap	pAnimTileMap_Purple_FX;
		
		//PARTICLE SYSTEMS
		public NewPhantomParticleSystem pParticle_RainingCows;
		
		//FONTS
		public PhantomFont pFont_FSPlayed;
		public PhantomFont pFont_FreeSpinsFont;
		public PhantomFont pFont_MessageBarFont;
		public PhantomFont pFont_ProgressionMeterFont;
		public PhantomFont pFont_TallyFont;
		public PhantomFont pFont_TallyWinLargeFont;
		public PhantomFont pFont_WinMeterFont;
		public PhantomFont pFont_BigWinMeterFont;
		
		//JSON ASSETS
		public MathLoader		mathLoader_Invaders;
		/// <summary>
		/// Built from the "InvadersFromPlanetMoolahScreenCoords" text asset.
		/// </summary>
		public CoordLoader		coordLoader_Invaders;

		//SOUND FILES
		public PhantomSample pSample_AMBIENCE_BIRDS = new PhantomSample();
		public PhantomSample pSample_AMBIENCE_COUNTRY = new PhantomSample();
		public PhantomSample pSample_AMBIENCE_COWS = new PhantomSample();
		public PhantomSample pSample_ANNOUNCER_BONUS_MOOLAH_1 = new PhantomSample();
		public PhantomSample pSample_ANNOUNCER_BONUS_OUTRO_1 = new PhantomSample();
		public PhantomSample pSample_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1 = new PhantomSample();
		public PhantomSample pSample_BACKGROUND_SOUNDS = new PhantomSample();
		public PhantomSample pSample_bangup = new PhantomSample();
		public PhantomSample pSample_bangup_stinger = new PhantomSample();
		public PhantomSample pSample_GREEN_FLASH_1 = new PhantomSample();
		public PhantomSample pSample_GREEN_FLASH_2 = new PhantomSample();
		public PhantomSample pSample_GREEN_FLASH_3 = new PhantomSample();
		public PhantomSample pSample_GREEN_FLASH_4 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_1 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_10 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_11 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_12 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_13 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_14 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_15 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_16 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_17 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_18 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_19 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_2 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_20 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_3 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_4 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_5 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_6 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_7 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_8 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_9 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_MUSIC_BANGUP = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_MUSIC3_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_BANGUP = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_BANGUP_END = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_1_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_2_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_3_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_4_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_5_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_6_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_RETRIGGER = new PhantomSample();
		public PhantomSample pSample_IPM_3RD_TRIGGER_HIT = new PhantomSample();
		public PhantomSample pSample_IPM_3RD_TRIGGER_RAMPUP = new PhantomSample();
		public PhantomSample pSample_IPM_4TH_TRIGGER_HIT = new PhantomSample();
		public PhantomSample pSample_IPM_4TH_TRIGGER_SIREN = new PhantomSample();
		public PhantomSample pSample_LASER10 = new PhantomSample();
		public PhantomSample pSample_LASER7 = new PhantomSample();
		public PhantomSample pSample_LASER8 = new PhantomSample();
		public PhantomSample pSample_LASER9 = new PhantomSample();
		public PhantomSample pSample_reeldrop1_new = new PhantomSample();
		public PhantomSample pSample_reeldrop10_new = new PhantomSample();
		public PhantomSample pSample_reeldrop11_new = new PhantomSample();
		public PhantomSample pSample_reeldrop12_new = new PhantomSample();
		public PhantomSample pSample_reeldrop13_new = new PhantomSample();
		public PhantomSample pSample_reeldrop14_new = new PhantomSample();
		public PhantomSample pSample_reeldrop2_new = new PhantomSample();
		public PhantomSample pSample_reeldrop3_new = new PhantomSample();
		public PhantomSample pSample_reeldrop4_new = new PhantomSample();
		public PhantomSample pSample_reeldrop5_new = new PhantomSample();
		public PhantomSample pSample_reeldrop6_new = new PhantomSample();
		public PhantomSample pSample_reeldrop7_new = new PhantomSample();
		public PhantomSample pSample_reeldrop8_new = new PhantomSample();
		public PhantomSample pSample_reeldrop9_new = new PhantomSample();
		public PhantomSample pSample_INVADERS_BIG_WIN = new PhantomSample();

		/// <summary>
		/// Sized 14 to match the fourteen reel-drop clips. InitializeAssets fills it in numeric
		/// order, so slot 0 is reeldrop1 and slot 13 is reeldrop14, even though the fields above
		/// are declared in text-sort order (1, 10, 11, … 2, 3).
		/// </summary>
		public PhantomSample[] pSample_ReelDrops = new PhantomSample[14];



		/// <summary>
		/// Sized 20 for the twenty cow clips and filled in numeric order: slot 0 is COW_1 and slot
		/// 19 is COW_20. pSample_GreenFlash holds GREEN_FLASH_1 to GREEN_FLASH_4 in slots 0 to 3.
		/// </summary>
		public PhantomSample[] pSample_Cows = new PhantomSample[20];
		public PhantomSample[] pSample_GreenFlash = new PhantomSample[4];

		/// <summary>
		/// Only hands the atlas to the base class; all asset setup happens in the two overrides
		/// below.
		/// </summary>
		public InvadersPlanetMoolahAssetMap(Atlas atlas)
			: base(atlas)
		{

		}
        
        /// <summary>
        /// Builds the single load list for the bundle and adds it to assetConfigs. Each key added
        /// here is the name InitializeAssets later passes to a getter, so both lists must change
        /// together.
        /// </summary>
        protected override void InitAssetConfigs()
        {
			int x;
			// The bundle file name; every file added below is loaded from this one config.
			AssetConfig assetConfig = new AssetConfig("InvadersPlanetMoolah.unity3d");
			// x runs from 1 to 10 inclusive, adding twenty JSON sheets interleaved as Alpha1,
			// NonAlpha1, Alpha2, … Alpha10, NonAlpha10. Changing the bound to x<10 would drop the
			// tenth pair.
			for (x=1;x<=10;x++)
			{
				assetConfig.AddFileToLoad(new JsonAssetData("Alpha" + x));
				assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha" + x));
			}
            // "Fonts1" is the sheet name every GetPhantomFont call passes as its first argument.
            assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));

			// Registered with its type so that GetNewParticleSystem can return it under the same
			// name.
			assetConfig.AddFileToLoad(new WrappedAssetData("PlanetMoolahParticles", typeof(NewPhantomParticleSystem)));

			//SND FILES
			assetConfig.AddFileToLoad(new AssetData("SND_AMBIENCE_BIRDS","AMBIENCE_BIRDS",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_AMBIENCE_COUNTRY","AMBIENCE_COUNTRY",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_AMBIENCE_COWS","AMBIENCE_COWS",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ANNOUNCER_BONUS_MOOLAH_1","ANNOUNCER_BONUS_MOOLAH_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ANNOUNCER_BONUS_OUTRO_1","ANNOUNCER_BONUS_OUTRO_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1","ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BACKGROUND_SOUNDS","BACKGROUND_SOUNDS",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_bangup","bangup",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BIG_WIN","INVADERS_BIG_WIN",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_bangup_stinger","bangup_stinger",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GREEN_FLASH_1","GREEN_FLASH_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GREEN_FLASH_2","GREEN_FLASH_2",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GREEN_FLASH_3","GREEN_FLASH_3",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GREEN_FLASH_4","GREEN_FLASH_4",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_1","IFPM2_COW_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_10","IFPM2_COW_10",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_11","IFPM2_COW_11",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_12","IFPM2_COW_12",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_13","IFPM2_COW_13",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_14","IFPM2_COW_14",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_15","IFPM2_COW_15",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_16","IFPM2_COW_16",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_17","IFPM2_COW_17",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_18","IFPM2_COW_18",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_19","IFPM2_COW_19",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_2","IFPM2_COW_2",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_20","IFPM2_COW_20",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_3","IFPM2_COW_3",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_4","IFPM2_COW_4",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_5","IFPM2_COW_5",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_6","IFPM2_COW_6",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_7","IFPM2_COW_7",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_8","IFPM2_COW_8",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_9","IFPM2_COW_9",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_MUSIC_BANGUP","INVADERS_BONUS_MUSIC_BANGUP",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_MUSIC3_030111","INVADERS_BONUS_MUSIC3_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_BANGUP","INVADERS_BONUS_TRIGGER_BANGUP",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_BANGUP_END","INVADERS_BONUS_TRIGGER_BANGUP_END",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P","INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_1_030111","INVADERS_BONUS_TRIGGER_MUSIC_1_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_2_030111","INVADERS_BONUS_TRIGGER_MUSIC_2_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_3_030111","INVADERS_BONUS_TRIGGER_MUSIC_3_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_4_030111","INVADERS_BONUS_TRIGGER_MUSIC_4_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_5_030111","INVADERS_BONUS_TRIGGER_MUSIC_5_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_6_030111","INVADERS_BONUS_TRIGGER_MUSIC_6_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_RETRIGGER","INVADERS_RETRIGGER",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IPM_3RD_TRIGGER_HIT","IPM_3RD_TRIGGER_HIT",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IPM_3RD_TRIGGER_RAMPUP","IPM_3RD_TRIGGER_RAMPUP",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IPM_4TH_TRIGGER_HIT","IPM_4TH_TRIGGER_HIT",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IPM_4TH_TRIGGER_SIREN","IPM_4TH_TRIGGER_SIREN",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LASER10","LASER10",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LASER7","LASER7",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LASER8","LASER8",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LASER9","LASER9",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop1_new","reeldrop1_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop10_new","reeldrop10_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop11_new","reeldrop11_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop12_new","reeldrop12_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop13_new","reeldrop13_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop14_new","reeldrop14_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop2_new","reeldrop2_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop3_new","reeldrop3_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop4_new","reeldrop4_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop5_new","reeldrop5_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop6_new","reeldrop6_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop7_new","reeldrop7_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop8_new","reeldrop8_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop9_new","reeldrop9_new",AssetType.Audio));
			// The two text assets use the two-argument AssetData form. GetCoordLoader and
			// GetMathLoader are called with exactly these names.
			assetConfig.AddFileToLoad(new AssetData("InvadersFromPlanetMoolahScreenCoords", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("InvadersMathData", AssetType.Text));

			// Only one config is added, so everything above is loaded as one group.
			this.assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Resolves every loaded asset into fields in dependency order: frame-name arrays, then
        /// textures, then tile maps, then the animations that wrap them, then samples followed by
        /// the arrays that group them, and finally particles, fonts and loaders.
        /// </summary>
        protected override void InitializeAssets()
        {
			// The position of each name is its symbol index: pAnimTilemap_Main passes that same
			// index (0 for "Wild", 3 for "Sheriff") as the third constructor argument.
			string[] main = {"Wild","Bubba","Grandpa","Sheriff","Outhouse","Jug","Pig","Barn","Tractor","Truck","Rooster","LicensePlate","TV","Haystack"};		
			// Same fourteen slots as the main list, except that index 11 repeats "TV".
			string[] freeSpins = {"Wild","Bubba","Grandpa","Sheriff","Outhouse","Jug","Pig","Barn","Tractor","Truck","Rooster","TV","TV","Haystack"};		
			int z;
			// Each array's length is the number of frames in that animation. The loops below rely
			// on these lengths through their guards, so a new frame count must change both the
			// length here and the matching guard bound.
			string[] wild = new string[21];		
			string[] grandpa = new string[2];
			string[] bubba = new string[2];
			string[] sheriff = new string[2];
			string[] abduction_green = new string[19];		
			string[] abduction_purple = new string[23];		
			string[] cascade_large = new string[23];		
			string[] cascade_large_lightning = new string[32];		
			string[] cascade_small = new string[18];		
			string[] cascade_small_lightning = new string[31];		
			string[] major = new string[17];		
			string[] major_minor_lighting = new string[31];		
			string[] bonus_cascade = new string[2];
			string[] big_win_text = new string[23];		
			string[] big_win_meter = new string[22];		
			string[] cow_01 = new string[35];		
			string[] cow_02 = new string[35];		
			string[] cow_03 = new string[28];		
			string[] cow_04 = new string[28];		
			string[] cow_05 = new string[32];		
			string[] cow_ufo = new string[5];
			string[] ufo_green = new string[6];
			string[] ufo_purple = new string[6];
			// The first loop fills indices 0 to 8 with zero-padded names, because z+1 stays at 9
			// or below. For z=0 this gives "Cow01_01". The parentheses around z+1 matter: without
			// them, "Cow01_0"+z+1 would join z and 1 as text and give "Cow01_001".
			z=0;
			for (;z<9;z++)
			{
				// cow_ufo has only five slots, so this guard stops at index 4 (CowUFO_05). Without
				// it, z=5 would index past the end.
				if (z<5)
				{
					cow_ufo[z]="CowUFO_0"+(z+1);
				}
				// ufo_green and ufo_purple have six slots and get names _01 to _06.
				if (z<6)
				{
					ufo_green[z]="UFOGreenFX_0"+(z+1);
					ufo_purple[z]="UFOPurpleFX_0"+(z+1);
				}
				// These five arrays are written without a guard because each has at least 22
				// slots, more than the nine indices this loop reaches.
				big_win_text[z]="BigWinText_0"+(z+1);
				big_win_meter[z]="BigWinMeter_0"+(z+1);
				cow_01[z]="Cow01_0"+(z+1);
				cow_02[z]="Cow02_0"+(z+1);
				cow_03[z]="Cow03_0"+(z+1);
				cow_04[z]="Cow04_0"+(z+1);
				cow_05[z]="Cow05_0"+(z+1);
			}
			// The second loop continues from index 9 with unpadded names, so index 9 becomes
			// "_10". Each guard equals its array's length, so an array stops filling at its last
			// slot: big_win_meter, with 22 slots, ends at "BigWinMeter_22".
			z=9;
			for (;z<35;z++)
			{
				if (z<22)
				{
					big_win_meter[z]="BigWinMeter_"+(z+1);
				}
				// big_win_text has 23 slots, so this runs through index 22 ("BigWinText_23").
				if (z<23)
				{
					big_win_text[z]="BigWinText_"+(z+1);
				}
				// cow_03 and cow_04 have 28 slots and end at "_28"; cow_05 has 32 and ends at
				// "Cow05_32".
				if (z<28)
				{
					cow_03[z]="Cow03_"+(z+1);
					cow_04[z]="Cow04_"+(z+1);
				}
				if (z<32)
				{
					cow_05[z]="Cow05_"+(z+1);
				}
				// The loop already stops at 34, so this guard holds on every pass and cow_01 and
				// cow_02 get all 26 remaining names, "_10" to "_35".
				if (z<35)
				{
					cow_01[z]="Cow01_"+(z+1);
					cow_02[z]="Cow02_"+(z+1);
				}
			}
			// Slot 0 of each two-frame array uses the bare name and slot 1 adds "_02".
			grandpa[0] = "Grandpa";
			bubba[0] = "Bubba";
			sheriff[0] = "Sheriff";
			grandpa[1] = "Grandpa_02";
			bubba[1] = "Bubba_02";
			sheriff[1] = "Sheriff_02";
			bonus_cascade[0] = "BonusCascadeIcon_01";
			bonus_cascade[1] = "BonusCascadeIcon_02";
			// The same two-loop pattern for the nine remaining animations: zero-padded names for
			// indices 0 to 8, then unpadded names from index 9. For z=4 this writes "WildAnim_05".
			z = 0;
			for (;z<9;z++)
			{
				wild[z] = "WildAnim_0"+(z+1);
				abduction_green[z] = "AbductionAnimGreen_0"+(z+1);
				abduction_purple[z] = "AbductionAnimPurple_0"+(z+1);
				cascade_large[z] = "CascadeMeterLarge_0"+(z+1);
				cascade_large_lightning[z] = "CascadeMeterLargeLightning_0"+(z+1);
				cascade_small[z] = "CascadeMeterSmall_0"+(z+1);
				cascade_small_lightning[z] = "CascadeMeterSmallLightning_0"+(z+1);
				major[z] = "MajorMinorMeter_0"+(z+1);
				major_minor_lighting[z] = "MajorMinorMeterLightning_0"+(z+1);
			}
			// Guard bounds match the array lengths: major 17, cascade_small 18, abduction_green
			// 19, wild 21, cascade_large and abduction_purple 23, cascade_small_lightning and
			// major_minor_lighting 31, cascade_large_lightning 32.
			z=9;
			for (;z<32;z++)
			{
				if (z<17)
				{
					major[z] = "MajorMinorMeter_"+(z+1);
				}
				if (z<18)
				{
					cascade_small[z] = "CascadeMeterSmall_"+(z+1);
				}
				if (z<19)
				{
					abduction_green[z] = "AbductionAnimGreen_"+(z+1);
				}
				if (z<21)
				{
					wild[z] = "WildAnim_"+(z+1);
				}
				if (z<23)
				{
					cascade_large[z] = "CascadeMeterLarge_"+(z+1);
					abduction_purple[z] = "AbductionAnimPurple_"+(z+1);
				}
				if (z<31)
				{
					cascade_small_lightning[z] = "CascadeMeterSmallLightning_"+(z+1);
					major_minor_lighting[z] = "MajorMinorMeterLightning_"+(z+1);
				}
				// The loop ends at 31, so this guard holds on every pass and
				// cascade_large_lightning is filled to "CascadeMeterLargeLightning_32".
				if (z<32)
				{
					cascade_large_lightning[z] = "CascadeMeterLargeLightning_"+(z+1);
				}
			}
            // Each texture comes from GetPhantomTextureFromJSON using the name given here, which
            // need not match the field name.
            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseGameReelPlate");
            pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FreeSpinReelPlate");
            pTexture_WinMeter = GetPhantomTextureFromJSON("Win");
            pTexture_CashMeter = GetPhantomTextureFromJSON("Bankroll");
            pTexture_TotalBet = GetPhantomTextureFromJSON("TotalBetMeter");
			// The array is created here, so pTexture_HelpButton stays null until this method runs.
			pTexture_HelpButton = new PhantomTexture[4];
            pTexture_HelpButton[0] = GetPhantomTextureFromJSON("MenuHelp_01");
            pTexture_HelpButton[1] = GetPhantomTextureFromJSON("MenuHelp_02");
            pTexture_HelpButton[2] = GetPhantomTextureFromJSON("MenuHelp_03");
            pTexture_HelpButton[3] = GetPhantomTextureFromJSON("MenuHelp_04");
			// Slot order (7, 10, 20, 40) is the order in which callers index the award textures.
			pTexture_FreeSpins = new PhantomTexture[4];
            pTexture_FreeSpins[0] = GetPhantomTextureFromJSON("7FreeSpins");
            pTexture_FreeSpins[1] = GetPhantomTextureFromJSON("10FreeSpins");
            pTexture_FreeSpins[2] = GetPhantomTextureFromJSON("20FreeSpins");
            pTexture_FreeSpins[3] = GetPhantomTextureFromJSON("40FreeSpins");
            pTexture_FreePlays = GetPhantomTextureFromJSON("FreePlaysText");
            pTexture_Major = GetPhantomTextureFromJSON("MajorText");
            pTexture_Minor = GetPhantomTextureFromJSON("MinorText");
			pTexture_BSReelBackground = GetPhantomTextureFromJSON("BSReelBackground");
			pTexture_BSReelBackgroundCascade = GetPhantomTextureFromJSON("BSReelBackgroundCascade");
			pTexture_FSReelBackground = GetPhantomTextureFromJSON("FSReelBackground");
			pTexture_FSReelBackgroundCascade = GetPhantomTextureFromJSON("FSReelBackgroundCascade");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("Reelframe");
			pTexture_CascadeReelsInPlay = GetPhantomTextureFromJSON("CascadeReelsInPlay");
			pTexture_BonusReelsInPlay = GetPhantomTextureFromJSON("BonusReelsInPlay");
			pTexture_BonusCascadeReelsInPlay = GetPhantomTextureFromJSON("BonusCascadeReels");
			pTexture_TallyBox = GetPhantomTextureFromJSON("TallyBackground");
			pTexture_FreePlaysAnd = GetPhantomTextureFromJSON("FreePlaysAndText");
			pTexture_FreePlaysAwarded = GetPhantomTextureFromJSON("FreePlaysAwardedText");
			pTexture_CreditsAwarded = GetPhantomTextureFromJSON("CreditsAwardedText");
			pTexture_Congratulations = GetPhantomTextureFromJSON("CongratulationsText");
			pTexture_Awarded = GetPhantomTextureFromJSON("AwardedText");
			pTexture_FreeSpinsPlayed = GetPhantomTextureFromJSON("FSPlaysLeftMeter");
			// All tile maps are built before any AnimatingTileMap below, because each animation
			// receives these maps as constructor arguments. Moving an animation above its map
			// would pass null.
			pTileMap_Cows = new PhantomTileMap[5];
			pTileMap_Cows[0] = GetPhantomTileMap(cow_01);
			pTileMap_Cows[1] = GetPhantomTileMap(cow_02);
			pTileMap_Cows[2] = GetPhantomTileMap(cow_03);
			pTileMap_Cows[3] = GetPhantomTileMap(cow_04);
			pTileMap_Cows[4] = GetPhantomTileMap(cow_05);
			pTileMap_UFO = GetPhantomTileMap(cow_ufo);
			pTileMap_GreenFX = GetPhantomTileMap(ufo_green);
			pTileMap_PurpleFX = GetPhantomTileMap(ufo_purple);
			pTileMap_BigWin = GetPhantomTileMap(big_win_text);
			pTileMap_BigWinMeter = GetPhantomTileMap(big_win_meter);
			pTileMap_Bubba = GetPhantomTileMap(bubba);
			pTileMap_Grandpa = GetPhantomTileMap(grandpa);
			pTileMap_Sheriff = GetPhantomTileMap(sheriff);
			pTileMap_WildSymbol = GetPhantomTileMap(wild);
			pTileMap_SymbolDisappear = GetPhantomTileMap(abduction_green);
			pTileMap_WildDisappear = GetPhantomTileMap(abduction_purple);
			// The static symbol maps come from the fourteen-name lists, so a map's frame index
			// equals its symbol index.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(main);
			pTileMap_FreeStaticSymbols = GetPhantomTileMap(freeSpins);
			pTileMap_CascadeMeterLarge = GetPhantomTileMap(cascade_large);
			pTileMap_CascadeMeterSmall = GetPhantomTileMap(cascade_small);
			pTileMap_MajorMinorMeter = GetPhantomTileMap(major);
			pTileMap_CascadeMeterLargeLightning = GetPhantomTileMap(cascade_large_lightning);
			pTileMap_CascadeMeterSmallLightning = GetPhantomTileMap(cascade_small_lightning);
			pTileMap_MajorMinorMeterLightning = GetPhantomTileMap(major_minor_lighting);
			pTileMap_BonusCascadeIcon = GetPhantomTileMap(bonus_cascade);
			// In every animation from here to the cow and UFO entries, the same map is passed
			// twice and 16f is the sixth argument. For most, the fifth argument is the frame count
			// minus one (abduction_green has 19 frames and passes 18), but the cascade meters and
			// the major/minor meter pass lower values (17 of 23, 13 of 18, 12 of 17).
			pAnimTileMap_SymbolDisappear = new AnimatingTileMap(pTileMap_SymbolDisappear,pTileMap_SymbolDisappear,0,0,18,16f,false,0f,0,0);
			pAnimTileMap_WildDisappear = new AnimatingTileMap(pTileMap_WildDisappear,pTileMap_WildDisappear,0,0,22,16f,false,0f,0,0);
			pAnimTileMap_CascadeMeterLarge = new AnimatingTileMap(pTileMap_CascadeMeterLarge,pTileMap_CascadeMeterLarge,0,0,17,16f,false,0f,0,0);
			pAnimTileMap_CascadeMeterSmall = new AnimatingTileMap(pTileMap_CascadeMeterSmall,pTileMap_CascadeMeterSmall,0,0,13,16f,false,0f,0,0);
			pAnimTileMap_MajorMinorMeter = new AnimatingTileMap(pTileMap_MajorMinorMeter,pTileMap_MajorMinorMeter,0,0,12,16f,false,0f,0,0);
			// The three lightning animations pass true together with a ninth argument equal to
			// their fifth (31 and 31, 30 and 30). Non-looping entries pass false, 0f, 0, 0
			// instead.
			pAnimTileMap_CascadeMeterLargeLightning = new AnimatingTileMap(pTileMap_CascadeMeterLargeLightning,pTileMap_CascadeMeterLargeLightning,0,0,31,16f,true,0f,31,0);
			pAnimTileMap_CascadeMeterSmallLightning = new AnimatingTileMap(pTileMap_CascadeMeterSmallLightning,pTileMap_CascadeMeterSmallLightning,0,0,30,16f,true,0f,30,0);
			pAnimTileMap_MajorMinor_Lightning = new AnimatingTileMap(pTileMap_MajorMinorMeterLightning,pTileMap_MajorMinorMeterLightning,0,0,30,16f,true,0f,30,0);
			// The array must exist before the indexed assignments to pAnimTileMap_Cows below.
			pAnimTileMap_Cows = new AnimatingTileMap[5];
			pAnimTileMap_BigWin = new AnimatingTileMap(pTileMap_BigWin,pTileMap_BigWin,0,0,22,16f,false,0f,0,0);
			// The only animation here with a non-zero eighth and tenth argument (250f and 5). Its
			// fifth and ninth arguments are both 15, although the meter has 22 frames.
			pAnimTileMap_BigWinMeter = new AnimatingTileMap(pTileMap_BigWinMeter,pTileMap_BigWinMeter,0,0,15,16f,true,250f,15,5);
			// Each cow animation passes its tile map's frame count minus one: 35 frames give 34,
			// 28 give 27, 32 give 31.
			pAnimTileMap_Cows[0] = new AnimatingTileMap(pTileMap_Cows[0],pTileMap_Cows[0],0,0,34,16f,false,0f,0,0);
			pAnimTileMap_Cows[1] = new AnimatingTileMap(pTileMap_Cows[1],pTileMap_Cows[1],0,0,34,16f,false,0f,0,0);
			pAnimTileMap_Cows[2] = new AnimatingTileMap(pTileMap_Cows[2],pTileMap_Cows[2],0,0,27,16f,false,0f,0,0);
			pAnimTileMap_Cows[3] = new AnimatingTileMap(pTileMap_Cows[3],pTileMap_Cows[3],0,0,27,16f,false,0f,0,0);
			pAnimTileMap_Cows[4] = new AnimatingTileMap(pTileMap_Cows[4],pTileMap_Cows[4],0,0,31,16f,false,0f,0,0);
			// The UFO and the two glow effects pass true, with the same value in the fifth and
			// ninth arguments (4 for five frames, 5 for six).
			pAnimTileMap_UFO = new AnimatingTileMap(pTileMap_UFO,pTileMap_UFO,0,0,4,16f,true,0f,4,0);
			pAnimTileMap_Green_FX = new AnimatingTileMap(pTileMap_GreenFX,pTileMap_GreenFX,0,0,5,16f,true,0f,5,0);
			pAnimTileMap_Purple_FX = new AnimatingTileMap(pTileMap_PurpleFX,pTileMap_PurpleFX,0,0,5,16f,true,0f,5,0);
			// Uses the six-argument constructor. The third argument is the symbol index into
			// pTileMap_MainStaticSymbols, and the second is the animated map for that symbol, or
			// null if it has none.
			pAnimTilemap_Main = new AnimatingTileMap[14];
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols,pTileMap_WildSymbol,0,0,0,16f);
			pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols,pTileMap_Bubba,1,0,0,16f);
			pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols,pTileMap_Grandpa,2,0,0,16f);
			pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols,pTileMap_Sheriff,3,0,0,16f);
			// Symbols 4 to 13 pass null as the animated map, so only their static frame is
			// supplied.
			pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,4,0,0,16f);
			pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,5,0,0,16f);
			pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,6,0,0,16f);
			pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,7,0,0,16f);
			pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,8,0,0,16f);
			pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,9,0,0,16f);
			pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,10,0,0,16f);
			pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,11,0,0,16f);
			pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,12,0,0,16f);
			pAnimTilemap_Main[13] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,13,0,0,16f);
			// The free-spin entries use the free-spin static map and the same four animated maps
			// as pAnimTilemap_Main, index for index.
			pAnimTilemap_Free = new AnimatingTileMap[14];
			pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,pTileMap_WildSymbol,0,0,0,16f);
			pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,pTileMap_Bubba,1,0,0,16f);
			pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,pTileMap_Grandpa,2,0,0,16f);
			pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,pTileMap_Sheriff,3,0,0,16f);
			pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,4,0,0,16f);
			pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,5,0,0,16f);
			pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,6,0,0,16f);
			pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,7,0,0,16f);
			pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,8,0,0,16f);
			pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,9,0,0,16f);
			pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,10,0,0,16f);
			pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,11,0,0,16f);
			pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,12,0,0,16f);
			pAnimTilemap_Free[13] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,13,0,0,16f);
	
			//SND FILES
			pSample_INVADERS_BIG_WIN = GetPhantomSample("SND_INVADERS_BIG_WIN");
			pSample_AMBIENCE_BIRDS = GetPhantomSample("SND_AMBIENCE_BIRDS");
			pSample_AMBIENCE_COUNTRY = GetPhantomSample("SND_AMBIENCE_COUNTRY");
			pSample_AMBIENCE_COWS = GetPhantomSample("SND_AMBIENCE_COWS");
			pSample_ANNOUNCER_BONUS_MOOLAH_1 = GetPhantomSample("SND_ANNOUNCER_BONUS_MOOLAH_1");
			pSample_ANNOUNCER_BONUS_OUTRO_1 = GetPhantomSample("SND_ANNOUNCER_BONUS_OUTRO_1");
			pSample_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1 = GetPhantomSample("SND_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1");
			pSample_BACKGROUND_SOUNDS = GetPhantomSample("SND_BACKGROUND_SOUNDS");
			pSample_bangup = GetPhantomSample("SND_bangup");
			pSample_bangup_stinger = GetPhantomSample("SND_bangup_stinger");
			pSample_GREEN_FLASH_1 = GetPhantomSample("SND_GREEN_FLASH_1");
			pSample_GREEN_FLASH_2 = GetPhantomSample("SND_GREEN_FLASH_2");
			pSample_GREEN_FLASH_3 = GetPhantomSample("SND_GREEN_FLASH_3");
			pSample_GREEN_FLASH_4 = GetPhantomSample("SND_GREEN_FLASH_4");
			pSample_IFPM2_COW_1 = GetPhantomSample("SND_IFPM2_COW_1");
			pSample_IFPM2_COW_10 = GetPhantomSample("SND_IFPM2_COW_10");
			pSample_IFPM2_COW_11 = GetPhantomSample("SND_IFPM2_COW_11");
			pSample_IFPM2_COW_12 = GetPhantomSample("SND_IFPM2_COW_12");
			pSample_IFPM2_COW_13 = GetPhantomSample("SND_IFPM2_COW_13");
			pSample_IFPM2_COW_14 = GetPhantomSample("SND_IFPM2_COW_14");
			pSample_IFPM2_COW_15 = GetPhantomSample("SND_IFPM2_COW_15");
			pSample_IFPM2_COW_16 = GetPhantomSample("SND_IFPM2_COW_16");
			pSample_IFPM2_COW_17 = GetPhantomSample("SND_IFPM2_COW_17");
			pSample_IFPM2_COW_18 = GetPhantomSample("SND_IFPM2_COW_18");
			pSample_IFPM2_COW_19 = GetPhantomSample("SND_IFPM2_COW_19");
			pSample_IFPM2_COW_2 = GetPhantomSample("SND_IFPM2_COW_2");
			pSample_IFPM2_COW_20 = GetPhantomSample("SND_IFPM2_COW_20");
			pSample_IFPM2_COW_3 = GetPhantomSample("SND_IFPM2_COW_3");
			pSample_IFPM2_COW_4 = GetPhantomSample("SND_IFPM2_COW_4");
			pSample_IFPM2_COW_5 = GetPhantomSample("SND_IFPM2_COW_5");
			pSample_IFPM2_COW_6 = GetPhantomSample("SND_IFPM2_COW_6");
			pSample_IFPM2_COW_7 = GetPhantomSample("SND_IFPM2_COW_7");
			pSample_IFPM2_COW_8 = GetPhantomSample("SND_IFPM2_COW_8");
			pSample_IFPM2_COW_9 = GetPhantomSample("SND_IFPM2_COW_9");
			pSample_INVADERS_BONUS_MUSIC_BANGUP = GetPhantomSample("SND_INVADERS_BONUS_MUSIC_BANGUP");
			pSample_INVADERS_BONUS_MUSIC3_030111 = GetPhantomSample("SND_INVADERS_BONUS_MUSIC3_030111");
			pSample_INVADERS_BONUS_TRIGGER_BANGUP = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_BANGUP");
			pSample_INVADERS_BONUS_TRIGGER_BANGUP_END = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_BANGUP_END");
			pSample_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P");
			pSample_INVADERS_BONUS_TRIGGER_MUSIC_1_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_1_030111");
			pSample_INVADERS_BONUS_TRIGGER_MUSIC_2_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_2_030111");
			pSample_INVADERS_BONUS_TRIGGER_MUSIC_3_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_3_030111");
			pSample_INVADERS_BONUS_TRIGGER_MUSIC_4_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_4_030111");
			pSample_INVADERS_BONUS_TRIGGER_MUSIC_5_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_5_030111");
			pSample_INVADERS_BONUS_TRIGGER_MUSIC_6_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_6_030111");
			pSample_INVADERS_RETRIGGER = GetPhantomSample("SND_INVADERS_RETRIGGER");
			pSample_IPM_3RD_TRIGGER_HIT = GetPhantomSample("SND_IPM_3RD_TRIGGER_HIT");
			pSample_IPM_3RD_TRIGGER_RAMPUP = GetPhantomSample("SND_IPM_3RD_TRIGGER_RAMPUP");
			pSample_IPM_4TH_TRIGGER_HIT = GetPhantomSample("SND_IPM_4TH_TRIGGER_HIT");
			pSample_IPM_4TH_TRIGGER_SIREN = GetPhantomSample("SND_IPM_4TH_TRIGGER_SIREN");
			pSample_LASER10 = GetPhantomSample("SND_LASER10");
			pSample_LASER7 = GetPhantomSample("SND_LASER7");
			pSample_LASER8 = GetPhantomSample("SND_LASER8");
			pSample_LASER9 = GetPhantomSample("SND_LASER9");
			pSample_reeldrop1_new = GetPhantomSample("SND_reeldrop1_new");
			pSample_reeldrop10_new = GetPhantomSample("SND_reeldrop10_new");
			pSample_reeldrop11_new = GetPhantomSample("SND_reeldrop11_new");
			pSample_reeldrop12_new = GetPhantomSample("SND_reeldrop12_new");
			pSample_reeldrop13_new = GetPhantomSample("SND_reeldrop13_new");
			pSample_reeldrop14_new = GetPhantomSample("SND_reeldrop14_new");
			pSample_reeldrop2_new = GetPhantomSample("SND_reeldrop2_new");
			pSample_reeldrop3_new = GetPhantomSample("SND_reeldrop3_new");
			pSample_reeldrop4_new = GetPhantomSample("SND_reeldrop4_new");
			pSample_reeldrop5_new = GetPhantomSample("SND_reeldrop5_new");
			pSample_reeldrop6_new = GetPhantomSample("SND_reeldrop6_new");
			pSample_reeldrop7_new = GetPhantomSample("SND_reeldrop7_new");
			pSample_reeldrop8_new = GetPhantomSample("SND_reeldrop8_new");
			pSample_reeldrop9_new = GetPhantomSample("SND_reeldrop9_new");

			// The grouping arrays are filled only after the individual samples above have been
			// fetched. Filling them earlier would store the placeholder samples, not the loaded
			// ones.
			pSample_ReelDrops[0] = pSample_reeldrop1_new;
			pSample_ReelDrops[1] = pSample_reeldrop2_new;
			pSample_ReelDrops[2] = pSample_reeldrop3_new;
			pSample_ReelDrops[3] = pSample_reeldrop4_new;
			pSample_ReelDrops[4] = pSample_reeldrop5_new;
			pSample_ReelDrops[5] = pSample_reeldrop6_new;
			pSample_ReelDrops[6] = pSample_reeldrop7_new;
			pSample_ReelDrops[7] = pSample_reeldrop8_new;
			pSample_ReelDrops[8] = pSample_reeldrop9_new;
			pSample_ReelDrops[9] = pSample_reeldrop10_new;
			pSample_ReelDrops[10] = pSample_reeldrop11_new;
			pSample_ReelDrops[11] = pSample_reeldrop12_new;
			pSample_ReelDrops[12] = pSample_reeldrop13_new;
			pSample_ReelDrops[13] = pSample_reeldrop14_new;

			// Slot n holds COW_(n+1); for example, slot 9 is COW_10.
			pSample_Cows[0] = pSample_IFPM2_COW_1;
			pSample_Cows[1] = pSample_IFPM2_COW_2;
			pSample_Cows[2] = pSample_IFPM2_COW_3;
			pSample_Cows[3] = pSample_IFPM2_COW_4;
			pSample_Cows[4] = pSample_IFPM2_COW_5;
			pSample_Cows[5] = pSample_IFPM2_COW_6;
			pSample_Cows[6] = pSample_IFPM2_COW_7;
			pSample_Cows[7] = pSample_IFPM2_COW_8;
			pSample_Cows[8] = pSample_IFPM2_COW_9;
			pSample_Cows[9] = pSample_IFPM2_COW_10;
			pSample_Cows[10] = pSample_IFPM2_COW_11;
			pSample_Cows[11] = pSample_IFPM2_COW_12;
			pSample_Cows[12] = pSample_IFPM2_COW_13;
			pSample_Cows[13] = pSample_IFPM2_COW_14;
			pSample_Cows[14] = pSample_IFPM2_COW_15;
			pSample_Cows[15] = pSample_IFPM2_COW_16;
			pSample_Cows[16] = pSample_IFPM2_COW_17;
			pSample_Cows[17] = pSample_IFPM2_COW_18;
			pSample_Cows[18] = pSample_IFPM2_COW_19;
			pSample_Cows[19] = pSample_IFPM2_COW_20;

			// Slot n holds GREEN_FLASH_(n+1).
			pSample_GreenFlash[0] = pSample_GREEN_FLASH_1;
			pSample_GreenFlash[1] = pSample_GREEN_FLASH_2;
			pSample_GreenFlash[2] = pSample_GREEN_FLASH_3;
			pSample_GreenFlash[3] = pSample_GREEN_FLASH_4;
			
			//PARTICLE SYSTEMS
			pParticle_RainingCows = GetNewParticleSystem("PlanetMoolahParticles");
			
			//FONTS
			pFont_FSPlayed =GetPhantomFont("Fonts1","FSPlayedFont_");
 			pFont_FreeSpinsFont = GetPhantomFont("Fonts1","FreeSpinsFont_");
 			pFont_MessageBarFont = GetPhantomFont("Fonts1","MessageBarFont_");
 			pFont_ProgressionMeterFont = GetPhantomFont("Fonts1","ProgressionMeterFont_");
 			pFont_TallyFont = GetPhantomFont("Fonts1","TallyFont_");
 			pFont_TallyWinLargeFont = GetPhantomFont("Fonts1","TallyWinLargeFont_");
 			pFont_WinMeterFont = GetPhantomFont("Fonts1","WinMeterFont_");
 			pFont_BigWinMeterFont = GetPhantomFont("Fonts1","BigWin_");
			
			//JSON ASSETS
			mathLoader_Invaders = GetMathLoader("InvadersMathData",false,false);
			coordLoader_Invaders = GetCoordLoader("InvadersFromPlanetMoolahScreenCoords");
		
        }
    }
}
