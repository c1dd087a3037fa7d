/*
 * Registers and then resolves the shared assets of the Alice slot game: textures, frame tile maps,
 * animations, AE compositions, fonts, audio samples and a coordinate loader. InitAssetConfigs
 * builds one AssetConfig for the AliceCommon.unity3d bundle. It lists the files to load and
 * appends the config to the inherited assetConfigs list. InitializeAssets then looks each item up
 * by string key and stores it in a public field for game code to read, so every key passed to a
 * Get call must match a name registered in the first method. Within InitializeAssets, frame-name
 * lists are built before the tile maps that use them, and tile maps before the animations that
 * wrap them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Alice {
	/// <summary>
	/// Contains tilemaps, samples and other assets shared by the Alice game.
	/// </summary>
	public class AliceCommonAssetMap : AssetMap {
		/// <summary>
		/// Pick a Card Texture
		/// </summary>
		public PhantomTexture pTexture_PickACard;
		
		/// <summary>
		/// Pick a teacup Texture
		/// </summary>
		public PhantomTexture pTexture_PickATeacup;
		
		/// <summary>
		/// Reel overlay.
		/// </summary>
		public PhantomTexture pTexture_ReelOverlay;

		/// <summary>
		/// Texture - Super big win
		/// </summary>
		public PhantomTexture pTexture_SuperBigWin;
		
		/// <summary>
		/// Texture - Hatter Bonus Intro Idle Table
		/// </summary>
		public PhantomTexture pTexture_HatterBonusIntroTable;
		
		/// <summary>
		/// Texture - Hatter Bonus Intro Arm Out
		/// </summary>
		public PhantomTexture pTexture_HatterArmOut;
		
		/// <summary>
		/// Texture - Free spins awarded
		/// </summary>
		public PhantomTexture pTexture_FreeSpinsAwarded;

		/// <summary>
		/// Texture - Five of a kind
		/// </summary>
		public PhantomTexture pTexture_FiveOfAKind;

		/// <summary>
		/// Texture - Bigwin
		/// </summary>
		public PhantomTexture pTexture_BigWin;
		/// <summary>
		/// Like every asset field in this class, this stays null until InitializeAssets assigns it.
		/// The grey cake, white rabbit and diamond images are single named images fetched with
		/// GetPhantomTextureFromJSON, not frames pulled from a tile map.
		/// </summary>
		public PhantomTexture pTexture_CakeGrey;
		public PhantomTexture pTexture_KeepPicking;
		/// <summary>
		/// Loaded from the image named CardWalk_31. It shares the CardWalk_ prefix but carries a
		/// number above the 30 count given to the CardWalk frame list, so it is fetched on its own
		/// rather than through pTileMap_CardWalk.
		/// </summary>
		public PhantomTexture pTexture_CardHighlight;
		/// <summary>
		/// Its key is WildCrown, with the words in the other order from the field name, so search
		/// for that string when tracing where it comes from.
		/// </summary>
		public PhantomTexture pTexture_CrownWild;
		public PhantomTexture pTexture_WhiteRabbitGrey;
		public PhantomTexture pTexture_DiamondGrey;
		/// <summary>
		/// Seven slots, all set in InitializeAssets but in scattered order. Cake1 through Cake7
		/// land at indexes 0 to 6, so the slot is the cake number minus one: Cake5 goes to index 4
		/// and Cake7 to index 6. Each source list has 14 frame names. The array exists from
		/// construction, but its elements are null until InitializeAssets has run.
		/// </summary>
		public PhantomTileMap[] pTileMaps_Cake = new PhantomTileMap[7];
		public PhantomTileMap pTileMap_CardWalk;
		public PhantomTileMap pTileMap_CatIdleHairball;
		public PhantomTileMap pTileMap_CatTail;
		public PhantomTileMap pTileMap_CaterpillarIdle;
		/// <summary>
		/// Four slots following the same rule as the cake array: Cup1 at index 0 through Cup4 at
		/// index 3. Each is built from six frame names, and Cup1 and Cup4 are assigned before Cup2
		/// and Cup3.
		/// </summary>
		public PhantomTileMap[] pTileMaps_Cup = new PhantomTileMap[4];
		public PhantomTileMap pTileMap_HatterBonusDiamond;
		public PhantomTileMap pTileMap_HatterBonusIntro;
		public PhantomTileMap pTileMap_HatterIdle;
		/// <summary>
		/// Ordered by multiplier size, not by assignment order. 3x sits at index 0, 5x at 1 and 10x
		/// at 2, and each is built from seven frame names. Code that picks a multiplier by index
		/// must keep this order. For example, index 1 always yields the 5x animation.
		/// </summary>
		public PhantomTileMap[] pTileMaps_HatterMultiplier = new PhantomTileMap[3];
		public PhantomTileMap pTileMap_AliceBonus;
		public PhantomTileMap pTileMap_AliceIdleEnter;
		public PhantomTileMap pTileMap_CaterpillarExit;
		public PhantomTileMap pTileMap_CaterpillarIntro;
		public PhantomTileMap pTileMap_CaterpillarSmokes;
		/// <summary>
		/// Unlike its neighbours, this map's frames are named by multiplier labels. Those labels
		/// come from the hand-filled stringArray_CaterpillarMultiplier, not from a prefix and a
		/// count.
		/// </summary>
		public PhantomTileMap pTileMap_CaterpillarMultiplier;
		public PhantomTileMap pTileMap_QueenIdle;
		public PhantomTileMap pTileMap_AliceIdleTurnAndBlink;
		public PhantomTileMap pTileMap_BonusSymbolHit;
		public PhantomTileMap pTileMap_CatLicking;
		public PhantomTileMap pTileMap_CaterpillarIdleWalk;
		public PhantomTileMap pTileMap_CheshireWild;
		public PhantomTileMap pTileMap_QueenEnters;
		public PhantomTileMap pTileMap_CatShrug;
		public PhantomTileMap pTileMap_CupDisappearFX;
		public PhantomTileMap pTileMap_HatterBonusRabbit;
		public PhantomTileMap pTileMap_AliceExit;
		public PhantomTileMap pTileMap_AliceWildHit;
		public PhantomTileMap pTileMap_CardRevealStart;
		public PhantomTileMap pTileMap_HatterClapping;
		public PhantomTileMap pTileMap_HatterCoversFace;
		public PhantomTileMap pTileMap_HatterBlinks;
		/// <summary>
		/// These three animations are created in InitializeAssets from tile maps in this class.
		/// They are only valid once those tile maps have been resolved, which is why they are built
		/// after the tile-map block.
		/// </summary>
		public AnimatingTileMap pAnim_BonusSymbolHit;
		public AnimatingTileMap pAnim_QueenIdle;
		public AnimatingTileMap pAnim_CaterpillarWalks;
		/// <summary>
		/// Both compositions are registered as WrappedAssetData sized by the inherited viewWidth
		/// and viewHeight. They are then fetched by the same names, MobileAliceCurtainTransitionIn
		/// and MobileAliceCurtainTally.
		/// </summary>
		public AnimatingAEComposition pAEComp_CurtainTransitionIn;
		public AnimatingAEComposition pAEComp_CurtainTally;
		/// <summary>
		/// All seven fonts come from the single AliceFonts JSON entry and are told apart by a name
		/// prefix such as CardFont_ or PurpleFont_. Renaming that entry breaks every font lookup at
		/// once.
		/// </summary>
		public PhantomFont pFont_CardFont;
		public PhantomFont pFont_CardFontGrey;
		public PhantomFont pFont_HatterPickFont;
		public PhantomFont pFont_HatterPickFontGrey;
		public PhantomFont pFont_MessageFont;
		public PhantomFont pFont_OrangeFont;
		public PhantomFont pFont_PurpleFont;
		public PhantomSample pSample_AliceBangup;
		/// <summary>
		/// Index n-1 holds level n: Lv1NEW at 0 through Lv3NEW at 2. The stinger array below uses
		/// the same index, so level 2 pairs pSamples_AliceBangupLvNEW[1] with
		/// pSamples_AliceBangupLvNEW_Stinger[1]. All three slots of both arrays are filled.
		/// </summary>
		public PhantomSample[] pSamples_AliceBangupLvNEW = new PhantomSample[3];
		public PhantomSample[] pSamples_AliceBangupLvNEW_Stinger = new PhantomSample[3];
		/// <summary>
		/// The two continuous reel-spin clips sit at indexes 0 and 1, and the three feature-music
		/// parts on the next line at 0 to 2. In each case the index is the file's trailing number
		/// minus one.
		/// </summary>
		public PhantomSample[] pSamples_AliceContinuousReelSpin = new PhantomSample[2];
		public PhantomSample[] pSamples_AliceFeatureMusicPart = new PhantomSample[3];
		public PhantomSample pSample_AliceMEGABigWinOnline;
		public PhantomSample pSample_AliceReturnToBaseGameStinger;
		/// <summary>
		/// The keys are word-numbered rather than digit-numbered: First at 0, Second at 1, Third at
		/// 2. They are assigned at three separate points in InitializeAssets because the lookups
		/// follow the key order there.
		/// </summary>
		public PhantomSample[] pSamples_AliceReveal = new PhantomSample[3];
		/// <summary>
		/// The left and right potion arrays share one layout, with Level1 at index 0 through Level3
		/// at index 2. A level value used for one side selects the matching clip on the other.
		/// </summary>
		public PhantomSample[] pSamples_AliceSprinklesPotionLeftLevel = new PhantomSample[3];
		public PhantomSample[] pSamples_AliceSprinklesPotionRightLevel = new PhantomSample[3];
		public PhantomSample pSample_AliceSymbol;
		/// <summary>
		/// Level1 to Level3 wild clips map to indexes 0 to 2, the same level-minus-one rule as the
		/// other level arrays.
		/// </summary>
		public PhantomSample[] pSamples_AliceWildLevel = new PhantomSample[3];
		public PhantomSample pSample_AllReelsSpinDown;
		public PhantomSample pSample_BigWin;
		public PhantomSample pSample_BigWinWindChimeLoop;
		public PhantomSample pSample_BonusTrigger1;
		public PhantomSample pSample_BonusTrigger2;
		public PhantomSample pSample_BonusTrigger3;
		public PhantomSample pSample_BonusTriggered;
		public PhantomSample pSample_Card_ScratchingFX;
		public PhantomSample pSample_CaterpillarDisappearsStinger;
		public PhantomSample pSample_CaterpillarDrumRoll;
		public PhantomSample pSample_CaterpillarHookahBubbles;
		public PhantomSample pSample_CaterpillarInhaleExhale;
		public PhantomSample pSample_CaterpillarMultiplier;
		public PhantomSample pSample_CaterpillarMusic;
		public PhantomSample pSample_CheshireCatMusic;
		public PhantomSample pSample_CheshireCatMusicEnd;
		public PhantomSample pSample_CheshireCatMusic_INTRO;
		public PhantomSample pSample_CheshireCatMusic_LOOP;
		public PhantomSample pSample_CheshireCatTailWild;
		public PhantomSample pSample_CurtainComesDown;
		public PhantomSample pSample_CurtainGoesUp;
		public PhantomSample pSample_en_US_A_Bravo;
		public PhantomSample pSample_en_US_A_ExcellentChoice;
		public PhantomSample pSample_en_US_A_GulpFX2;
		public PhantomSample pSample_en_US_A_Oh_1;
		public PhantomSample pSample_en_US_A_Oh_2;
		public PhantomSample pSample_en_US_A_Oh_3;
		public PhantomSample pSample_en_US_A_Spectacular;
		public PhantomSample pSample_en_US_A_WelcomeToWonderlandGoodLuck;
		public PhantomSample pSample_en_US_A_WellDone;
		/// <summary>
		/// The four card voice arrays are sized to their file counts: Ahem has 3, Here 4, NoMe 5
		/// and Oh 2. Each slot index is the file's number minus one, so NoMe5 sits at index 4.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Card_Ahem_MM = new PhantomSample[3];
		public PhantomSample[] pSamples_en_US_Card_Here_MM = new PhantomSample[4];
		public PhantomSample[] pSamples_en_US_Card_NoMe_MM = new PhantomSample[5];
		public PhantomSample[] pSamples_en_US_Card_Oh = new PhantomSample[2];
		/// <summary>
		/// Nine praise lines fill indexes 0 to 8 in alphabetical key order, from AbsolutelySplendid
		/// at 0 to WellDone at 8. The other MH lines, such as FindBiscuits and PickAgain, are not
		/// in this array and have their own fields.
		/// </summary>
		public PhantomSample[] pSamples_en_US_MH_Praise = new PhantomSample[9];
		public PhantomSample pSample_en_US_MH_FindBiscuits;
		public PhantomSample pSample_en_US_MH_GoOnPickATeaCup;
		public PhantomSample pSample_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit;
		public PhantomSample pSample_en_US_MH_PickAgain;
		public PhantomSample pSample_en_US_MH_PickATeacup;
		public PhantomSample pSample_en_US_Q_NoNoNo_MM;
		public PhantomSample pSample_en_US_Q_PickACardAndOffWItsHead_MM;
		/// <summary>
		/// Eleven praise lines fill indexes 0 to 10 in alphabetical key order, from Brilliant at 0
		/// to YouMakeMeProud at 10. Picking any index from 0 to 10 yields an assigned clip.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Q_Praise = new PhantomSample[11];
		/// <summary>
		/// HushNow takes index 0, and the Shhh1, Shhh2 and Shhh4 clips take indexes 1 to 3. The
		/// index therefore does not follow the number in the key: Shhh4 is at index 3.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Q_Shhh = new PhantomSample[4];
		/// <summary>
		/// Slots follow neither alphabetical nor registration order: Hearts at 0, Spades at 1,
		/// Clubs at 2, Diamonds at 3. Code that selects a wild suit by index must use this exact
		/// mapping.
		/// </summary>
		public PhantomSample[] pSamples_en_US_Q_AreNowWild = new PhantomSample[4];
		/// <summary>
		/// Filled from the Alice5OAKLv1 to Lv3 keys, at indexes 0 to 2. Note that the keys use 5OAK
		/// rather than the FiveOfAKind wording of the field.
		/// </summary>
		public PhantomSample[] pSamples_FiveOfAKind = new PhantomSample[3];
		public PhantomSample pSample_MadHatterAppears;
		public PhantomSample pSample_MadHatterClaps;
		public PhantomSample pSample_MadHatterKeySparkle;
		public PhantomSample pSample_MadHatterMarchHarePooper;
		public PhantomSample pSample_MadHatterMarchHarePooperOld;
		public PhantomSample pSample_MadHatterMultiplierReveal;
		public PhantomSample pSample_MadHatterMusic;
		public PhantomSample pSample_MadHatterPooperTag;
		public PhantomSample pSample_MadHatterTouchItem;
		public PhantomSample pSample_NUBUTTON;
		public PhantomSample pSample_QueenChompChewSwallow;
		public PhantomSample pSample_QueenOfHeartsEnding;
		public PhantomSample pSample_QueenOfHeartsMusic;
		public PhantomSample pSample_QueenOfHeartsMusic_INTRO;
		public PhantomSample pSample_QueenOfHeartsMusic_LOOP;
		public PhantomSample pSample_QueenOfHeartsTag;
		public PhantomSample pSample_QueenOfHeartsWalkOutWand;
		public PhantomSample pSample_QueenSoldierArmRaiseFlag;
		public PhantomSample pSample_QueenSoldierArmSwish;
		public PhantomSample pSample_QueenTroopsMarchIn;
		public PhantomSample pSample_QueenTroopsMarchInSHORT;
		public PhantomSample pSample_QueenZapsMultiplier;
		public PhantomSample pSample_ReelOneGlowFX;
		public PhantomSample pSample_ReelSpin1;
		public PhantomSample pSample_ReelSpin2;
		public PhantomSample pSample_ReelSpin3;
		public PhantomSample pSample_ReelSpin4;
		public PhantomSample pSample_ReelSpin5;
		public PhantomSample pSample_ReelSpin6;
		public PhantomSample pSample_REEL_STOP_01;
		public PhantomSample pSample_RetriggerSwell;
		public PhantomSample pSample_SpinDownLong;
		public PhantomSample pSample_SpinDownShort;
		public PhantomSample pSample_SuperBigWin;
		public PhantomSample pSample_SuperBigWinCrowdLoop;
		public PhantomSample pSample_TeapotBell;
		public PhantomSample pSample_TeapotPickingMusic;
		public PhantomSample pSample_WildReelSparkle;
		/// <summary>
		/// Loaded from SND_AliceBangupLv2NEW_LOOP. That key differs from the field name and is the
		/// last audio entry registered in InitAssetConfigs.
		/// </summary>
		public PhantomSample pSample_FreeSpinBangup;
		/// <summary>
		/// Built from the AliceCommonCoords text asset registered with AssetType.Text.
		/// </summary>
		public CoordLoader cl_AliceCommon;
		/// <summary>
		/// These private frame-name lists are set and read only inside InitializeAssets, where each
		/// feeds one GetPhantomTileMap call. Their declaration order does not match the order in
		/// which they are built or used.
		/// </summary>
		private string[] stringArray_Cake2;
		private string[] stringArray_Cake4;
		private string[] stringArray_Cake7;
		private string[] stringArray_CardWalk;
		private string[] stringArray_CatIdleHairball;
		private string[] stringArray_CatTail;
		private string[] stringArray_CaterpillarIdle;
		private string[] stringArray_Cup1;
		private string[] stringArray_Cup4;
		private string[] stringArray_HatterBonusDiamond;
		private string[] stringArray_HatterBonusIntro;
		private string[] stringArray_HatterIdle;
		private string[] stringArray_HatterMultiplier10x;
		private string[] stringArray_HatterMultiplier5x;
		private string[] stringArray_AliceBonus;
		private string[] stringArray_AliceIdleEnter;
		private string[] stringArray_CaterpillarExit;
		private string[] stringArray_CaterpillarIntro;
		private string[] stringArray_CaterpillarSmokes;
		private string[] stringArray_HatterMultiplier3x;
		private string[] stringArray_QueenIdle;
		private string[] stringArray_AliceIdleTurnAndBlink;
		private string[] stringArray_BonusSymbolHit;
		private string[] stringArray_Cake5;
		private string[] stringArray_CatLicking;
		private string[] stringArray_CaterpillarIdleWalk;
		private string[] stringArray_CheshireWild;
		private string[] stringArray_QueenEnters;
		private string[] stringArray_Cup2;
		private string[] stringArray_CatShrug;
		private string[] stringArray_Cup3;
		private string[] stringArray_CupDisappearFX;
		private string[] stringArray_HatterBonusRabbit;
		private string[] stringArray_AliceExit;
		private string[] stringArray_Cake1;
		private string[] stringArray_AliceWildHit;
		private string[] stringArray_CardRevealStart;
		private string[] stringArray_HatterClapping;
		private string[] stringArray_HatterCoversFace;
		private string[] stringArray_HatterBlinks;
		private string[] stringArray_Cake3;
		private string[] stringArray_Cake6;
		/// <summary>
		/// Holds ten multiplier labels rather than prefix-numbered frame names, so it is filled by
		/// hand instead of through the helper.
		/// </summary>
		private string[] stringArray_CaterpillarMultiplier;

		/// <summary>
		/// Only forwards the atlas to the base. All asset registration and lookup happens in the
		/// two overrides below, so fields stay unset right after construction.
		/// </summary>
		public AliceCommonAssetMap(Atlas atlas) : base( atlas ) { }

		/// <summary>
		/// Describes what to load without fetching anything. The keys registered here are the
		/// contract InitializeAssets relies on, so adding a field means registering its file here
		/// and looking it up there under the same string.
		/// </summary>
		protected override void InitAssetConfigs() {
			// Base setup runs first. This override then appends one more config, so it adds to,
			// rather than replaces, whatever the base sets up.
			base.InitAssetConfigs();

			// create asset
			AssetConfig asset = new AssetConfig( "AliceCommon.unity3d" );
			// The helper is given a base name and a count: 27 for AliceCommonAssets, and 1 for
			// AliceCommonNonAlpha on the next line. The texture and tile-map lookups in
			// InitializeAssets rely on the images these entries provide.
			AssetMapHelper.AddJsonFilesToAssetConfig( asset, "AliceCommonAssets", 27 );
			AssetMapHelper.AddJsonFilesToAssetConfig( asset, "AliceCommonNonAlpha", 1 );

			// GetPhantomFont later passes this same AliceFonts name, so the two strings must stay
			// identical.
			asset.AddFileToLoad( new JsonAssetData( "AliceFonts" ) );
			// The two compositions are registered with their type and the view size.
			// GetAeComposition fetches them by these exact names.
			asset.AddFileToLoad( new WrappedAssetData( "MobileAliceCurtainTransitionIn", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
			asset.AddFileToLoad( new WrappedAssetData( "MobileAliceCurtainTally", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
			// For each audio entry, the first argument is the key later passed to
			// GetPhantomSample, and the second is the same text without the SND_ prefix. A key
			// changed here must also change in InitializeAssets.
			asset.AddFileToLoad(new AssetData( "SND_AliceBangup", "AliceBangup", AssetType.Audio ) );
			// Level entries interleave with their stingers: level 1 clip, level 1 stinger, then
			// level 2, then level 3. In the lookup they fill two parallel three-slot arrays.
			asset.AddFileToLoad(new AssetData( "SND_AliceBangupLv1NEW", "AliceBangupLv1NEW", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceBangupLv1NEW_Stinger", "AliceBangupLv1NEW_Stinger", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceBangupLv2NEW", "AliceBangupLv2NEW", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceBangupLv2NEW_Stinger", "AliceBangupLv2NEW_Stinger", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceBangupLv3NEW", "AliceBangupLv3NEW", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceBangupLv3NEW_Stinger", "AliceBangupLv3NEW_Stinger", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceContinuousReelSpin1", "AliceContinuousReelSpin1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceContinuousReelSpin2", "AliceContinuousReelSpin2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceFeatureMusicPart1", "AliceFeatureMusicPart1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceFeatureMusicPart2", "AliceFeatureMusicPart2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceFeatureMusicPart3", "AliceFeatureMusicPart3", AssetType.Audio ) );
			// First, Second and Third reveal clips appear apart in this alphabetical run and are
			// gathered into one three-slot array during lookup.
			asset.AddFileToLoad(new AssetData( "SND_AliceFirstReveal", "AliceFirstReveal", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceMEGABigWinOnline", "AliceMEGABigWinOnline", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceReturnToBaseGameStinger", "AliceReturnToBaseGameStinger", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceSecondReveal", "AliceSecondReveal", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceSprinklesPotionLeftLevel1", "AliceSprinklesPotionLeftLevel1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceSprinklesPotionLeftLevel2", "AliceSprinklesPotionLeftLevel2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceSprinklesPotionLeftLevel3", "AliceSprinklesPotionLeftLevel3", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceSprinklesPotionRightLevel1", "AliceSprinklesPotionRightLevel1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceSprinklesPotionRightLevel2", "AliceSprinklesPotionRightLevel2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceSprinklesPotionRightLevel3", "AliceSprinklesPotionRightLevel3", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceSymbol", "AliceSymbol", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceThirdReveal", "AliceThirdReveal", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceWildLevel1", "AliceWildLevel1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceWildLevel2", "AliceWildLevel2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AliceWildLevel3", "AliceWildLevel3", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_AllReelsSpinDown", "AllReelsSpinDown", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_BigWin", "BigWin", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_BigWinWindChimeLoop", "BigWinWindChimeLoop", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_BonusTrigger1", "BonusTrigger1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_BonusTrigger2", "BonusTrigger2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_BonusTrigger3", "BonusTrigger3", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_BonusTriggered", "BonusTriggered", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_Card_ScratchingFX", "Card_ScratchingFX", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CaterpillarDisappearsStinger", "CaterpillarDisappearsStinger", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CaterpillarDrumRoll", "CaterpillarDrumRoll", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CaterpillarHookahBubbles", "CaterpillarHookahBubbles", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CaterpillarInhaleExhale", "CaterpillarInhaleExhale", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CaterpillarMultiplier", "CaterpillarMultiplier", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CaterpillarMusic", "CaterpillarMusic", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CheshireCatMusic", "CheshireCatMusic", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CheshireCatMusicEnd", "CheshireCatMusicEnd", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CheshireCatMusic_INTRO", "CheshireCatMusic_INTRO", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CheshireCatMusic_LOOP", "CheshireCatMusic_LOOP", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CheshireCatTailWild", "CheshireCatTailWild", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CurtainComesDown", "CurtainComesDown", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_CurtainGoesUp", "CurtainGoesUp", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_Bravo", "en_US_A_Bravo", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_ExcellentChoice", "en_US_A_ExcellentChoice", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_GulpFX2", "en_US_A_GulpFX2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_Oh_1", "en_US_A_Oh_1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_Oh_2", "en_US_A_Oh_2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_Oh_3", "en_US_A_Oh_3", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_Spectacular", "en_US_A_Spectacular", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_WelcomeToWonderlandGoodLuck", "en_US_A_WelcomeToWonderlandGoodLuck", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_A_WellDone", "en_US_A_WellDone", AssetType.Audio ) );
			// The numbered card voice files, Ahem1 to 3, Here1 to 4, NoMe1 to 5 and Oh1 to 2, each
			// become one slot of the matching array, at the number minus one.
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Ahem1_MM", "en_US_Card_Ahem1_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Ahem2_MM", "en_US_Card_Ahem2_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Ahem3_MM", "en_US_Card_Ahem3_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Here1_MM", "en_US_Card_Here1_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Here2_MM", "en_US_Card_Here2_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Here3_MM", "en_US_Card_Here3_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Here4_MM", "en_US_Card_Here4_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_NoMe1_MM", "en_US_Card_NoMe1_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_NoMe2_MM", "en_US_Card_NoMe2_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_NoMe3_MM", "en_US_Card_NoMe3_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_NoMe4_MM", "en_US_Card_NoMe4_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_NoMe5_MM", "en_US_Card_NoMe5_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Oh1", "en_US_Card_Oh1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Card_Oh2", "en_US_Card_Oh2", AssetType.Audio ) );
			// Mad Hatter praise lines and prompts are mixed in alphabetical order here. The lookup
			// separates them, putting praise into pSamples_en_US_MH_Praise and each prompt into
			// its own field.
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_AbsolutelySplendid", "en_US_MH_AbsolutelySplendid", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_Bravo", "en_US_MH_Bravo", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_ExcellentChoice", "en_US_MH_ExcellentChoice", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_Fantabulous", "en_US_MH_Fantabulous", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_Fantastic", "en_US_MH_Fantastic", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_FindBiscuits", "en_US_MH_FindBiscuits", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_GoOnPickATeaCup", "en_US_MH_GoOnPickATeaCup", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_HowExciting", "en_US_MH_HowExciting", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit", "en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_PickAgain", "en_US_MH_PickAgain", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_PickATeacup", "en_US_MH_PickATeacup", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_PositivelySpectacular", "en_US_MH_PositivelySpectacular", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_Spectacular", "en_US_MH_Spectacular", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_MH_WellDone", "en_US_MH_WellDone", AssetType.Audio ) );
			// Queen praise, suit-wild and hush lines are mixed alphabetically. The lookup routes
			// each one into the praise, AreNowWild or Shhh array, or into a single field.
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Brilliant_MM", "en_US_Q_Brilliant_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_ClubsAreNowWild_MM", "en_US_Q_ClubsAreNowWild_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_DiamondsAreNowWild_MM", "en_US_Q_DiamondsAreNowWild_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Excellent_MM", "en_US_Q_Excellent_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Exquisite_MM", "en_US_Q_Exquisite_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_HeartsAreNowWild_MM", "en_US_Q_HeartsAreNowWild_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_HowDelicious_MM", "en_US_Q_HowDelicious_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_HushNow_MM", "en_US_Q_HushNow_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_IAmHappyToRewardYourEfforts_MM", "en_US_Q_IAmHappyToRewardYourEfforts_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_IncomparableEffort_MM", "en_US_Q_IncomparableEffort_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Marvelous_MM", "en_US_Q_Marvelous_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_MySincerestPraiseForYourEfforts_MM", "en_US_Q_MySincerestPraiseForYourEfforts_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_NoNoNo_MM", "en_US_Q_NoNoNo_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_PickACardAndOffWItsHead_MM", "en_US_Q_PickACardAndOffWItsHead_MM", AssetType.Audio ) );
			// The registered hush keys are Shhh1, Shhh2 and Shhh4. Together with HushNow they make
			// up the four entries that fill the four-slot Shhh array.
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Shhh1_MM", "en_US_Q_Shhh1_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Shhh2_MM", "en_US_Q_Shhh2_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Shhh4_MM", "en_US_Q_Shhh4_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_SpadesAreNowWild_MM", "en_US_Q_SpadesAreNowWild_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Superb_MM", "en_US_Q_Superb_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_Wonderful_MM", "en_US_Q_Wonderful_MM", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_en_US_Q_YouMakeMeProud_MM", "en_US_Q_YouMakeMeProud_MM", AssetType.Audio ) );
			// The three level clips feed pSamples_FiveOfAKind at indexes 0 to 2.
			asset.AddFileToLoad(new AssetData( "SND_Alice5OAKLv1", "Alice5OAKLv1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_Alice5OAKLv2", "Alice5OAKLv2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_Alice5OAKLv3", "Alice5OAKLv3", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterAppears", "MadHatterAppears", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterClaps", "MadHatterClaps", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterKeySparkle", "MadHatterKeySparkle", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterMarchHarePooper", "MadHatterMarchHarePooper", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterMarchHarePooperOld", "MadHatterMarchHarePooperOld", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterMultiplierReveal", "MadHatterMultiplierReveal", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterMusic", "MadHatterMusic", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterPooperTag", "MadHatterPooperTag", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_MadHatterTouchItem", "MadHatterTouchItem", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_NUBUTTON", "NUBUTTON", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenChompChewSwallow", "QueenChompChewSwallow", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenOfHeartsEnding", "QueenOfHeartsEnding", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenOfHeartsMusic", "QueenOfHeartsMusic", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenOfHeartsMusic_INTRO", "QueenOfHeartsMusic_INTRO", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenOfHeartsMusic_LOOP", "QueenOfHeartsMusic_LOOP", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenOfHeartsTag", "QueenOfHeartsTag", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenOfHeartsWalkOutWand", "QueenOfHeartsWalkOutWand", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenSoldierArmRaiseFlag", "QueenSoldierArmRaiseFlag", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenSoldierArmSwish", "QueenSoldierArmSwish", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenTroopsMarchIn", "QueenTroopsMarchIn", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenTroopsMarchInSHORT", "QueenTroopsMarchInSHORT", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_QueenZapsMultiplier", "QueenZapsMultiplier", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_ReelOneGlowFX", "ReelOneGlowFX", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_ReelSpin1", "ReelSpin1", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_ReelSpin2", "ReelSpin2", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_ReelSpin3", "ReelSpin3", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_ReelSpin4", "ReelSpin4", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_ReelSpin5", "ReelSpin5", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_ReelSpin6", "ReelSpin6", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_REEL_STOP_01", "REEL_STOP_01", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_RetriggerSwell", "RetriggerSwell", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_SpinDownLong", "SpinDownLong", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_SpinDownShort", "SpinDownShort", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_SuperBigWin", "SuperBigWin", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_SuperBigWinCrowdLoop", "SuperBigWinCrowdLoop", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_TeapotBell", "TeapotBell", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_TeapotPickingMusic", "TeapotPickingMusic", AssetType.Audio ) );
			asset.AddFileToLoad(new AssetData( "SND_WildReelSparkle", "WildReelSparkle", AssetType.Audio ) );
			// This loop clip is registered last and is read into pSample_FreeSpinBangup rather
			// than into the bangup level arrays.
			asset.AddFileToLoad(new AssetData( "SND_AliceBangupLv2NEW_LOOP", "AliceBangupLv2NEW_LOOP", AssetType.Audio ) );
 
			// create coordinates asset
			asset.AddFileToLoad(new AssetData( "AliceCommonCoords", AssetType.Text ) );
			// The config is only a local until this point. Adding it to the inherited list is what
			// hands the whole file list over, and without this step none of the entries above
			// would be registered.
			assetConfigs.Add( asset );
		}

		/// <summary>
		/// Fills every public asset field by looking up items under the keys registered in
		/// InitAssetConfigs. The steps are ordered by dependency: frame-name lists, then textures
		/// and tile maps, then the animations that read those tile maps, then fonts, samples and
		/// the coordinate loader.
		/// </summary>
		protected override void InitializeAssets() {
			// Base initialization runs before any lookup in this method.
			base.InitializeAssets();

			// assign tile map string arrays
			stringArray_Cake2 = AssetMapHelper.CreateStringArrayForAsset("Cake2_", 14);
			stringArray_Cake4 = AssetMapHelper.CreateStringArrayForAsset("Cake4_", 14);
			stringArray_Cake7 = AssetMapHelper.CreateStringArrayForAsset("Cake7_", 14);
			stringArray_CardWalk = AssetMapHelper.CreateStringArrayForAsset("CardWalk_", 30);
			stringArray_CatIdleHairball = AssetMapHelper.CreateStringArrayForAsset("CatIdleHairball_", 50);
			stringArray_CatTail = AssetMapHelper.CreateStringArrayForAsset("CatTail_", 7);
			stringArray_CaterpillarIdle = AssetMapHelper.CreateStringArrayForAsset("CaterpillarIdle_", 70);
			stringArray_Cup1 = AssetMapHelper.CreateStringArrayForAsset("Cup1_", 6);
			stringArray_Cup4 = AssetMapHelper.CreateStringArrayForAsset("Cup4_", 6);
			stringArray_HatterBonusDiamond = AssetMapHelper.CreateStringArrayForAsset("HatterBonusDiamond_", 9);
			stringArray_HatterBonusIntro = AssetMapHelper.CreateStringArrayForAsset("HatterBonusIntro_", 15);
			stringArray_HatterIdle = AssetMapHelper.CreateStringArrayForAsset("HatterIdle_", 75);
			stringArray_HatterMultiplier10x = AssetMapHelper.CreateStringArrayForAsset("HatterMultiplier10x_", 7);
			stringArray_HatterMultiplier5x = AssetMapHelper.CreateStringArrayForAsset("HatterMultiplier5x_", 7);
			stringArray_AliceBonus = AssetMapHelper.CreateStringArrayForAsset("AliceBonus_", 72);
			stringArray_AliceIdleEnter = AssetMapHelper.CreateStringArrayForAsset("AliceIdleEnter_", 13);
			stringArray_CaterpillarExit = AssetMapHelper.CreateStringArrayForAsset("CaterpillarExit_", 11);
			stringArray_CaterpillarIntro = AssetMapHelper.CreateStringArrayForAsset("CaterpillarIntro_", 33);
			stringArray_CaterpillarSmokes = AssetMapHelper.CreateStringArrayForAsset("CaterpillarSmokes_", 28);
			stringArray_HatterMultiplier3x = AssetMapHelper.CreateStringArrayForAsset("HatterMultiplier3x_", 7);
			stringArray_QueenIdle = AssetMapHelper.CreateStringArrayForAsset("QueenIdle_", 46);
			// The prefix is AliceTurnAndBlink_, without the Idle in the field name. The string
			// must match the frame names in the loaded data, not the field.
			stringArray_AliceIdleTurnAndBlink = AssetMapHelper.CreateStringArrayForAsset("AliceTurnAndBlink_", 13);
			stringArray_BonusSymbolHit = AssetMapHelper.CreateStringArrayForAsset("BonusSymbolHit_", 17);
			stringArray_Cake5 = AssetMapHelper.CreateStringArrayForAsset("Cake5_", 14);
			stringArray_CatLicking = AssetMapHelper.CreateStringArrayForAsset("CatLicking_", 43);
			stringArray_CaterpillarIdleWalk = AssetMapHelper.CreateStringArrayForAsset("CaterpillarIdleWalk_", 4);
			stringArray_CheshireWild = AssetMapHelper.CreateStringArrayForAsset("CheshireWild_", 24);
			stringArray_QueenEnters = AssetMapHelper.CreateStringArrayForAsset("QueenEnters_", 20);
			stringArray_Cup2 = AssetMapHelper.CreateStringArrayForAsset("Cup2_", 6);
			stringArray_CatShrug = AssetMapHelper.CreateStringArrayForAsset("CatShrug_", 41);
			stringArray_Cup3 = AssetMapHelper.CreateStringArrayForAsset("Cup3_", 6);
			stringArray_CupDisappearFX = AssetMapHelper.CreateStringArrayForAsset("CupDisappearFX_", 8);
			stringArray_HatterBonusRabbit = AssetMapHelper.CreateStringArrayForAsset("HatterBonusRabbit_", 14);
			stringArray_AliceExit = AssetMapHelper.CreateStringArrayForAsset("AliceExit_", 9);
			stringArray_Cake1 = AssetMapHelper.CreateStringArrayForAsset("Cake1_", 14);
			stringArray_AliceWildHit = AssetMapHelper.CreateStringArrayForAsset("AliceWildHit_", 21);
			stringArray_HatterClapping = AssetMapHelper.CreateStringArrayForAsset("HatterClapping_", 7);
			stringArray_HatterCoversFace = AssetMapHelper.CreateStringArrayForAsset("HatterCoversFace_", 7);
			stringArray_HatterBlinks = AssetMapHelper.CreateStringArrayForAsset("HatterBlinks_", 3);
			stringArray_Cake3 = AssetMapHelper.CreateStringArrayForAsset("Cake3_", 14);
			stringArray_Cake6 = AssetMapHelper.CreateStringArrayForAsset("Cake6_", 14);
			// The prefix is CardRevelStart_, which is spelled differently from the field and from
			// CardRevealStart. Lookups depend on the exact text here.
			stringArray_CardRevealStart = AssetMapHelper.CreateStringArrayForAsset("CardRevelStart_", 9);
			
			// These labels are not a prefix plus a running number, so the list is written by hand.
			// Indexes 0 to 7 hold 2x to 9x in steps of one. Index 8 holds 10x and index 9 jumps to
			// 15x, so index i is i+2 only up to index 8.
			stringArray_CaterpillarMultiplier = new string[10];
			stringArray_CaterpillarMultiplier[0] = "2x";
			stringArray_CaterpillarMultiplier[1] = "3x";
			stringArray_CaterpillarMultiplier[2] = "4x";
			stringArray_CaterpillarMultiplier[3] = "5x";
			stringArray_CaterpillarMultiplier[4] = "6x";
			stringArray_CaterpillarMultiplier[5] = "7x";
			stringArray_CaterpillarMultiplier[6] = "8x";
			stringArray_CaterpillarMultiplier[7] = "9x";
			stringArray_CaterpillarMultiplier[8] = "10x";
			stringArray_CaterpillarMultiplier[9] = "15x";
			
			// assign textures
			pTexture_PickACard = GetPhantomTextureFromJSON("PickACard");
			pTexture_PickATeacup = GetPhantomTextureFromJSON("PickATeacup");
			pTexture_ReelOverlay = GetPhantomTextureFromJSON("ReelOverlay");
			pTexture_SuperBigWin = GetPhantomTextureFromJSON("SuperBigWin");
			pTexture_HatterBonusIntroTable = GetPhantomTextureFromJSON("HatterBonusIntroTable");
			pTexture_HatterArmOut = GetPhantomTextureFromJSON("HatterArmOut");
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
			pTexture_FiveOfAKind = GetPhantomTextureFromJSON("FiveOfAKind");
			pTexture_BigWin = GetPhantomTextureFromJSON("BigWin");
			pTexture_CakeGrey = GetPhantomTextureFromJSON("CakeGrey");
			pTexture_KeepPicking = GetPhantomTextureFromJSON("KeepPicking");
			
			// The card highlight reuses the CardWalk_ prefix with the number 31, above the 30-name
			// CardWalk list built earlier.
			pTexture_CardHighlight = GetPhantomTextureFromJSON("CardWalk_31");
			
			pTexture_CrownWild = GetPhantomTextureFromJSON("WildCrown");
			// The grey rabbit and grey diamond use HatterBonusRabbit_15 and HatterBonusDiamond_10.
			// Each number is one above the count, 14 or 9, given to that prefix's frame list.
			pTexture_WhiteRabbitGrey = GetPhantomTextureFromJSON("HatterBonusRabbit_15");
			pTexture_DiamondGrey = GetPhantomTextureFromJSON("HatterBonusDiamond_10");

			// assign phantom tile maps
			pTileMaps_Cake[0x1] = GetPhantomTileMap(stringArray_Cake2);
			pTileMaps_Cake[0x3] = GetPhantomTileMap(stringArray_Cake4);
			pTileMaps_Cake[0x6] = GetPhantomTileMap(stringArray_Cake7);
			pTileMap_CardWalk = GetPhantomTileMap(stringArray_CardWalk);
			pTileMap_CatIdleHairball = GetPhantomTileMap(stringArray_CatIdleHairball);
			pTileMap_CatTail = GetPhantomTileMap(stringArray_CatTail);
			pTileMap_CaterpillarIdle = GetPhantomTileMap(stringArray_CaterpillarIdle);
			// Cup1 and Cup4 take slots 0 and 3 here. Cup2 and Cup3 fill slots 1 and 2 later in the
			// block.
			pTileMaps_Cup[0x0] = GetPhantomTileMap(stringArray_Cup1);
			pTileMaps_Cup[0x3] = GetPhantomTileMap(stringArray_Cup4);
			pTileMap_HatterBonusDiamond = GetPhantomTileMap(stringArray_HatterBonusDiamond);
			pTileMap_HatterBonusIntro = GetPhantomTileMap(stringArray_HatterBonusIntro);
			pTileMap_HatterIdle = GetPhantomTileMap(stringArray_HatterIdle);
			// 10x goes to slot 2 and 5x to slot 1 now. The 3x map fills slot 0 a few lines later,
			// so the array is ordered by multiplier even though the assignments are not.
			pTileMaps_HatterMultiplier[0x2] = GetPhantomTileMap(stringArray_HatterMultiplier10x);
			pTileMaps_HatterMultiplier[0x1] = GetPhantomTileMap(stringArray_HatterMultiplier5x);
			pTileMap_AliceBonus = GetPhantomTileMap(stringArray_AliceBonus);
			pTileMap_AliceIdleEnter = GetPhantomTileMap(stringArray_AliceIdleEnter);
			pTileMap_CaterpillarExit = GetPhantomTileMap(stringArray_CaterpillarExit);
			pTileMap_CaterpillarIntro = GetPhantomTileMap(stringArray_CaterpillarIntro);  
			pTileMap_CaterpillarSmokes = GetPhantomTileMap(stringArray_CaterpillarSmokes);
			// Built from the hand-written label list, so its frames are the ten multiplier labels
			// from 2x to 15x.
			pTileMap_CaterpillarMultiplier = GetPhantomTileMap(stringArray_CaterpillarMultiplier);
			pTileMaps_HatterMultiplier[0x0] = GetPhantomTileMap(stringArray_HatterMultiplier3x);
			pTileMap_QueenIdle = GetPhantomTileMap(stringArray_QueenIdle);
			pTileMap_AliceIdleTurnAndBlink = GetPhantomTileMap(stringArray_AliceIdleTurnAndBlink);
			pTileMap_BonusSymbolHit = GetPhantomTileMap(stringArray_BonusSymbolHit);
			pTileMaps_Cake[0x4] = GetPhantomTileMap(stringArray_Cake5);
			pTileMap_CatLicking = GetPhantomTileMap(stringArray_CatLicking);
			pTileMap_CaterpillarIdleWalk = GetPhantomTileMap(stringArray_CaterpillarIdleWalk);
			pTileMap_CheshireWild = GetPhantomTileMap(stringArray_CheshireWild);
			pTileMap_QueenEnters = GetPhantomTileMap(stringArray_QueenEnters);
			pTileMaps_Cup[0x1] = GetPhantomTileMap(stringArray_Cup2);
			pTileMap_CatShrug = GetPhantomTileMap(stringArray_CatShrug);
			pTileMaps_Cup[0x2] = GetPhantomTileMap(stringArray_Cup3);
			pTileMap_CupDisappearFX = GetPhantomTileMap(stringArray_CupDisappearFX);
			pTileMap_HatterBonusRabbit = GetPhantomTileMap(stringArray_HatterBonusRabbit);
			pTileMap_AliceExit = GetPhantomTileMap(stringArray_AliceExit);
			pTileMaps_Cake[0x0] = GetPhantomTileMap(stringArray_Cake1);
			pTileMap_AliceWildHit = GetPhantomTileMap(stringArray_AliceWildHit);
			pTileMap_CardRevealStart = GetPhantomTileMap(stringArray_CardRevealStart);
			pTileMap_HatterClapping = GetPhantomTileMap(stringArray_HatterClapping);
			pTileMap_HatterCoversFace = GetPhantomTileMap(stringArray_HatterCoversFace);
			pTileMap_HatterBlinks = GetPhantomTileMap(stringArray_HatterBlinks);
			pTileMaps_Cake[0x2] = GetPhantomTileMap(stringArray_Cake3);
			pTileMaps_Cake[0x5] = GetPhantomTileMap(stringArray_Cake6);

			// assign animating tile maps
			pAnim_BonusSymbolHit = new AnimatingTileMap( pTileMap_BonusSymbolHit, pTileMap_BonusSymbolHit, 0,
				0, pTileMap_BonusSymbolHit.GetNumFrames() - 0x1, 16f );
			// Uses a fixed end value of 0x4 rather than the map's frame count. Unlike the
			// animation above, it does not follow changes to the 46-name QueenIdle list.
			pAnim_QueenIdle = new AnimatingTileMap( pTileMap_QueenIdle, pTileMap_QueenIdle, 0, 0, 0x4, 12f );
			// Uses the overload that takes one tile map. The end value 0x3 equals the 4 names in
			// the CaterpillarIdleWalk list minus one.
			pAnim_CaterpillarWalks = new AnimatingTileMap( pTileMap_CaterpillarIdleWalk, 0, 0x3, 12f );

			// assign animating AE compositions
			pAEComp_CurtainTransitionIn = GetAeComposition( "MobileAliceCurtainTransitionIn" );
			pAEComp_CurtainTally = GetAeComposition( "MobileAliceCurtainTally" );

			// assign fonts
			pFont_CardFont = GetPhantomFont("AliceFonts", "CardFont_");
			pFont_CardFontGrey = GetPhantomFont("AliceFonts", "CardFontGrey_");
			pFont_HatterPickFont = GetPhantomFont("AliceFonts", "HatterPickFont_");
			pFont_HatterPickFontGrey = GetPhantomFont("AliceFonts", "HatterPickFontGrey_");
			pFont_MessageFont = GetPhantomFont("AliceFonts", "MessageFont_");
			pFont_OrangeFont = GetPhantomFont("AliceFonts", "OrangeFont_");
			pFont_PurpleFont = GetPhantomFont("AliceFonts", "PurpleFont_");
			
			// assign samples
			pSample_AliceBangup = GetPhantomSample("SND_AliceBangup");
			// Level and stinger arrays are filled in step, one slot of each per level, both at
			// index level minus one.
			pSamples_AliceBangupLvNEW[0x0] = GetPhantomSample("SND_AliceBangupLv1NEW");
			pSamples_AliceBangupLvNEW_Stinger[0x0] = GetPhantomSample("SND_AliceBangupLv1NEW_Stinger");
			pSamples_AliceBangupLvNEW[0x1] = GetPhantomSample("SND_AliceBangupLv2NEW");
			pSamples_AliceBangupLvNEW_Stinger[0x1] = GetPhantomSample("SND_AliceBangupLv2NEW_Stinger");
			pSamples_AliceBangupLvNEW[0x2] = GetPhantomSample("SND_AliceBangupLv3NEW");
			pSamples_AliceBangupLvNEW_Stinger[0x2] = GetPhantomSample("SND_AliceBangupLv3NEW_Stinger");
			pSamples_AliceContinuousReelSpin[0x0] = GetPhantomSample("SND_AliceContinuousReelSpin1");
			pSamples_AliceContinuousReelSpin[0x1] = GetPhantomSample("SND_AliceContinuousReelSpin2");
			pSamples_AliceFeatureMusicPart[0x0] = GetPhantomSample("SND_AliceFeatureMusicPart1");
			pSamples_AliceFeatureMusicPart[0x1] = GetPhantomSample("SND_AliceFeatureMusicPart2");
			pSamples_AliceFeatureMusicPart[0x2] = GetPhantomSample("SND_AliceFeatureMusicPart3");
			// The first reveal takes slot 0. Slots 1 and 2 are filled when the Second and Third
			// keys come up in the alphabetical run.
			pSamples_AliceReveal[0x0] = GetPhantomSample("SND_AliceFirstReveal");
			pSample_AliceMEGABigWinOnline = GetPhantomSample("SND_AliceMEGABigWinOnline");
			pSample_AliceReturnToBaseGameStinger = GetPhantomSample("SND_AliceReturnToBaseGameStinger");
			pSamples_AliceReveal[0x1] = GetPhantomSample("SND_AliceSecondReveal");
			pSamples_AliceSprinklesPotionLeftLevel[0x0] = GetPhantomSample("SND_AliceSprinklesPotionLeftLevel1");
			pSamples_AliceSprinklesPotionLeftLevel[0x1] = GetPhantomSample("SND_AliceSprinklesPotionLeftLevel2");
			pSamples_AliceSprinklesPotionLeftLevel[0x2] = GetPhantomSample("SND_AliceSprinklesPotionLeftLevel3");
			pSamples_AliceSprinklesPotionRightLevel[0x0] = GetPhantomSample("SND_AliceSprinklesPotionRightLevel1");
			pSamples_AliceSprinklesPotionRightLevel[0x1] = GetPhantomSample("SND_AliceSprinklesPotionRightLevel2");
			pSamples_AliceSprinklesPotionRightLevel[0x2] = GetPhantomSample("SND_AliceSprinklesPotionRightLevel3");
			pSample_AliceSymbol = GetPhantomSample("SND_AliceSymbol");
			pSamples_AliceReveal[0x2] = GetPhantomSample("SND_AliceThirdReveal");
			pSamples_AliceWildLevel[0x0] = GetPhantomSample("SND_AliceWildLevel1");
			pSamples_AliceWildLevel[0x1] = GetPhantomSample("SND_AliceWildLevel2");
			pSamples_AliceWildLevel[0x2] = GetPhantomSample("SND_AliceWildLevel3");
			pSample_AllReelsSpinDown = GetPhantomSample("SND_AllReelsSpinDown");
			pSample_BigWin = GetPhantomSample("SND_BigWin");
			pSample_BigWinWindChimeLoop = GetPhantomSample("SND_BigWinWindChimeLoop");
			pSample_BonusTrigger1 = GetPhantomSample("SND_BonusTrigger1");
			pSample_BonusTrigger2 = GetPhantomSample("SND_BonusTrigger2");
			pSample_BonusTrigger3 = GetPhantomSample("SND_BonusTrigger3");
			pSample_BonusTriggered = GetPhantomSample("SND_BonusTriggered");
			pSample_Card_ScratchingFX = GetPhantomSample("SND_Card_ScratchingFX");
			pSample_CaterpillarDisappearsStinger = GetPhantomSample("SND_CaterpillarDisappearsStinger");
			pSample_CaterpillarDrumRoll = GetPhantomSample("SND_CaterpillarDrumRoll");
			pSample_CaterpillarHookahBubbles = GetPhantomSample("SND_CaterpillarHookahBubbles");
			pSample_CaterpillarInhaleExhale = GetPhantomSample("SND_CaterpillarInhaleExhale");
			pSample_CaterpillarMultiplier = GetPhantomSample("SND_CaterpillarMultiplier");
			pSample_CaterpillarMusic = GetPhantomSample("SND_CaterpillarMusic");
			pSample_CheshireCatMusic = GetPhantomSample("SND_CheshireCatMusic");
			pSample_CheshireCatMusicEnd = GetPhantomSample("SND_CheshireCatMusicEnd");
			pSample_CheshireCatMusic_INTRO = GetPhantomSample("SND_CheshireCatMusic_INTRO");
			pSample_CheshireCatMusic_LOOP = GetPhantomSample("SND_CheshireCatMusic_LOOP");
			pSample_CheshireCatTailWild = GetPhantomSample("SND_CheshireCatTailWild");
			pSample_CurtainComesDown = GetPhantomSample("SND_CurtainComesDown");
			pSample_CurtainGoesUp = GetPhantomSample("SND_CurtainGoesUp");
			pSample_en_US_A_Bravo = GetPhantomSample("SND_en_US_A_Bravo");
			pSample_en_US_A_ExcellentChoice = GetPhantomSample("SND_en_US_A_ExcellentChoice");
			pSample_en_US_A_GulpFX2 = GetPhantomSample("SND_en_US_A_GulpFX2");
			pSample_en_US_A_Oh_1 = GetPhantomSample("SND_en_US_A_Oh_1");
			pSample_en_US_A_Oh_2 = GetPhantomSample("SND_en_US_A_Oh_2");
			pSample_en_US_A_Oh_3 = GetPhantomSample("SND_en_US_A_Oh_3");
			pSample_en_US_A_Spectacular = GetPhantomSample("SND_en_US_A_Spectacular");
			pSample_en_US_A_WelcomeToWonderlandGoodLuck = GetPhantomSample("SND_en_US_A_WelcomeToWonderlandGoodLuck");
			pSample_en_US_A_WellDone = GetPhantomSample("SND_en_US_A_WellDone");
			// Card voice slots are filled at the file number minus one, matching the array sizes
			// of 3, 4, 5 and 2.
			pSamples_en_US_Card_Ahem_MM[0x0] = GetPhantomSample("SND_en_US_Card_Ahem1_MM");
			pSamples_en_US_Card_Ahem_MM[0x1] = GetPhantomSample("SND_en_US_Card_Ahem2_MM");
			pSamples_en_US_Card_Ahem_MM[0x2] = GetPhantomSample("SND_en_US_Card_Ahem3_MM");
			pSamples_en_US_Card_Here_MM[0x0] = GetPhantomSample("SND_en_US_Card_Here1_MM");
			pSamples_en_US_Card_Here_MM[0x1] = GetPhantomSample("SND_en_US_Card_Here2_MM");
			pSamples_en_US_Card_Here_MM[0x2] = GetPhantomSample("SND_en_US_Card_Here3_MM");
			pSamples_en_US_Card_Here_MM[0x3] = GetPhantomSample("SND_en_US_Card_Here4_MM");
			pSamples_en_US_Card_NoMe_MM[0x0] = GetPhantomSample("SND_en_US_Card_NoMe1_MM");
			pSamples_en_US_Card_NoMe_MM[0x1] = GetPhantomSample("SND_en_US_Card_NoMe2_MM");
			pSamples_en_US_Card_NoMe_MM[0x2] = GetPhantomSample("SND_en_US_Card_NoMe3_MM");
			pSamples_en_US_Card_NoMe_MM[0x3] = GetPhantomSample("SND_en_US_Card_NoMe4_MM");
			pSamples_en_US_Card_NoMe_MM[0x4] = GetPhantomSample("SND_en_US_Card_NoMe5_MM");
			pSamples_en_US_Card_Oh[0x0] = GetPhantomSample("SND_en_US_Card_Oh1");
			pSamples_en_US_Card_Oh[0x1] = GetPhantomSample("SND_en_US_Card_Oh2");
			// The nine praise slots are interleaved with the Mad Hatter prompt fields. Slot 5,
			// HowExciting, is filled between the prompts.
			pSamples_en_US_MH_Praise[0x0] = GetPhantomSample("SND_en_US_MH_AbsolutelySplendid");
			pSamples_en_US_MH_Praise[0x1] = GetPhantomSample("SND_en_US_MH_Bravo");
			pSamples_en_US_MH_Praise[0x2] = GetPhantomSample("SND_en_US_MH_ExcellentChoice");
			pSamples_en_US_MH_Praise[0x3] = GetPhantomSample("SND_en_US_MH_Fantabulous");
			pSamples_en_US_MH_Praise[0x4] = GetPhantomSample("SND_en_US_MH_Fantastic");
			pSample_en_US_MH_FindBiscuits = GetPhantomSample("SND_en_US_MH_FindBiscuits");
			pSample_en_US_MH_GoOnPickATeaCup = GetPhantomSample("SND_en_US_MH_GoOnPickATeaCup");
			pSamples_en_US_MH_Praise[0x5] = GetPhantomSample("SND_en_US_MH_HowExciting");
			pSample_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit = GetPhantomSample("SND_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit");
			pSample_en_US_MH_PickAgain = GetPhantomSample("SND_en_US_MH_PickAgain");
			pSample_en_US_MH_PickATeacup = GetPhantomSample("SND_en_US_MH_PickATeacup");
			pSamples_en_US_MH_Praise[0x6] = GetPhantomSample("SND_en_US_MH_PositivelySpectacular");
			pSamples_en_US_MH_Praise[0x7] = GetPhantomSample("SND_en_US_MH_Spectacular");
			pSamples_en_US_MH_Praise[0x8] = GetPhantomSample("SND_en_US_MH_WellDone");
			// Queen lines fill three arrays in alphabetical key order. Praise takes 0 to 10, and
			// the suit and hush clips go to the fixed slots given in their field comments.
			pSamples_en_US_Q_Praise[0x0] = GetPhantomSample("SND_en_US_Q_Brilliant_MM");
			// Clubs takes AreNowWild slot 2 and Diamonds slot 3. Hearts and Spades fill slots 0
			// and 1 later.
			pSamples_en_US_Q_AreNowWild[0x2] = GetPhantomSample("SND_en_US_Q_ClubsAreNowWild_MM");
			pSamples_en_US_Q_AreNowWild[0x3] = GetPhantomSample("SND_en_US_Q_DiamondsAreNowWild_MM");
			pSamples_en_US_Q_Praise[0x1] = GetPhantomSample("SND_en_US_Q_Excellent_MM");
			pSamples_en_US_Q_Praise[0x2] = GetPhantomSample("SND_en_US_Q_Exquisite_MM");
			pSamples_en_US_Q_AreNowWild[0x0] = GetPhantomSample("SND_en_US_Q_HeartsAreNowWild_MM");
			pSamples_en_US_Q_Praise[0x3] = GetPhantomSample("SND_en_US_Q_HowDelicious_MM");
			// HushNow fills Shhh slot 0 ahead of the numbered hush clips.
			pSamples_en_US_Q_Shhh[0x0] = GetPhantomSample("SND_en_US_Q_HushNow_MM");
			pSamples_en_US_Q_Praise[0x4] = GetPhantomSample("SND_en_US_Q_IAmHappyToRewardYourEfforts_MM");
			pSamples_en_US_Q_Praise[0x5] = GetPhantomSample("SND_en_US_Q_IncomparableEffort_MM");
			pSamples_en_US_Q_Praise[0x6] = GetPhantomSample("SND_en_US_Q_Marvelous_MM");
			pSamples_en_US_Q_Praise[0x7] = GetPhantomSample("SND_en_US_Q_MySincerestPraiseForYourEfforts_MM");
			pSample_en_US_Q_NoNoNo_MM = GetPhantomSample("SND_en_US_Q_NoNoNo_MM");
			pSample_en_US_Q_PickACardAndOffWItsHead_MM = GetPhantomSample("SND_en_US_Q_PickACardAndOffWItsHead_MM");
			pSamples_en_US_Q_Shhh[0x1] = GetPhantomSample("SND_en_US_Q_Shhh1_MM");
			pSamples_en_US_Q_Shhh[0x2] = GetPhantomSample("SND_en_US_Q_Shhh2_MM");
			// The Shhh4 key fills slot 3, the last of the four hush slots.
			pSamples_en_US_Q_Shhh[0x3] = GetPhantomSample("SND_en_US_Q_Shhh4_MM");
			pSamples_en_US_Q_AreNowWild[0x1] = GetPhantomSample("SND_en_US_Q_SpadesAreNowWild_MM");
			pSamples_en_US_Q_Praise[0x8] = GetPhantomSample("SND_en_US_Q_Superb_MM");
			pSamples_en_US_Q_Praise[0x9] = GetPhantomSample("SND_en_US_Q_Wonderful_MM");
			pSamples_en_US_Q_Praise[0xa] = GetPhantomSample("SND_en_US_Q_YouMakeMeProud_MM");
			// The three five-of-a-kind level clips fill slots 0 to 2.
			pSamples_FiveOfAKind[0x0] = GetPhantomSample("SND_Alice5OAKLv1");
			pSamples_FiveOfAKind[0x1] = GetPhantomSample("SND_Alice5OAKLv2");
			pSamples_FiveOfAKind[0x2] = GetPhantomSample("SND_Alice5OAKLv3");
			pSample_MadHatterAppears = GetPhantomSample("SND_MadHatterAppears");
			pSample_MadHatterClaps = GetPhantomSample("SND_MadHatterClaps");
			pSample_MadHatterKeySparkle = GetPhantomSample("SND_MadHatterKeySparkle");
			pSample_MadHatterMarchHarePooper = GetPhantomSample("SND_MadHatterMarchHarePooper");
			pSample_MadHatterMarchHarePooperOld = GetPhantomSample("SND_MadHatterMarchHarePooperOld");
			pSample_MadHatterMultiplierReveal = GetPhantomSample("SND_MadHatterMultiplierReveal");
			pSample_MadHatterMusic = GetPhantomSample("SND_MadHatterMusic");
			pSample_MadHatterPooperTag = GetPhantomSample("SND_MadHatterPooperTag");
			pSample_MadHatterTouchItem = GetPhantomSample("SND_MadHatterTouchItem");
			pSample_NUBUTTON = GetPhantomSample("SND_NUBUTTON");
			pSample_QueenChompChewSwallow = GetPhantomSample("SND_QueenChompChewSwallow");
			pSample_QueenOfHeartsEnding = GetPhantomSample("SND_QueenOfHeartsEnding");
			pSample_QueenOfHeartsMusic = GetPhantomSample("SND_QueenOfHeartsMusic");
			pSample_QueenOfHeartsMusic_INTRO = GetPhantomSample("SND_QueenOfHeartsMusic_INTRO");
			pSample_QueenOfHeartsMusic_LOOP = GetPhantomSample("SND_QueenOfHeartsMusic_LOOP");
			pSample_QueenOfHeartsTag = GetPhantomSample("SND_QueenOfHeartsTag");
			pSample_QueenOfHeartsWalkOutWand = GetPhantomSample("SND_QueenOfHeartsWalkOutWand");
			pSample_QueenSoldierArmRaiseFlag = GetPhantomSample("SND_QueenSoldierArmRaiseFlag");
			pSample_QueenSoldierArmSwish = GetPhantomSample("SND_QueenSoldierArmSwish");
			pSample_QueenTroopsMarchIn = GetPhantomSample("SND_QueenTroopsMarchIn");
			pSample_QueenTroopsMarchInSHORT = GetPhantomSample("SND_QueenTroopsMarchInSHORT");
			pSample_QueenZapsMultiplier = GetPhantomSample("SND_QueenZapsMultiplier");
			pSample_ReelOneGlowFX = GetPhantomSample("SND_ReelOneGlowFX");
			pSample_ReelSpin1 = GetPhantomSample("SND_ReelSpin1");
			pSample_ReelSpin2 = GetPhantomSample("SND_ReelSpin2");
			pSample_ReelSpin3 = GetPhantomSample("SND_ReelSpin3");
			pSample_ReelSpin4 = GetPhantomSample("SND_ReelSpin4");
			pSample_ReelSpin5 = GetPhantomSample("SND_ReelSpin5");
			pSample_ReelSpin6 = GetPhantomSample("SND_ReelSpin6");
			pSample_REEL_STOP_01 = GetPhantomSample("SND_REEL_STOP_01");
			pSample_RetriggerSwell = GetPhantomSample("SND_RetriggerSwell");
			pSample_SpinDownLong = GetPhantomSample("SND_SpinDownLong");
			pSample_SpinDownShort = GetPhantomSample("SND_SpinDownShort");
			pSample_SuperBigWin = GetPhantomSample("SND_SuperBigWin");
			pSample_SuperBigWinCrowdLoop = GetPhantomSample("SND_SuperBigWinCrowdLoop");
			pSample_TeapotBell = GetPhantomSample("SND_TeapotBell");
			pSample_TeapotPickingMusic = GetPhantomSample("SND_TeapotPickingMusic");
			pSample_WildReelSparkle = GetPhantomSample("SND_WildReelSparkle");
			// The field name differs from its key, SND_AliceBangupLv2NEW_LOOP, the last audio
			// entry registered.
			pSample_FreeSpinBangup = GetPhantomSample("SND_AliceBangupLv2NEW_LOOP");
			
			// assign coord loader
			cl_AliceCommon = GetCoordLoader("AliceCommonCoords");
		}
	}
}
