/*
 * Registers the files a slot game needs from one Unity asset bundle, then turns them into the
 * public texture, tile map, animation, sound, font, particle, math and screen-coordinate fields
 * that other code reads. InitAssetConfigs builds one AssetConfig that lists JSON atlas pages,
 * audio clips, two text files and a particle effect. InitializeAssets later fetches sounds, fonts,
 * text data and the particle system by those same keys, so a key renamed in one method must be
 * renamed in the other. The per-character collections use one index order: 0 Rick, 1 Corey, 2
 * Chumlee, 3 OldMan. Animated symbol wrappers are indexed by a symbol's position in the static
 * name arrays, so reordering those names changes which reel symbol each animation belongs to.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars
{
    /// <summary>
    /// Holds public fields and the two overrides below. Every field except pSamples_MainSelections
    /// stays null until InitializeAssets assigns it, so code that reads these fields must run after
    /// that method has finished. The base class receives the loader, and the overrides register and
    /// resolve the assets.
    /// </summary>
    public class PawnStarsAssetMap : AssetMap
    {
        // IMAGES
        public PhantomTexture pTexture_ReelPlate;
        /// <summary>
        /// Read from the FGReelPlate atlas entry. It is the FG counterpart of pTexture_ReelPlate,
        /// which reads BaseReelPlate.
        /// </summary>
        public PhantomTexture pTexture_FS_ReelPlate;
        public PhantomTexture pTexture_BaseDash;
        public PhantomTexture pTexture_FreeGameDash;
        /// <summary>
        /// Help pages one to eight map one to one onto the atlas entries Page1 to Page8, so adding
        /// a page means adding both a field and a matching entry name.
        /// </summary>
        public PhantomTexture pTexture_HelpPage1;
        public PhantomTexture pTexture_HelpPage2;
        public PhantomTexture pTexture_HelpPage3;
        public PhantomTexture pTexture_HelpPage4;
        public PhantomTexture pTexture_HelpPage5;
        public PhantomTexture pTexture_HelpPage6;
        public PhantomTexture pTexture_HelpPage7;
        public PhantomTexture pTexture_HelpPage8;
        public PhantomTexture pTexture_TopBG;
        public PhantomTexture pTexture_BottomBG;
        public PhantomTexture pTexture_RightBG;
        public PhantomTexture pTexture_LeftBG;
        /// <summary>
        /// Each of these six textures is read from the AuthButton atlas entry whose suffix matches
        /// the field name, for example pTexture_AuthButton_Failed from AuthButtonFailed.
        /// </summary>
        public PhantomTexture pTexture_AuthButton_Analyzing;
        public PhantomTexture pTexture_AuthButton_Appraising;
        public PhantomTexture pTexture_AuthButton_Authentic;
        public PhantomTexture pTexture_AuthButton_Inspecting;
        public PhantomTexture pTexture_AuthButton_Complete;
        public PhantomTexture pTexture_AuthButton_Failed;
        /// <summary>
        /// The suffixes cross over here: the Swap field reads InventorySwapFrameText_02 and the
        /// Sell field reads InventorySwapFrameText_01. Keep that pairing if the atlas entries are
        /// renumbered.
        /// </summary>
        public PhantomTexture pTexture_PickItemToSwap;
        public PhantomTexture pTexture_PickItemToSell;
        public PhantomTexture pTexture_PawnBackground;
        public PhantomTexture pTexture_PawnTally;
        /// <summary>
        /// These three read TagText_03, TagText_01 and TagText_02 in the order declared, so the
        /// numeric suffix does not follow field order. SelectAskingPrice is _01 and
        /// SelectCounterOffer is _02.
        /// </summary>
        public PhantomTexture pTexture_SelectAPriceTag;
        public PhantomTexture pTexture_SelectAskingPrice;
        public PhantomTexture pTexture_SelectCounterOffer;
        /// <summary>
        /// The selected-tag fields pair crosswise as well: Asking reads SelectedTagText_02, Counter
        /// reads SelectedTagText_01 and FinalOffer reads SelectedTagText_03.
        /// </summary>
        public PhantomTexture pTexture_SelectedTag_Asking;
        public PhantomTexture pTexture_SelectedTag_FinalOffer;
        public PhantomTexture pTexture_SelectedTag_Counter;
        /// <summary>
        /// Item art indexed from zero. Slot i is read from the atlas entry named Item_ followed by
        /// the two-digit number i + 1, so slot 0 reads Item_01 and slot 9 reads Item_10.
        /// InitializeAssets allocates it with 46 slots.
        /// </summary>
        public PhantomTexture[] pTextures_Items;
        public PhantomTexture pTexture_Disabled;
        public PhantomTexture pTexture_Selected;
        public PhantomTexture pTexture_Chumlee_Bonus;
        public PhantomTexture pTexture_Chumlee_Tally;
        public PhantomTexture pTexture_BigWin;
        public PhantomTexture pTexture_BaseReelFrame;
        public PhantomTexture pTexture_InventoryBG;
        public PhantomTexture pTexture_InventoryPickemBG;
        public PhantomTexture pTexture_InventoryButton;
        public PhantomTexture pTexture_PriceTag_Static;
        /// <summary>
        /// Animated TagFlip_ sequence built in InitializeAssets. Unlike the per-symbol wrappers, it
        /// passes the same name array for both of its tile map arguments.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_PriceTag_Flip_Reveal;
        /// <summary>
        /// Allocated with eight slots at the very start of InitializeAssets.
        /// </summary>
        public PhantomTexture[] pTexture_Infotexts;
        public PhantomTexture pTexture_Wheel;
        public PhantomTexture pTexture_TouchToSpin;
        public PhantomTexture pTexture_Bonus;
        /// <summary>
        /// A plain tile map of WheelTrigger_ names, not wrapped in an AnimatingTileMap.
        /// pTilemap_WheelArrow below is built the same way from two Arrow_ names.
        /// </summary>
        public PhantomTileMap pTilemap_WheelTrigger;
        /// <summary>
        /// Reads the same BaseReelPlate entry as pTexture_ReelPlate.
        /// </summary>
        public PhantomTexture pTexture_WheelBackground;
        public PhantomTileMap pTilemap_WheelArrow;
        public PhantomTexture pTexture_Television;
        public PhantomTexture pTexture_ItemDesc_Background;
        public PhantomTexture pTexture_FGAwardedBackground;
        public PhantomTexture pTexture_FGTallyBackground;
        public PhantomTexture pTexture_FGTransOut;
        public PhantomTexture pTexture_FGMultiplier;
        /// <summary>
        /// Two entries: index 0 reads the SilverBonus texture and index 1 reads GoldBonus. The
        /// fonts pFont_SilverBonus and pFont_GoldBonus carry the same two names.
        /// </summary>
        public PhantomTexture[] pTexture_TreasureBonus_BGs;
        /// <summary>
        /// Both entries are read from the PriceTag atlas entry, which pTexture_PriceTag_Static also
        /// reads.
        /// </summary>
        public PhantomTexture[] pTexture_ExpertButtons;

        // TILEMAPS
        public PhantomTileMap pTileMap_BaseReelFrames;
        /// <summary>
        /// Four frames, one per character, in the order RickSelected_01, CoreySelected_01,
        /// ChumleeSelected_01, OldManSelected_01. The FG field below uses the FG-prefixed names in
        /// the same order, so index k means the same character in both.
        /// </summary>
        public PhantomTileMap pTileMap_Pawnstars_Selected_Symbol;
        public PhantomTileMap pTileMap_Pawnstars_Selected_SymbolFG;
        /// <summary>
        /// Frame k of this tile map is the k-th name of main_Logo_String, from 0 (Wild_01) to 13
        /// (Wheel_01). That same k is the slot in pAnimTilemap_Main that animates the symbol.
        /// </summary>
        public PhantomTileMap pTileMap_MainStaticSymbols;
        /// <summary>
        /// Built from a one-name array holding ItemSymbol_01. pAnimTilemap_Main slot 15 uses it as
        /// its static map.
        /// </summary>
        public PhantomTileMap pTileMap_ItemReelSetSmbols;
        public PhantomTileMap pTileMap_FreeStaticSymbols;
        /// <summary>
        /// Built from the 46 names that the helper returns for the Item_ prefix. It is separate
        /// from pTextures_Items, which holds the same art as individual textures.
        /// </summary>
        public PhantomTileMap pTileMap_ItemImages;
        /// <summary>
        /// Each pick tile map holds two frames: index 0 is the character's On entry and index 1 its
        /// Off entry. The Rick one is built from the array named pickRow_PawnStar.
        /// </summary>
        public PhantomTileMap pTileMap_Pick_PawnStar_Rick;
        public PhantomTileMap pTileMap_Pick_PawnStar_Corey;
        public PhantomTileMap pTileMap_Pick_PawnStar_ChumLee;
        public PhantomTileMap pTileMap_Pick_PawnStar_OldMan;

        // ANIMATED TILEMAPS
        public AnimatingTileMap[] pAnimTilemap_Main;
        /// <summary>
        /// Sixteen slots that follow free_Logo_String order, built over the FG static symbol map
        /// the same way as pAnimTilemap_Main.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Free;
        public AnimatingTileMap[] pAnimTileMap_ItemSymbols;
        /// <summary>
        /// Four wrappers indexed by character, each built over the shared selected-symbol tile map
        /// with its own ...Selected_ sequence.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_PawnStars_Selected_Symbol;
        public AnimatingTileMap[] pAnimTileMap_PawnStars_Selected_SymbolFG;
        /// <summary>
        /// Each of the seven PawnStar arrays from here to the Outro one holds four clip wrappers
        /// indexed 0 Rick, 1 Corey, 2 Chumlee, 3 OldMan, built from the VideoClip name sequences.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_PawnStar_IntroAsking;
        public AnimatingTileMap[] pAnimTileMap_PawnStar_IntroFinalOffer;
        public AnimatingTileMap[] pAnimTileMap_PawnStar_Counter;
        public AnimatingTileMap[] pAnimTileMap_PawnStar_FinalCounter;
        public AnimatingTileMap[] pAnimTileMap_PawnStar_Valuable;
        public AnimatingTileMap[] pAnimTileMap_PawnStar_PlayerAcceptOffer;
        public AnimatingTileMap[] pAnimTileMap_PawnStar_Outro;
        /// <summary>
        /// Wraps the ten WinBox_ names. Its fifth constructor argument is 9, the last valid index
        /// of those names.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_WinBox;

        // PARTICLESYSTEMS
        public NewPhantomParticleSystem pParticleSystem_BigWin;

        // SAMPLES
        public PhantomSample pSample_ChumLeeMainSelection_01;
        /// <summary>
        /// Each selection clip is also stored at [character][0] of pSamples_MainSelections.
        /// </summary>
        public PhantomSample pSample_CoreyMainSelection_01;
        public PhantomSample pSample_OldManMainSelection_01;
        public PhantomSample pSample_RickMainSelection_01;
        /// <summary>
        /// Each speech category below has one field per character. The field values are also copied
        /// into the matching jagged table, such as pSample_Intro_FinalOffer, at the same character
        /// index.
        /// </summary>
        public PhantomSample pSample_RickIntro_FinalOffer_1;
        public PhantomSample pSample_CoreyIntro_FinalOffer_1;
        public PhantomSample pSample_ChumleeIntro_FinalOffer_1;
        public PhantomSample pSample_OldManIntro_FinalOffer_1;
        public PhantomSample pSample_RickIntro_Expert_1;
        public PhantomSample pSample_CoreyIntro_Expert_1;
        public PhantomSample pSample_ChumleeIntro_Expert_1;
        public PhantomSample pSample_OldManIntro_Expert_1;
        public PhantomSample pSample_RickIntro_Asking_1;
        public PhantomSample pSample_CoreyIntro_Asking_1;
        public PhantomSample pSample_ChumleeIntro_Asking_1;
        public PhantomSample pSample_OldManIntro_Asking_1;
        public PhantomSample pSample_Rick_Counter_1;
        public PhantomSample pSample_Corey_Counter_1;
        public PhantomSample pSample_Chumlee_Counter_1;
        public PhantomSample pSample_OldMan_Counter_1;
        public PhantomSample pSample_Rick_Final_Counter_1;
        public PhantomSample pSample_Corey_Final_Counter_1;
        public PhantomSample pSample_Chumlee_Final_Counter_1;
        public PhantomSample pSample_OldMan_Final_Counter_1;
        public PhantomSample pSample_Rick_Final_Offer_1;
        public PhantomSample pSample_Corey_Final_Offer_1;
        public PhantomSample pSample_Chumlee_Final_Offer_1;
        public PhantomSample pSample_OldMan_Final_Offer_1;
        public PhantomSample pSample_Rick_Player_Accept_Offer_1;
        public PhantomSample pSample_Corey_Player_Accept_Offer_1;
        public PhantomSample pSample_Chumlee_Player_Accept_Offer_1;
        public PhantomSample pSample_OldMan_Player_Accept_Offer_1;
        /// <summary>
        /// Loaded by the SND_...PSAcceptOffer1 keys. pSample_PawnStar_Accept_Offer is built from
        /// these fields.
        /// </summary>
        public PhantomSample pSample_Rick_PS_Accept_Offer_1;
        public PhantomSample pSample_Corey_PS_Accept_Offer_1;
        public PhantomSample pSample_Chumlee_PS_Accept_Offer_1;
        public PhantomSample pSample_OldMan_PS_Accept_Offer_1;
        public PhantomSample pSample_Rick_Real_1;
        public PhantomSample pSample_Corey_Real_1;
        public PhantomSample pSample_Chumlee_Real_1;
        public PhantomSample pSample_OldMan_Real_1;
        public PhantomSample pSample_Rick_Fake_1;
        public PhantomSample pSample_Corey_Fake_1;
        public PhantomSample pSample_Chumlee_Fake_1;
        public PhantomSample pSample_OldMan_Fake_1;
        public PhantomSample pSample_Rick_Valuable_1;
        public PhantomSample pSample_Corey_Valuable_1;
        public PhantomSample pSample_Chumlee_Valuable_1;
        public PhantomSample pSample_OldMan_Valuable_1;
        /// <summary>
        /// Loaded by the same SND_...PSAcceptOffer1 keys as the four PS_Accept_Offer fields above,
        /// so each pair is resolved from one registered clip.
        /// </summary>
        public PhantomSample pSample_Rick_PS_Accepts_1;
        public PhantomSample pSample_Corey_PS_Accepts_1;
        public PhantomSample pSample_Chumlee_PS_Accepts_1;
        public PhantomSample pSample_OldMan_PS_Accepts_1;

        /// <summary>
        /// The four WheelSpin_Music fields below are also gathered into pSample_WheelSpin_Music at
        /// indexes 0 to 3.
        /// </summary>
        public PhantomSample pSample_WheelTrigger;
        public PhantomSample pSample_WheelSpin_Effect;
        public PhantomSample pSample_WheelSpin_Music_1;
        public PhantomSample pSample_WheelSpin_Music_2;
        public PhantomSample pSample_WheelSpin_Music_3;
        public PhantomSample pSample_WheelSpin_Music_4;
        /// <summary>
        /// These four background tracks are copied into pSample_PS_BGMusic in character order.
        /// </summary>
        public PhantomSample pSample_Rick_BG_Music;
        public PhantomSample pSample_Corey_BG_Music;
        public PhantomSample pSample_Chumlee_BG_Music;
        public PhantomSample pSample_OldMan_BG_Music;
        /// <summary>
        /// Four entries: index 0 Rick, 1 Corey, 2 Chumlee, 3 OldMan. They hold the same references
        /// as the four BG_Music fields above, assigned after those fields are loaded.
        /// </summary>
        public PhantomSample[] pSample_PS_BGMusic;
        public PhantomSample pSample_Rackup_Sound;
        /// <summary>
        /// Four entries: slot i holds pSample_WheelSpin_Music_(i + 1).
        /// </summary>
        public PhantomSample[] pSample_WheelSpin_Music;
        /// <summary>
        /// The nine ReelSpin fields come from keys SND_rs1 to SND_rs9 and are copied into
        /// pSample_ReelSpin_Music.
        /// </summary>
        public PhantomSample pSample_ReelSpin_1;
        public PhantomSample pSample_ReelSpin_2;
        public PhantomSample pSample_ReelSpin_3;
        public PhantomSample pSample_ReelSpin_4;
        public PhantomSample pSample_ReelSpin_5;
        public PhantomSample pSample_ReelSpin_6;
        public PhantomSample pSample_ReelSpin_7;
        public PhantomSample pSample_ReelSpin_8;
        public PhantomSample pSample_ReelSpin_9;
        /// <summary>
        /// Nine entries: slot i holds the clip loaded from SND_rs(i + 1), so slot 0 is rs1 and slot
        /// 8 is rs9.
        /// </summary>
        public PhantomSample[] pSample_ReelSpin_Music;
        public PhantomSample pSample_ReelStop;
        /// <summary>
        /// The four credit clips below also fill pSample_Bangups, ordered by the duration in their
        /// key names.
        /// </summary>
        public PhantomSample pSample_SmallCredit_1Sec;
        public PhantomSample pSample_MediumCredit_2Sec;
        public PhantomSample pSample_LargeCredit_5Sec;
        public PhantomSample pSample_TopCredit_10Sec;
        public PhantomSample pSample_Snap;
        public PhantomSample pSample_FreeGame_BGMusic;
        public PhantomSample pSample_FreeGame_Transition;
        public PhantomSample pSample_FreeGames_Rollup;
        public PhantomSample pSample_SeePays;
        public PhantomSample pSample_Intro;
        public PhantomSample pSample_Auth_Flip;
        public PhantomSample pSample_Auth_Fail;
        public PhantomSample pSample_Auth_Pass;
        public PhantomSample pSample_FS_Tally;
        public PhantomSample pSample_FS_Display;
        /// <summary>
        /// Four entries ordered by the seconds in their key names: slot 0 is 1 second, slot 1 is 2,
        /// slot 2 is 5 and slot 3 is 10.
        /// </summary>
        public PhantomSample[] pSample_Bangups;
        /// <summary>
        /// A single entry, the snap clip.
        /// </summary>
        public PhantomSample[] pSample_Stinger;
        /// <summary>
        /// Each of these eleven jagged tables has four outer entries indexed by character. Each
        /// inner array holds one element, that character's single clip, so it is read as
        /// [character][0].
        /// </summary>
        public PhantomSample[][] pSample_Intro_FinalOffer;
        public PhantomSample[][] pSample_Intro_Expert;
        public PhantomSample[][] pSample_Intro_Asking;
        public PhantomSample[][] pSample_Counter;
        public PhantomSample[][] pSample_FinalCounter;
        public PhantomSample[][] pSample_Final_Offer;
        public PhantomSample[][] pSample_Player_Accept_Offer;
        public PhantomSample[][] pSample_PawnStar_Accept_Offer;
        public PhantomSample[][] pSample_Real;
        public PhantomSample[][] pSample_Fake;
        public PhantomSample[][] pSample_Valuable;
        public PhantomSample pSample_ItemSelectEffect;
        public PhantomSample pSample_ItemSelectMusic;
        public PhantomSample pSample_TreasureBonus_BGMusic;
        public PhantomSample pSample_ChumleeCowboy;
        public PhantomSample pSample_ChumleeCowboy_BGMusic;

        // FONTS
        public PhantomFont pFont_WinMeterFont;
        /// <summary>
        /// The first nine fonts in declaration order are mixed between the two font files.
        /// InitializeAssets reads SilverBonus, SymbolFont and WinMeter from FontsTwo1 and the rest
        /// from FontsOne1.
        /// </summary>
        public PhantomFont pFont_ChumleeBonus;
        public PhantomFont pFont_SilverBonus;
        public PhantomFont pFont_GoldBonus;
        public PhantomFont pFont_FreeGames;
        public PhantomFont pFont_ItemDescTile;
        public PhantomFont pFont_ItemDesc;
        public PhantomFont pFont_LargeGreen;
        public PhantomFont pFont_PawnBonusTally;
        public PhantomFont pFont_PickItem;
        public PhantomFont pFont_SymbolFont;
        public PhantomFont pFont_FreeGamesMultiplier;

        // MATH LOADERS
        public MathLoader pMathLoader_PawnStars;

        /// <summary>
        /// Resolved from the PawnStarsUnity_ScreenCoords text asset at the end of InitializeAssets.
        /// </summary>
        public CoordLoader pCoordLoader;

        /// <summary>
        /// Created with four outer slots as the field initializer runs, so it is the only table
        /// that is not null before InitializeAssets. That method creates each inner array and sets
        /// element [k][0] to character k's selection clip.
        /// </summary>
        public PhantomSample[][] pSamples_MainSelections = new PhantomSample[4][];

        /// <summary>
        /// Passes the atlas to the base constructor as its ILoader. No assets are registered or
        /// resolved in this constructor.
        /// </summary>
        public PawnStarsAssetMap(Atlas atlas) : base((ILoader)atlas) {

        }

        /// <summary>
        /// Builds the one AssetConfig for the bundle PawnStars.unity3d, attaches every file entry
        /// below in call order, and only then adds the finished config to assetConfigs. The keys
        /// given here are the names InitializeAssets uses for sounds, fonts, text data and the
        /// particle system.
        /// </summary>
        protected override void InitAssetConfigs() {
            AssetConfig assetConfig = new AssetConfig("PawnStars.unity3d");
            // Interleaves two page series. Iterations 1 to 20 add AlphaAssetsN and then
            // NonAlphaAssetsN, and iterations 21 to 55 add only NonAlphaAssetsN. That gives 20 +
            // 55 = 75 JSON pages, starting with AlphaAssets1 and ending with NonAlphaAssets55.
            for (int i = 1; i <= 55; i++)
            {
                // The bound of 20 limits only the Alpha series. Raising the loop's upper limit
                // adds NonAlpha pages alone, and changing 20 changes only how many Alpha pages are
                // added.
                if (i <= 20) assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets" + i.ToString()));    
                assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + i.ToString()));
            }
            // These two names are the first argument of every GetPhantomFont call in
            // InitializeAssets, so renaming either file means changing those calls too.
            assetConfig.AddFileToLoad(new JsonAssetData("FontsOne1"));
            assetConfig.AddFileToLoad(new JsonAssetData("FontsTwo1"));

            // SOUNDS
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeMainSelection01", "ChumleeMainSelection01", AssetType.Audio));
            // Each audio entry pairs the SND_ key, which GetPhantomSample uses in
            // InitializeAssets, with a second name that is the same text without the SND_ prefix.
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyMainSelection01", "CoreyMainSelection01", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManMainSelection01", "OldManMainSelection01", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickMainSelection01", "RickMainSelection01", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Item_Select_Effect", "Item_Select_Effect", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Item_Selection_Music", "Item_Selection_Music", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_TreasureBonus_BGMusic", "TreasureBonus_BGMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Chumlee_Cowboy", "Chumlee_Cowboy", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeCowboy_BGMusic", "ChumleeCowboy_BGMusic", AssetType.Audio));
            // From here each speech category registers one clip per character. Every key must
            // match exactly one GetPhantomSample call in InitializeAssets, including the letter
            // case of names such as SND_Auth_PASS.
            assetConfig.AddFileToLoad(new AssetData("SND_RickIntroFinalOffer1", "RickIntroFinalOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyIntroFinalOffer1", "CoreyIntroFinalOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeIntroFinalOffer1", "ChumleeIntroFinalOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManIntroFinalOffer1", "OldManIntroFinalOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickIntroExpert1", "RickIntroExpert1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyIntroExpert1", "CoreyIntroExpert1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeIntroExpert1", "ChumleeIntroExpert1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManIntroExpert1", "OldManIntroExpert1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickIntroAsking1", "RickIntroAsking1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyIntroAsking1", "CoreyIntroAsking1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeIntroAsking1", "ChumleeIntroAsking1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManIntroAsking1", "OldManIntroAsking1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickCounter1", "RickCounter1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyCounter1", "CoreyCounter1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeCounter1", "ChumleeCounter1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManCounter1", "OldManCounter1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickFinalCounter1", "RickFinalCounter1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManFinalCounter1", "OldManFinalCounter1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyFinalCounter1", "CoreyFinalCounter1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeFinalCounter1", "ChumleeFinalCounter1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickFinalOffer1", "RickFinalOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyFinalOffer1", "CoreyFinalOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeFinalOffer1", "ChumleeFinalOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManFinalOffer1", "OldManFinalOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickPlayerAcceptOffer1", "RickPlayerAcceptOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyPlayerAcceptOffer1", "CoreyPlayerAcceptOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleePlayerAcceptOffer1", "ChumleePlayerAcceptOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManPlayerAcceptOffer1", "OldManPlayerAcceptOffer1", AssetType.Audio));
            // These four PSAcceptOffer keys are each looked up twice in InitializeAssets, once for
            // the PS_Accept_Offer fields and once for the PS_Accepts fields.
            assetConfig.AddFileToLoad(new AssetData("SND_RickPSAcceptOffer1", "RickPSAcceptOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyPSAcceptOffer1", "CoreyPSAcceptOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleePSAcceptOffer1", "ChumleePSAcceptOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManPSAcceptOffer1", "OldManPSAcceptOffer1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickFake1", "RickFake1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyFake1", "CoreyFake1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeFake1", "ChumleeFake1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManFake1", "OldManFake1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickReal1", "RickReal1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyReal1", "CoreyReal1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeReal1", "ChumleeReal1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManReal1", "OldManReal1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RickValuable1", "RickValuable1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_CoreyValuable1", "CoreyValuable1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ChumleeValuable1", "ChumleeValuable1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldManValuable1", "OldManValuable1", AssetType.Audio));
            // The clips from here to SND_SeePays are single effects and music tracks, not
            // per-character speech.
            assetConfig.AddFileToLoad(new AssetData("SND_FG_Tally", "FG_Tally", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_FG_FSDisplay", "FG_FSDisplay", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Auth_PASS", "Auth_PASS", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Auth_FAIL", "Auth_FAIL", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Auth_Flip", "Auth_Flip", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Wheel_Trigger", "Wheel_Trigger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WheelSpin_Effect", "WheelSpin_Effect", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WheelSpin_Music1", "WheelSpin_Music1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WheelSpin_Music2", "WheelSpin_Music2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WheelSpin_Music3", "WheelSpin_Music3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WheelSpin_Music4", "WheelSpin_Music4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Rick_BGMusic", "Rick_BGMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Corey_BGMusic", "Corey_BGMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Chumlee_BGMusic", "Chumlee_BGMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_OldMan_BGMusic", "OldMan_BGMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Rackup_Sound", "Rackup_Sound", AssetType.Audio));
            // rs1 to rs9 feed pSample_ReelSpin_1 to pSample_ReelSpin_9, and through them
            // pSample_ReelSpin_Music slots 0 to 8.
            assetConfig.AddFileToLoad(new AssetData("SND_rs1", "rs1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs2", "rs2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs3", "rs3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs4", "rs4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs5", "rs5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs6", "rs6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs7", "rs7", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs8", "rs8", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rs9", "rs9", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_rstop1", "rstop1", AssetType.Audio));
            // The four credit clips carry their durations in the key names: 1, 2, 5 and 10
            // seconds. pSample_Bangups keeps them in that ascending order.
            assetConfig.AddFileToLoad(new AssetData("SND_small_credit_1_sec", "small_credit_1_sec", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_medium_credit_2_sec", "medium_credit_2_sec", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_large_credit_5_sec", "large_credit_5_sec", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_top_credit_10_sec", "top_credit_10_sec", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_snap", "snap", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_FreeGame_BGMusic", "FreeGame_BGMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_FreeSpins_Transition", "FreeSpins_Transition", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_freespins_games_rollup", "freespins_games_rollup", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PS_Intro", "PS_Intro", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SeePays", "SeePays", AssetType.Audio));

            // Screen Coords
            assetConfig.AddFileToLoad(new AssetData("PawnStarsUnity_ScreenCoords", AssetType.Text));
          
            // MATH DATA
            assetConfig.AddFileToLoad(new AssetData("PawnStars96", AssetType.Text));

            // PARTICLE EFFECT
            assetConfig.AddFileToLoad(new WrappedAssetData("BigWin", typeof(NewPhantomParticleSystem)));

            // Runs last, after every file entry has been attached to the config.
            this.assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Fills every field in this order: textures, name arrays, static tile maps, animated
        /// wrappers, samples and sample tables, the particle system, fonts, the math loader and the
        /// coordinate loader. Later steps read fields set earlier. Sample tables copy the
        /// individual sample fields, and the symbol wrappers reuse the static tile map fields, so
        /// those groups must stay after their sources.
        /// </summary>
        protected override void InitializeAssets() {

            // Only the eight-slot array is created here; no texture is assigned to any slot in
            // this method.
            pTexture_Infotexts = new PhantomTexture[8];

            // BaseReelPlate is read again further down for pTexture_WheelBackground.
            pTexture_ReelPlate = GetPhantomTextureFromJSON("BaseReelPlate");
            pTexture_FS_ReelPlate = GetPhantomTextureFromJSON("FGReelPlate");
            pTexture_BaseDash = GetPhantomTextureFromJSON("BaseDashMeters");
            pTexture_FreeGameDash = GetPhantomTextureFromJSON("FGDashMeters");

            pTexture_HelpPage1 = GetPhantomTextureFromJSON("Page1");
            pTexture_HelpPage2 = GetPhantomTextureFromJSON("Page2");
            pTexture_HelpPage3 = GetPhantomTextureFromJSON("Page3");
            pTexture_HelpPage4 = GetPhantomTextureFromJSON("Page4");
            pTexture_HelpPage5 = GetPhantomTextureFromJSON("Page5");
            pTexture_HelpPage6 = GetPhantomTextureFromJSON("Page6");
            pTexture_HelpPage7 = GetPhantomTextureFromJSON("Page7");
            pTexture_HelpPage8 = GetPhantomTextureFromJSON("Page8");

            pTexture_TopBG = GetPhantomTextureFromJSON("TopBG");
            // The bottom background reads the BottomPieces entry, unlike the other three sides,
            // which read entries named after their field.
            pTexture_BottomBG = GetPhantomTextureFromJSON("BottomPieces");
            pTexture_RightBG = GetPhantomTextureFromJSON("RightBG");
            pTexture_LeftBG = GetPhantomTextureFromJSON("LeftBG");

            pTexture_AuthButton_Analyzing = GetPhantomTextureFromJSON("AuthButtonAnalyzing");
            pTexture_AuthButton_Appraising = GetPhantomTextureFromJSON("AuthButtonAppraising");
            pTexture_AuthButton_Authentic = GetPhantomTextureFromJSON("AuthButtonAuthentic");
            pTexture_AuthButton_Inspecting = GetPhantomTextureFromJSON("AuthButtonInspecting");
            pTexture_AuthButton_Complete = GetPhantomTextureFromJSON("AuthButtonComplete");
            pTexture_AuthButton_Failed = GetPhantomTextureFromJSON("AuthButtonFailed");

            pTexture_PickItemToSwap = GetPhantomTextureFromJSON("InventorySwapFrameText_02");
            pTexture_PickItemToSell = GetPhantomTextureFromJSON("InventorySwapFrameText_01");

            pTexture_PawnBackground = GetPhantomTextureFromJSON("PawnBonusBackground");
            pTexture_PawnTally = GetPhantomTextureFromJSON("PawnBonusTally");

            pTexture_SelectAPriceTag = GetPhantomTextureFromJSON("TagText_03");
            pTexture_SelectAskingPrice = GetPhantomTextureFromJSON("TagText_01");
            pTexture_SelectCounterOffer = GetPhantomTextureFromJSON("TagText_02");

            pTexture_SelectedTag_Asking = GetPhantomTextureFromJSON("SelectedTagText_02");
            pTexture_SelectedTag_Counter = GetPhantomTextureFromJSON("SelectedTagText_01");
            pTexture_SelectedTag_FinalOffer = GetPhantomTextureFromJSON("SelectedTagText_03");

            pTexture_BaseReelFrame = GetPhantomTextureFromJSON("ReelFrame_01");

            pTexture_InventoryBG = GetPhantomTextureFromJSON("InventorySwapFrame");
            pTexture_InventoryPickemBG = GetPhantomTextureFromJSON("PickItemBackground");
            pTexture_InventoryButton = GetPhantomTextureFromJSON("InventoryButton");

            pTexture_PriceTag_Static = GetPhantomTextureFromJSON("PriceTag");

            pTexture_Disabled = GetPhantomTextureFromJSON("Disabled");
            pTexture_Selected = GetPhantomTextureFromJSON("Selected");

            pTexture_Chumlee_Bonus = GetPhantomTextureFromJSON("ChumleeBonus");
            pTexture_Chumlee_Tally = GetPhantomTextureFromJSON("ChumleeTally");

            // Allocated with 46 slots. The loop below fills slots by index, with the atlas name
            // derived from i + 1.
            pTextures_Items = new PhantomTexture[46];
            for (int i = 0; i < 45; i++)
            {
                // Pads single-digit numbers with a leading zero so every name has two digits. For
                // example, i = 0 gives Item_01, i = 8 gives Item_09, i = 9 falls to the else
                // branch and gives Item_10, and i = 44 gives Item_45.
                if (i < 9)
                {
                    pTextures_Items[i] = GetPhantomTextureFromJSON("Item_0" + (i + 1));
                }
                else
                {
                    pTextures_Items[i] = GetPhantomTextureFromJSON("Item_" + (i + 1));
                }
            }

            pTexture_BigWin = GetPhantomTextureFromJSON("BigWinner");

            pTexture_FGAwardedBackground = GetPhantomTextureFromJSON("FGAwarded");
            pTexture_FGTallyBackground = GetPhantomTextureFromJSON("FGTally");
            // Reads the atlas entry spelled TransitonsScreen exactly as written; the lookup needs
            // that exact spelling.
            pTexture_FGTransOut = GetPhantomTextureFromJSON("TransitonsScreen");
            pTexture_FGMultiplier = GetPhantomTextureFromJSON("FGMultiplier");

            // Index 0 is Silver and index 1 is Gold. Code that indexes this array must use that
            // order.
            pTexture_TreasureBonus_BGs = new PhantomTexture[2];
            pTexture_TreasureBonus_BGs[0] = GetPhantomTextureFromJSON("SilverBonus");
            pTexture_TreasureBonus_BGs[1] = GetPhantomTextureFromJSON("GoldBonus");

            pTexture_ExpertButtons = new PhantomTexture[2];
            // Both slots read PriceTag, so the two expert buttons share the price tag texture.
            pTexture_ExpertButtons[0] = GetPhantomTextureFromJSON("PriceTag");
            pTexture_ExpertButtons[1] = GetPhantomTextureFromJSON("PriceTag");

            pTexture_Wheel = GetPhantomTextureFromJSON("Wheel");
            pTexture_TouchToSpin = GetPhantomTextureFromJSON("TouchToSpin");
            // Wheel_01 is also the last static symbol name in both main_Logo_String and
            // free_Logo_String.
            pTexture_Bonus = GetPhantomTextureFromJSON("Wheel_01");
            pTexture_WheelBackground = GetPhantomTextureFromJSON("BaseReelPlate");
            pTexture_Television = GetPhantomTextureFromJSON("TV");

            pTexture_ItemDesc_Background = GetPhantomTextureFromJSON("ItemDescriptionBackground");

            #region assignStrings

            // These arrays fix symbol indexes. Position k in main_Logo_String or free_Logo_String
            // becomes frame k of the matching static tile map and slot k of pAnimTilemap_Main or
            // pAnimTilemap_Free, so inserting a name shifts every symbol after it.
            string[] main_Logo_String = new string[14];
            string[] main_ItemLogo_String = new string[1];
            string[] free_Logo_String = new string[14];
            // Index k in both selected arrays is the same character, in the order Rick, Corey,
            // Chumlee, OldMan, and matches the selected-symbol wrapper slots.
            string[] main_Selected_String = new string[4];
            string[] free_Selected_String = new string[4];
            main_Logo_String[0] = "Wild_01";
            main_Logo_String[1] = "Logo_01";
            main_Logo_String[2] = "Rick_01";
            main_Logo_String[3] = "Corey_01";
            main_Logo_String[4] = "Chumlee_01";
            main_Logo_String[5] = "OldMan_01";
            main_Logo_String[6] = "Ace_01";
            main_Logo_String[7] = "King_01";
            main_Logo_String[8] = "Queen_01";
            main_Logo_String[9] = "Jack_01";
            main_Logo_String[10] = "Ten_01";
            main_Logo_String[11] = "Nine_01";
            main_Logo_String[12] = "History_01";
            main_Logo_String[13] = "Wheel_01";
            main_ItemLogo_String[0] = "ItemSymbol_01";
            // FG symbols 0 to 12 carry an FG prefix in the same order as the main symbols.
            free_Logo_String[0] = "FGWild_01";
            free_Logo_String[1] = "FGLogo_01";
            free_Logo_String[2] = "FGRick_01";
            free_Logo_String[3] = "FGCorey_01";
            free_Logo_String[4] = "FGChumlee_01";
            free_Logo_String[5] = "FGOldMan_01";
            free_Logo_String[6] = "FGAce_01";
            free_Logo_String[7] = "FGKing_01";
            free_Logo_String[8] = "FGQueen_01";
            free_Logo_String[9] = "FGJack_01";
            free_Logo_String[10] = "FGTen_01";
            free_Logo_String[11] = "FGNine_01";
            free_Logo_String[12] = "FGHistory_01";
            // Symbol 13 has no FG prefix, so both modes use the Wheel_01 frame for the wheel
            // symbol.
            free_Logo_String[13] = "Wheel_01";
            main_Selected_String[0] = "RickSelected_01";
            main_Selected_String[1] = "CoreySelected_01";
            main_Selected_String[2] = "ChumleeSelected_01";
            main_Selected_String[3] = "OldManSelected_01";
            free_Selected_String[0] = "FGRickSelected_01";
            free_Selected_String[1] = "FGCoreySelected_01";
            free_Selected_String[2] = "FGChumleeSelected_01";
            free_Selected_String[3] = "FGOldManSelected_01";

            string[] items_String = new string[46];
            string[] pickRow_PawnStar = new string[2];
            string[] pickRow_Corey = new string[2];
            string[] pickRow_Chumlee = new string[2];
            string[] pickRow_Oldman = new string[2];
            string[] baseReel_Frame = new string[4];
            string[] score_Base_Pick = new string[10];
            string[] intro_FinalOffer_Rick = new string[12];
            string[] intro_Asking_Rick = new string[12];
            string[] counter_Rick = new string[12];
            string[] finalCounter_Rick = new string[12];
            string[] player_Accept_Offer_Rick = new string[16];
            string[] outro_Rick = new string[17];
            string[] valuable_Rick = new string[13];
            string[] intro_FinalOffer_Corey = new string[15];
            string[] intro_Asking_Corey = new string[13];
            string[] counter_Corey = new string[13];
            string[] finalCounter_Corey = new string[13];
            string[] player_Accept_Offer_Corey = new string[13];
            string[] outro_Corey = new string[12];
            string[] valuable_Corey = new string[12];
            string[] intro_FinalOffer_Chumlee = new string[12];
            string[] intro_Asking_Chumlee = new string[12];
            string[] counter_Chumlee = new string[13];
            string[] finalCounter_Chumlee = new string[14];
            string[] player_Accept_Offer_Chumlee = new string[13];
            string[] outro_Chumlee = new string[12];
            string[] valuable_Chumlee = new string[12];
            string[] intro_FinalOffer_OldMan = new string[12];
            string[] intro_Asking_OldMan = new string[12];
            string[] counter_OldMan = new string[16];
            string[] finalCounter_OldMan = new string[17];
            string[] player_Accept_Offer_OldMan = new string[13];
            string[] outro_OldMan = new string[15];
            string[] valuable_OldMan = new string[13];

            // Four reel frame names. ReelFrame_01 is also read on its own as
            // pTexture_BaseReelFrame.
            baseReel_Frame[0] = "ReelFrame_01";
            baseReel_Frame[1] = "ReelFrame_02";
            baseReel_Frame[2] = "ReelFrame_03";
            baseReel_Frame[3] = "ReelFrame_04";

            // Each pick row puts the On name at index 0 and the Off name at index 1.
            pickRow_PawnStar[0] = "RickOn";
            pickRow_PawnStar[1] = "RickOff";
            pickRow_Corey[0] = "CoreyOn";
            pickRow_Corey[1] = "CoreyOff";
            pickRow_Chumlee[0] = "ChumleeOn";
            pickRow_Chumlee[1] = "ChumleeOff";
            pickRow_Oldman[0] = "OldManOn";
            pickRow_Oldman[1] = "OldManOff";

            // items_String is replaced by the helper's result for the Item_ prefix with a count of
            // 46, and it feeds pTileMap_ItemImages.
            items_String = AssetMapHelper.CreateStringArrayForAsset("Item_", 46);
            // score_Base_Pick holds the WinBox_ names, requested with a count of 10, for
            // pAnimTileMap_WinBox.
            score_Base_Pick = AssetMapHelper.CreateStringArrayForAsset("WinBox_", 10);

            // From here on, the prefix passed to the helper decides what each array holds; the
            // variable name does not. For example, intro_FinalOffer_Rick holds Rick_ names and
            // animates static symbol 2 (Rick_01), and counter_Chumlee holds TagFlip_ names for the
            // price tag flip.
            string[] main_LogoAnim_String = AssetMapHelper.CreateStringArrayForAsset("Logo_", 14);
            // main_WildAnim_String and main_LogoAnim_String animate symbols 0 and 1. The ten
            // arrays from intro_FinalOffer_Rick to player_Accept_Offer_Corey hold the Rick_
            // through Wheel_ sequences for symbols 2 to 13.
            string[] main_WildAnim_String = AssetMapHelper.CreateStringArrayForAsset("Wild_", 13);
            intro_FinalOffer_Rick = AssetMapHelper.CreateStringArrayForAsset("Rick_", 12);
            intro_Asking_Rick = AssetMapHelper.CreateStringArrayForAsset("Corey_", 12);
            counter_Rick = AssetMapHelper.CreateStringArrayForAsset("Chumlee_", 12);
            finalCounter_Rick = AssetMapHelper.CreateStringArrayForAsset("OldMan_", 12);
            player_Accept_Offer_Rick = AssetMapHelper.CreateStringArrayForAsset("Ace_", 16);
            outro_Rick = AssetMapHelper.CreateStringArrayForAsset("King_", 17);
            valuable_Rick = AssetMapHelper.CreateStringArrayForAsset("Queen_", 13);
            intro_FinalOffer_Corey = AssetMapHelper.CreateStringArrayForAsset("Jack_", 15);
            intro_Asking_Corey = AssetMapHelper.CreateStringArrayForAsset("Ten_", 13);
            counter_Corey = AssetMapHelper.CreateStringArrayForAsset("Nine_", 13);
            finalCounter_Corey = AssetMapHelper.CreateStringArrayForAsset("History_", 13);
            player_Accept_Offer_Corey = AssetMapHelper.CreateStringArrayForAsset("Wheel_", 13);
            // outro_Corey, valuable_Corey, intro_FinalOffer_Chumlee and intro_Asking_Chumlee hold
            // the four ...Selected_ sequences used by pAnimTileMap_PawnStars_Selected_Symbol slots
            // 0 to 3.
            outro_Corey = AssetMapHelper.CreateStringArrayForAsset("RickSelected_", 12);
            valuable_Corey = AssetMapHelper.CreateStringArrayForAsset("CoreySelected_", 12);
            intro_FinalOffer_Chumlee = AssetMapHelper.CreateStringArrayForAsset("ChumleeSelected_", 12);
            intro_Asking_Chumlee = AssetMapHelper.CreateStringArrayForAsset("OldManSelected_", 12);
            // TagFlip_ with a count of 13. It is used only for pAnimTileMap_PriceTag_Flip_Reveal.
            counter_Chumlee = AssetMapHelper.CreateStringArrayForAsset("TagFlip_", 13);
            // finalCounter_Chumlee through valuable_OldMan hold FG symbol sequences from FGLogo_
            // to FGTen_. pAnimTilemap_Free places them by symbol index, with FGWild_
            // (player_Accept_Offer_Chumlee) going to slot 0.
            finalCounter_Chumlee = AssetMapHelper.CreateStringArrayForAsset("FGLogo_", 14);
            player_Accept_Offer_Chumlee = AssetMapHelper.CreateStringArrayForAsset("FGWild_", 13);
            outro_Chumlee = AssetMapHelper.CreateStringArrayForAsset("FGRick_", 12);
            valuable_Chumlee = AssetMapHelper.CreateStringArrayForAsset("FGCorey_", 12);
            intro_FinalOffer_OldMan = AssetMapHelper.CreateStringArrayForAsset("FGChumlee_", 12);
            intro_Asking_OldMan = AssetMapHelper.CreateStringArrayForAsset("FGOldMan_", 12);
            counter_OldMan = AssetMapHelper.CreateStringArrayForAsset("FGAce_", 16);
            finalCounter_OldMan = AssetMapHelper.CreateStringArrayForAsset("FGKing_", 17);
            player_Accept_Offer_OldMan = AssetMapHelper.CreateStringArrayForAsset("FGQueen_", 13);
            outro_OldMan = AssetMapHelper.CreateStringArrayForAsset("FGJack_", 15);
            valuable_OldMan = AssetMapHelper.CreateStringArrayForAsset("FGTen_", 13);
            // By prefix, these six arrays hold FGNine_, FGHistory_ and the four FG selected
            // sequences. The last four feed pAnimTileMap_PawnStars_Selected_SymbolFG slots 0 to 3.
            string[] sequence_FG_Intro_Rick_FinalOffer = AssetMapHelper.CreateStringArrayForAsset("FGNine_", 13);
            string[] sequence_FG_Intro_Rick_Asking = AssetMapHelper.CreateStringArrayForAsset("FGHistory_", 13);
            string[] sequence_FG_Intro_Rick_Counter = AssetMapHelper.CreateStringArrayForAsset("FGRickSelected_", 12);
            string[] sequence_FG_Intro_Rick_FinalCounter = AssetMapHelper.CreateStringArrayForAsset("FGCoreySelected_", 12);
            string[] sequence_FG_Intro_Rick_Player_Accept = AssetMapHelper.CreateStringArrayForAsset("FGChumleeSelected_", 12);
            string[] sequence_FG_Intro_Rick_Outro = AssetMapHelper.CreateStringArrayForAsset("FGOldManSelected_", 12);

            // Each VideoClip count is used only to build the names. The wrapper built from each
            // array takes its last index from the array's length, so changing a count here needs
            // no other edit.
            string[] looping_XX_Rick_FinalOffer = AssetMapHelper.CreateStringArrayForAsset("VideoClipRickIntroFinalOffer_", 106);
            string[] looping_XX_Rick_Asking = AssetMapHelper.CreateStringArrayForAsset("VideoClipRickIntroAsking_", 93);
            string[] looping_XX_Rick_Counter = AssetMapHelper.CreateStringArrayForAsset("VideoClipRickCounter_", 62);
            string[] looping_XX_Rick_FinalCounter = AssetMapHelper.CreateStringArrayForAsset("VideoClipRickFinalCounter_", 64);
            string[] looping_XX_Rick_Player_Accept = AssetMapHelper.CreateStringArrayForAsset("VideoClipRickPlayerAcceptOffer_", 20);
            string[] looping_XX_Rick_Outro = AssetMapHelper.CreateStringArrayForAsset("VideoClipRickOutro_", 18);
            string[] value_XX_Rick = AssetMapHelper.CreateStringArrayForAsset("VideoClipRickValuable_", 113);

            string[] looping_XX_Corey_FinalOffer = AssetMapHelper.CreateStringArrayForAsset("VideoClipCoreyIntroFinalOffer_", 91);
            string[] looping_XX_Corey_Asking = AssetMapHelper.CreateStringArrayForAsset("VideoClipCoreyIntroAsking_", 59);
            string[] looping_XX_Corey_Counter = AssetMapHelper.CreateStringArrayForAsset("VideoClipCoreyCounter_", 62);
            string[] looping_XX_Corey_FinalCounter = AssetMapHelper.CreateStringArrayForAsset("VideoClipCoreyFinalCounter_", 68);
            string[] looping_XX_Corey_Player_Accept = AssetMapHelper.CreateStringArrayForAsset("VideoClipCoreyPlayerAcceptOffer_", 16);
            string[] looping_XX_Corey_Outro = AssetMapHelper.CreateStringArrayForAsset("VideoClipCoreyOutro_", 26);
            string[] value_XX_Corey = AssetMapHelper.CreateStringArrayForAsset("VideoClipCoreyValuable_", 55);

            string[] looping_XX_Chumlee_FinalOffer = AssetMapHelper.CreateStringArrayForAsset("VideoClipChumleeIntroFinalOffer_", 95);
            string[] looping_XX_Chumlee_Asking = AssetMapHelper.CreateStringArrayForAsset("VideoClipChumleeIntroAsking_", 74);
            string[] looping_XX_Chumlee_Counter = AssetMapHelper.CreateStringArrayForAsset("VideoClipChumleeCounter_", 57);
            string[] looping_XX_Chumlee_FinalCounter = AssetMapHelper.CreateStringArrayForAsset("VideoClipChumleeFinalCounter_", 56);
            string[] looping_XX_Chumlee_Player_Accept = AssetMapHelper.CreateStringArrayForAsset("VideoClipChumleePlayerAcceptOffer_", 20);
            string[] looping_XX_Chumlee_Outro = AssetMapHelper.CreateStringArrayForAsset("VideoClipChumleeOutro_", 30);
            string[] value_XX_Chumlee = AssetMapHelper.CreateStringArrayForAsset("VideoClipChumleeValuable_", 75);

            // The OldMan clips include the largest requested counts in this method, 120 and 125
            // names.
            string[] looping_XX_OldMan_FinalOffer = AssetMapHelper.CreateStringArrayForAsset("VideoClipOldManIntroFinalOffer_", 120);
            string[] looping_XX_OldMan_Asking = AssetMapHelper.CreateStringArrayForAsset("VideoClipOldManIntroAsking_", 125);
            string[] looping_XX_OldMan_Counter = AssetMapHelper.CreateStringArrayForAsset("VideoClipOldManCounter_", 47);
            string[] looping_XX_OldMan_FinalCounter = AssetMapHelper.CreateStringArrayForAsset("VideoClipOldManFinalCounter_", 56);
            string[] looping_XX_OldMan_Player_Accept = AssetMapHelper.CreateStringArrayForAsset("VideoClipOldManPlayerAcceptOffer_", 22);
            string[] looping_XX_OldMan_Outro = AssetMapHelper.CreateStringArrayForAsset("VideoClipOldManOutro_", 32);
            string[] value_XX_OldMan = AssetMapHelper.CreateStringArrayForAsset("VideoClipOldManValuable_", 105);

            #endregion

            // Static tile maps are built before any wrapper, because the symbol, selected-symbol
            // and item wrappers below take these fields as their first argument.
            pTileMap_MainStaticSymbols = GetPhantomTileMap(main_Logo_String);
            pTileMap_ItemReelSetSmbols = GetPhantomTileMap(main_ItemLogo_String);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(free_Logo_String);
            pTileMap_ItemImages = GetPhantomTileMap(items_String);
            pTileMap_Pawnstars_Selected_Symbol = GetPhantomTileMap(main_Selected_String);
            pTileMap_Pawnstars_Selected_SymbolFG = GetPhantomTileMap(free_Selected_String);
            pTileMap_BaseReelFrames = GetPhantomTileMap(baseReel_Frame);
            pTileMap_Pick_PawnStar_Rick = GetPhantomTileMap(pickRow_PawnStar);
            pTileMap_Pick_PawnStar_Corey = GetPhantomTileMap(pickRow_Corey);
            pTileMap_Pick_PawnStar_ChumLee = GetPhantomTileMap(pickRow_Chumlee);
            pTileMap_Pick_PawnStar_OldMan = GetPhantomTileMap(pickRow_Oldman);

            // tags flipping
            pAnimTileMap_PriceTag_Flip_Reveal = new AnimatingTileMap(GetPhantomTileMap(counter_Chumlee), GetPhantomTileMap(counter_Chumlee), 0, 0, (counter_Chumlee.Length - 1), 16, false, 0f, 0, 0);

            // intro animation
            pAnimTileMap_PawnStar_IntroFinalOffer = new AnimatingTileMap[4];
            pAnimTileMap_PawnStar_IntroAsking = new AnimatingTileMap[4];
            pAnimTileMap_PawnStar_Counter = new AnimatingTileMap[4];
            pAnimTileMap_PawnStar_FinalCounter = new AnimatingTileMap[4];
            pAnimTileMap_PawnStar_Valuable = new AnimatingTileMap[4];
            pAnimTileMap_PawnStar_PlayerAcceptOffer = new AnimatingTileMap[4];
            pAnimTileMap_PawnStar_Outro = new AnimatingTileMap[4];

            // INTRO RICK
            pAnimTileMap_PawnStar_IntroFinalOffer[0] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Rick_FinalOffer), GetPhantomTileMap(looping_XX_Rick_FinalOffer), 0, 0, (looping_XX_Rick_FinalOffer.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_IntroAsking[0] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Rick_Asking), GetPhantomTileMap(looping_XX_Rick_Asking), 0, 0, (looping_XX_Rick_Asking.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Counter[0] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Rick_Counter), GetPhantomTileMap(looping_XX_Rick_Counter), 0, 0, (looping_XX_Rick_Counter.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_FinalCounter[0] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Rick_FinalCounter), GetPhantomTileMap(looping_XX_Rick_FinalCounter), 0, 0, (looping_XX_Rick_FinalCounter.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Valuable[0] = new AnimatingTileMap(GetPhantomTileMap(value_XX_Rick), GetPhantomTileMap(value_XX_Rick), 0, 0, (value_XX_Rick.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_PlayerAcceptOffer[0] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Rick_Player_Accept), GetPhantomTileMap(looping_XX_Rick_Player_Accept), 0, 0, (looping_XX_Rick_Player_Accept.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Outro[0] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Rick_Outro), GetPhantomTileMap(looping_XX_Rick_Outro), 0, 0, (looping_XX_Rick_Outro.Length - 1), 12, false, 0, 0, 0);

            // INTRO COREY
            pAnimTileMap_PawnStar_IntroFinalOffer[1] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Corey_FinalOffer), GetPhantomTileMap(looping_XX_Corey_FinalOffer), 0, 0, (looping_XX_Corey_FinalOffer.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_IntroAsking[1] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Corey_Asking), GetPhantomTileMap(looping_XX_Corey_Asking), 0, 0, (looping_XX_Corey_Asking.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Counter[1] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Corey_Counter), GetPhantomTileMap(looping_XX_Corey_Counter), 0, 0, (looping_XX_Corey_Counter.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_FinalCounter[1] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Corey_FinalCounter), GetPhantomTileMap(looping_XX_Corey_FinalCounter), 0, 0, (looping_XX_Corey_FinalCounter.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Valuable[1] = new AnimatingTileMap(GetPhantomTileMap(value_XX_Corey), GetPhantomTileMap(value_XX_Corey), 0, 0, (value_XX_Corey.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_PlayerAcceptOffer[1] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Corey_Player_Accept), GetPhantomTileMap(looping_XX_Corey_Player_Accept), 0, 0, (looping_XX_Corey_Player_Accept.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Outro[1] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Corey_Outro), GetPhantomTileMap(looping_XX_Corey_Outro), 0, 0, (looping_XX_Corey_Outro.Length - 1), 12, false, 0, 0, 0);

            // INTRO CHUMLEE
            pAnimTileMap_PawnStar_IntroFinalOffer[2] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Chumlee_FinalOffer), GetPhantomTileMap(looping_XX_Chumlee_FinalOffer), 0, 0, (looping_XX_Chumlee_FinalOffer.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_IntroAsking[2] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Chumlee_Asking), GetPhantomTileMap(looping_XX_Chumlee_Asking), 0, 0, (looping_XX_Chumlee_Asking.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Counter[2] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Chumlee_Counter), GetPhantomTileMap(looping_XX_Chumlee_Counter), 0, 0, (looping_XX_Chumlee_Counter.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_FinalCounter[2] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Chumlee_FinalCounter), GetPhantomTileMap(looping_XX_Chumlee_FinalCounter), 0, 0, (looping_XX_Chumlee_FinalCounter.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Valuable[2] = new AnimatingTileMap(GetPhantomTileMap(value_XX_Chumlee), GetPhantomTileMap(value_XX_Chumlee), 0, 0, (value_XX_Chumlee.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_PlayerAcceptOffer[2] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Chumlee_Player_Accept), GetPhantomTileMap(looping_XX_Chumlee_Player_Accept), 0, 0, (looping_XX_Chumlee_Player_Accept.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Outro[2] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_Chumlee_Outro), GetPhantomTileMap(looping_XX_Chumlee_Outro), 0, 0, (looping_XX_Chumlee_Outro.Length - 1), 12, false, 0, 0, 0);

            //INTRO OLDMAN
            pAnimTileMap_PawnStar_IntroFinalOffer[3] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_OldMan_FinalOffer), GetPhantomTileMap(looping_XX_OldMan_FinalOffer), 0, 0, (looping_XX_OldMan_FinalOffer.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_IntroAsking[3] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_OldMan_Asking), GetPhantomTileMap(looping_XX_OldMan_Asking), 0, 0, (looping_XX_OldMan_Asking.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Counter[3] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_OldMan_Counter), GetPhantomTileMap(looping_XX_OldMan_Counter), 0, 0, (looping_XX_OldMan_Counter.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_FinalCounter[3] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_OldMan_FinalCounter), GetPhantomTileMap(looping_XX_OldMan_FinalCounter), 0, 0, (looping_XX_OldMan_FinalCounter.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Valuable[3] = new AnimatingTileMap(GetPhantomTileMap(value_XX_OldMan), GetPhantomTileMap(value_XX_OldMan), 0, 0, (value_XX_OldMan.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_PlayerAcceptOffer[3] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_OldMan_Player_Accept), GetPhantomTileMap(looping_XX_OldMan_Player_Accept), 0, 0, (looping_XX_OldMan_Player_Accept.Length - 1), 12, false, 0, 0, 0);
            pAnimTileMap_PawnStar_Outro[3] = new AnimatingTileMap(GetPhantomTileMap(looping_XX_OldMan_Outro), GetPhantomTileMap(looping_XX_OldMan_Outro), 0, 0, (looping_XX_OldMan_Outro.Length - 1), 12, false, 0, 0, 0);

            //bigWin overlay
            pAnimTileMap_WinBox = new AnimatingTileMap(GetPhantomTileMap(score_Base_Pick), GetPhantomTileMap(score_Base_Pick), 0, 0, (score_Base_Pick.Length - 1), 16, false, 0f, 0, 0);

            // selected symbols
            pAnimTileMap_PawnStars_Selected_Symbol = new AnimatingTileMap[4];
            // The static map is the shared four-frame selected tile map, and the third argument is
            // the slot index 0 to 3. That index matches the character's position in
            // main_Selected_String, for example slot 0 with RickSelected_ names over
            // RickSelected_01.
            pAnimTileMap_PawnStars_Selected_Symbol[0] = new AnimatingTileMap(pTileMap_Pawnstars_Selected_Symbol, GetPhantomTileMap(outro_Corey), 0, 0, (outro_Corey.Length - 1), 12, false, 0f, 0, 0);
            pAnimTileMap_PawnStars_Selected_Symbol[1] = new AnimatingTileMap(pTileMap_Pawnstars_Selected_Symbol, GetPhantomTileMap(valuable_Corey), 1, 0, (valuable_Corey.Length - 1), 12, false, 0f, 0, 0);
            pAnimTileMap_PawnStars_Selected_Symbol[2] = new AnimatingTileMap(pTileMap_Pawnstars_Selected_Symbol, GetPhantomTileMap(intro_FinalOffer_Chumlee), 2, 0, (intro_FinalOffer_Chumlee.Length - 1), 12, false, 0f, 0, 0);
            pAnimTileMap_PawnStars_Selected_Symbol[3] = new AnimatingTileMap(pTileMap_Pawnstars_Selected_Symbol, GetPhantomTileMap(intro_Asking_Chumlee), 3, 0, (intro_Asking_Chumlee.Length - 1), 12, false, 0f, 0, 0);

            // selected symbols FG
            pAnimTileMap_PawnStars_Selected_SymbolFG = new AnimatingTileMap[4];
            // The FG selected wrappers mirror the main ones. Slot k uses the FG selected tile map,
            // the FG...Selected_ sequence for character k, and k as the third argument.
            pAnimTileMap_PawnStars_Selected_SymbolFG[0] = new AnimatingTileMap(pTileMap_Pawnstars_Selected_SymbolFG, GetPhantomTileMap(sequence_FG_Intro_Rick_Counter), 0, 0, (sequence_FG_Intro_Rick_Counter.Length - 1), 12, false, 0f, 0, 0);
            pAnimTileMap_PawnStars_Selected_SymbolFG[1] = new AnimatingTileMap(pTileMap_Pawnstars_Selected_SymbolFG, GetPhantomTileMap(sequence_FG_Intro_Rick_FinalCounter), 1, 0, (sequence_FG_Intro_Rick_FinalCounter.Length - 1), 12, false, 0f, 0, 0);
            pAnimTileMap_PawnStars_Selected_SymbolFG[2] = new AnimatingTileMap(pTileMap_Pawnstars_Selected_SymbolFG, GetPhantomTileMap(sequence_FG_Intro_Rick_Player_Accept), 2, 0, (sequence_FG_Intro_Rick_Player_Accept.Length - 1), 12, false, 0f, 0, 0);
            pAnimTileMap_PawnStars_Selected_SymbolFG[3] = new AnimatingTileMap(pTileMap_Pawnstars_Selected_SymbolFG, GetPhantomTileMap(sequence_FG_Intro_Rick_Outro), 3, 0, (sequence_FG_Intro_Rick_Outro.Length - 1), 12, false, 0f, 0, 0);
            // animated match tilemaps main
            pAnimTilemap_Main = new AnimatingTileMap[16];
            // Slot 0 is the Wild_ sequence requested with 13 names, so its fifth argument is 12.
            pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(main_WildAnim_String), 0, 0, (main_WildAnim_String.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(main_LogoAnim_String), 1, 0, (main_LogoAnim_String.Length - 1), 12, false, 0f, 0, 0);
            // intro_FinalOffer_Rick holds Rick_ names, matching static symbol 2 (Rick_01). The
            // slots that follow continue through Corey_, Chumlee_ and OldMan_ to the card and
            // History_ symbols.
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(intro_FinalOffer_Rick), 2, 0, (intro_FinalOffer_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(intro_Asking_Rick), 3, 0, (intro_Asking_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(counter_Rick), 4, 0, (counter_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(finalCounter_Rick), 5, 0, (finalCounter_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(player_Accept_Offer_Rick), 6, 0, (player_Accept_Offer_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(outro_Rick), 7, 0, (outro_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(valuable_Rick), 8, 0, (valuable_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(intro_FinalOffer_Corey), 9, 0, (intro_FinalOffer_Corey.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(intro_Asking_Corey), 10, 0, (intro_Asking_Corey.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(counter_Corey), 11, 0, (counter_Corey.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(finalCounter_Corey), 12, 0, (finalCounter_Corey.Length - 1), 12, false, 0f, 0, 0);
            // Slot 13 uses the Wheel_ sequence held in player_Accept_Offer_Corey, matching static
            // symbol 13 (Wheel_01).
            pAnimTilemap_Main[13] = new AnimatingTileMap(pTileMap_MainStaticSymbols, GetPhantomTileMap(player_Accept_Offer_Corey), 13, 0, (player_Accept_Offer_Corey.Length - 1), 12, false, 0f, 0, 0);
            // Slot 14 receives null for both tile maps, 1 as the third argument and 0 as the
            // fifth.
            pAnimTilemap_Main[14] = new AnimatingTileMap(null, null, 1, 0, 0, 12, false, 0f, 0, 0);
            // Slot 15 pairs the single-frame item symbol map with a null sequence map, and passes
            // 0 as its third and fifth arguments.
            pAnimTilemap_Main[15] = new AnimatingTileMap(pTileMap_ItemReelSetSmbols, null, 0, 0, 0, 12, false, 0f, 0, 0);
         
            // animated match tilemaps FG
            pAnimTilemap_Free = new AnimatingTileMap[16];
            // Each fifth argument is read from the main-game array of the same slot, not from the
            // FG array passed here. The two were requested with matching counts in most slots: for
            // slot 7, King_ and FGKing_ are both 17 names, giving 16.
            pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(player_Accept_Offer_Chumlee), 0, 0, (main_WildAnim_String.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(finalCounter_Chumlee), 1, 0, (main_LogoAnim_String.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(outro_Chumlee), 2, 0, (intro_FinalOffer_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(valuable_Chumlee), 3, 0, (intro_Asking_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(intro_FinalOffer_OldMan), 4, 0, (counter_Rick.Length - 2), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(intro_Asking_OldMan), 5, 0, (finalCounter_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(counter_OldMan), 6, 0, (player_Accept_Offer_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(finalCounter_OldMan), 7, 0, (outro_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(player_Accept_Offer_OldMan), 8, 0, (valuable_Rick.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(outro_OldMan), 9, 0, (intro_FinalOffer_Corey.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(valuable_OldMan), 10, 0, (intro_Asking_Corey.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(sequence_FG_Intro_Rick_FinalOffer), 11, 0, (counter_Corey.Length - 1), 12, false, 0f, 0, 0);
            pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(sequence_FG_Intro_Rick_Asking), 12, 0, (finalCounter_Corey.Length - 1), 12, false, 0f, 0, 0);
            // Slot 13 reuses the same Wheel_ sequence array as pAnimTilemap_Main slot 13.
            pAnimTilemap_Free[13] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, GetPhantomTileMap(player_Accept_Offer_Corey), 13, 0, (player_Accept_Offer_Corey.Length - 1), 12, false, 0f, 0, 0);

            // wheel
            pTilemap_WheelTrigger = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WheelTrigger_", 13));
            pTilemap_WheelArrow = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Arrow_", 2));

            #region SOUNDS
            // SFX
            pSample_Auth_Flip = GetPhantomSample("SND_Auth_Flip");
            pSample_Auth_Fail = GetPhantomSample("SND_Auth_FAIL");
            pSample_Auth_Pass = GetPhantomSample("SND_Auth_PASS");
            pSample_FS_Tally = GetPhantomSample("SND_FG_Tally");
            pSample_FS_Display = GetPhantomSample("SND_FG_FSDisplay");

            pSample_ChumLeeMainSelection_01 = GetPhantomSample("SND_ChumleeMainSelection01");
            pSample_CoreyMainSelection_01 = GetPhantomSample("SND_CoreyMainSelection01");
            pSample_OldManMainSelection_01 = GetPhantomSample("SND_OldManMainSelection01");
            pSample_RickMainSelection_01 = GetPhantomSample("SND_RickMainSelection01");

            // Expert clips are loaded here and later copied into pSample_Intro_Expert by character
            // index.
            pSample_RickIntro_Expert_1 = GetPhantomSample("SND_RickIntroExpert1");   
            pSample_CoreyIntro_Expert_1 = GetPhantomSample("SND_CoreyIntroExpert1");   
            pSample_ChumleeIntro_Expert_1 = GetPhantomSample("SND_ChumleeIntroExpert1");   
            pSample_OldManIntro_Expert_1 = GetPhantomSample("SND_OldManIntroExpert1");   

            pSample_RickIntro_FinalOffer_1 = GetPhantomSample("SND_RickIntroFinalOffer1");   
            pSample_CoreyIntro_FinalOffer_1 = GetPhantomSample("SND_CoreyIntroFinalOffer1");   
            pSample_ChumleeIntro_FinalOffer_1 = GetPhantomSample("SND_ChumleeIntroFinalOffer1");   
            pSample_OldManIntro_FinalOffer_1 = GetPhantomSample("SND_OldManIntroFinalOffer1");   
            
            pSample_RickIntro_Asking_1 = GetPhantomSample("SND_RickIntroAsking1");   
            pSample_CoreyIntro_Asking_1 = GetPhantomSample("SND_CoreyIntroAsking1");   
            pSample_ChumleeIntro_Asking_1 = GetPhantomSample("SND_ChumleeIntroAsking1");   
            pSample_OldManIntro_Asking_1 = GetPhantomSample("SND_OldManIntroAsking1");

            pSample_Rick_Counter_1 = GetPhantomSample("SND_RickCounter1");   
            pSample_Corey_Counter_1 = GetPhantomSample("SND_CoreyCounter1");   
            pSample_Chumlee_Counter_1 = GetPhantomSample("SND_ChumleeCounter1");   
            pSample_OldMan_Counter_1 = GetPhantomSample("SND_OldManCounter1");  

            pSample_Rick_Final_Counter_1 = GetPhantomSample("SND_RickFinalCounter1");   
            pSample_Corey_Final_Counter_1 = GetPhantomSample("SND_CoreyFinalCounter1");   
            pSample_Chumlee_Final_Counter_1 = GetPhantomSample("SND_ChumleeFinalCounter1");   
            pSample_OldMan_Final_Counter_1 = GetPhantomSample("SND_OldManFinalCounter1");   

            pSample_Rick_Final_Offer_1 = GetPhantomSample("SND_RickFinalOffer1");
            pSample_Corey_Final_Offer_1 = GetPhantomSample("SND_CoreyFinalOffer1");
            pSample_Chumlee_Final_Offer_1 = GetPhantomSample("SND_ChumleeFinalOffer1");
            pSample_OldMan_Final_Offer_1 = GetPhantomSample("SND_OldManFinalOffer1");

            pSample_Rick_Player_Accept_Offer_1 = GetPhantomSample("SND_RickPlayerAcceptOffer1");   
            pSample_Corey_Player_Accept_Offer_1 = GetPhantomSample("SND_CoreyPlayerAcceptOffer1");   
            pSample_Chumlee_Player_Accept_Offer_1 = GetPhantomSample("SND_ChumleePlayerAcceptOffer1");   
            pSample_OldMan_Player_Accept_Offer_1 = GetPhantomSample("SND_OldManPlayerAcceptOffer1");   

            pSample_Rick_PS_Accept_Offer_1 = GetPhantomSample("SND_RickPSAcceptOffer1");   
            pSample_Corey_PS_Accept_Offer_1 = GetPhantomSample("SND_CoreyPSAcceptOffer1");   
            pSample_Chumlee_PS_Accept_Offer_1 = GetPhantomSample("SND_ChumleePSAcceptOffer1");   
            pSample_OldMan_PS_Accept_Offer_1 = GetPhantomSample("SND_OldManPSAcceptOffer1");  

            pSample_Rick_Real_1 = GetPhantomSample("SND_RickReal1");   
            pSample_Corey_Real_1 = GetPhantomSample("SND_CoreyReal1");   
            pSample_Chumlee_Real_1 = GetPhantomSample("SND_ChumleeReal1");   
            pSample_OldMan_Real_1 = GetPhantomSample("SND_OldManReal1");   

            pSample_Rick_Fake_1 = GetPhantomSample("SND_RickFake1");   
            pSample_Corey_Fake_1 = GetPhantomSample("SND_CoreyFake1");   
            pSample_Chumlee_Fake_1 = GetPhantomSample("SND_ChumleeFake1");   
            pSample_OldMan_Fake_1 = GetPhantomSample("SND_OldManFake1");  

            pSample_Rick_Valuable_1 = GetPhantomSample("SND_RickValuable1");   
            pSample_Corey_Valuable_1 = GetPhantomSample("SND_CoreyValuable1");   
            pSample_Chumlee_Valuable_1 = GetPhantomSample("SND_ChumleeValuable1");   
            pSample_OldMan_Valuable_1 = GetPhantomSample("SND_OldManValuable1");  

            // These four lookups repeat the PSAcceptOffer keys used just above, so the PS_Accepts
            // and PS_Accept_Offer fields come from one registered clip per character.
            pSample_Rick_PS_Accepts_1 = GetPhantomSample("SND_RickPSAcceptOffer1");   
            pSample_Corey_PS_Accepts_1 = GetPhantomSample("SND_CoreyPSAcceptOffer1");   
            pSample_Chumlee_PS_Accepts_1 = GetPhantomSample("SND_ChumleePSAcceptOffer1");   
            pSample_OldMan_PS_Accepts_1 = GetPhantomSample("SND_OldManPSAcceptOffer1");  

            pSample_WheelTrigger = GetPhantomSample("SND_Wheel_Trigger");
            pSample_WheelSpin_Effect = GetPhantomSample("SND_WheelSpin_Effect");
            pSample_WheelSpin_Music_1 = GetPhantomSample("SND_WheelSpin_Music1");
            pSample_WheelSpin_Music_2 = GetPhantomSample("SND_WheelSpin_Music2");
            pSample_WheelSpin_Music_3 = GetPhantomSample("SND_WheelSpin_Music3");
            pSample_WheelSpin_Music_4 = GetPhantomSample("SND_WheelSpin_Music4");
            pSample_Rick_BG_Music = GetPhantomSample("SND_Rick_BGMusic");
            pSample_Corey_BG_Music = GetPhantomSample("SND_Corey_BGMusic");
            pSample_Chumlee_BG_Music = GetPhantomSample("SND_Chumlee_BGMusic");
            pSample_OldMan_BG_Music = GetPhantomSample("SND_OldMan_BGMusic");
            // Filled from the four BG_Music fields loaded just above, so it has to stay after
            // those lookups. The index order is 0 Rick, 1 Corey, 2 Chumlee, 3 OldMan.
            pSample_PS_BGMusic = new PhantomSample[4];
            pSample_PS_BGMusic[0] = this.pSample_Rick_BG_Music;
            pSample_PS_BGMusic[1] = this.pSample_Corey_BG_Music;
            pSample_PS_BGMusic[2] = this.pSample_Chumlee_BG_Music;
            pSample_PS_BGMusic[3] = this.pSample_OldMan_BG_Music;


            pSample_Rackup_Sound = GetPhantomSample("SND_Rackup_Sound");
            // Built from the four WheelSpin_Music fields, which are assigned earlier in this
            // region.
            pSample_WheelSpin_Music = new PhantomSample[4];
            pSample_WheelSpin_Music[0] = this.pSample_WheelSpin_Music_1;
            pSample_WheelSpin_Music[1] = this.pSample_WheelSpin_Music_2;
            pSample_WheelSpin_Music[2] = this.pSample_WheelSpin_Music_3;
            pSample_WheelSpin_Music[3] = this.pSample_WheelSpin_Music_4;

            pSample_ReelSpin_1 = GetPhantomSample("SND_rs1");
            pSample_ReelSpin_2 = GetPhantomSample("SND_rs2");
            pSample_ReelSpin_3 = GetPhantomSample("SND_rs3");
            pSample_ReelSpin_4 = GetPhantomSample("SND_rs4");
            pSample_ReelSpin_5 = GetPhantomSample("SND_rs5");
            pSample_ReelSpin_6 = GetPhantomSample("SND_rs6");
            pSample_ReelSpin_7 = GetPhantomSample("SND_rs7");
            pSample_ReelSpin_8 = GetPhantomSample("SND_rs8");
            pSample_ReelSpin_9 = GetPhantomSample("SND_rs9");
            // Built after the nine individual lookups. Slot i holds pSample_ReelSpin_(i + 1).
            pSample_ReelSpin_Music = new PhantomSample[9];
            pSample_ReelSpin_Music[0] = this.pSample_ReelSpin_1;
            pSample_ReelSpin_Music[1] = this.pSample_ReelSpin_2;
            pSample_ReelSpin_Music[2] = this.pSample_ReelSpin_3;
            pSample_ReelSpin_Music[3] = this.pSample_ReelSpin_4;
            pSample_ReelSpin_Music[4] = this.pSample_ReelSpin_5;
            pSample_ReelSpin_Music[5] = this.pSample_ReelSpin_6;
            pSample_ReelSpin_Music[6] = this.pSample_ReelSpin_7;
            pSample_ReelSpin_Music[7] = this.pSample_ReelSpin_8;
            pSample_ReelSpin_Music[8] = this.pSample_ReelSpin_9;

            pSample_ReelStop = GetPhantomSample("SND_rstop1");
            pSample_SmallCredit_1Sec = GetPhantomSample("SND_small_credit_1_sec");
            pSample_MediumCredit_2Sec = GetPhantomSample("SND_medium_credit_2_sec");
            pSample_LargeCredit_5Sec = GetPhantomSample("SND_large_credit_5_sec");
            pSample_TopCredit_10Sec = GetPhantomSample("SND_top_credit_10_sec");
            pSample_Snap = GetPhantomSample("SND_snap");
            pSample_FreeGame_BGMusic = GetPhantomSample("SND_FreeGame_BGMusic");
            pSample_FreeGame_Transition = GetPhantomSample("SND_FreeSpins_Transition");
            pSample_FreeGames_Rollup = GetPhantomSample("SND_freespins_games_rollup");
            pSample_Intro = GetPhantomSample("SND_PS_Intro");
            pSample_SeePays = GetPhantomSample("SND_SeePays");
            
            // Ordered by the durations in the key names (1, 2, 5 and 10 seconds), so a larger
            // index selects a longer credit clip.
            pSample_Bangups = new PhantomSample[4];
            pSample_Bangups[0] = this.pSample_SmallCredit_1Sec;
            pSample_Bangups[1] = this.pSample_MediumCredit_2Sec;
            pSample_Bangups[2] = this.pSample_LargeCredit_5Sec;
            pSample_Bangups[3] = this.pSample_TopCredit_10Sec;

            // One entry holding the snap clip.
            pSample_Stinger = new PhantomSample[1];
            pSample_Stinger[0] = this.pSample_Snap;

            // Each table from here down is built the same way. An outer array of four is indexed
            // by character, and each holds a one-element inner array with that character's clip at
            // [k][0].
            pSample_Intro_FinalOffer = new PhantomSample[4][];
            pSample_Intro_FinalOffer[0] = new PhantomSample[1];
            pSample_Intro_FinalOffer[0][0] = pSample_RickIntro_FinalOffer_1;
            pSample_Intro_FinalOffer[1] = new PhantomSample[1];
            pSample_Intro_FinalOffer[1][0] = pSample_CoreyIntro_FinalOffer_1;
            pSample_Intro_FinalOffer[2] = new PhantomSample[1];
            pSample_Intro_FinalOffer[2][0] = pSample_ChumleeIntro_FinalOffer_1;
            pSample_Intro_FinalOffer[3] = new PhantomSample[1];
            pSample_Intro_FinalOffer[3][0] = pSample_OldManIntro_FinalOffer_1;

            // The Expert table uses the IntroExpert clips in the same character order.
            pSample_Intro_Expert = new PhantomSample[4][];
            pSample_Intro_Expert[0] = new PhantomSample[1];
            pSample_Intro_Expert[0][0] = pSample_RickIntro_Expert_1;
            pSample_Intro_Expert[1] = new PhantomSample[1];
            pSample_Intro_Expert[1][0] = pSample_CoreyIntro_Expert_1;
            pSample_Intro_Expert[2] = new PhantomSample[1];
            pSample_Intro_Expert[2][0] = pSample_ChumleeIntro_Expert_1;
            pSample_Intro_Expert[3] = new PhantomSample[1];
            pSample_Intro_Expert[3][0] = pSample_OldManIntro_Expert_1;

            pSample_Intro_Asking = new PhantomSample[4][];
            pSample_Intro_Asking[0] = new PhantomSample[1];
            pSample_Intro_Asking[0][0] = pSample_RickIntro_Asking_1;
            pSample_Intro_Asking[1] = new PhantomSample[1];
            pSample_Intro_Asking[1][0] = pSample_CoreyIntro_Asking_1;
            pSample_Intro_Asking[2] = new PhantomSample[1];
            pSample_Intro_Asking[2][0] = pSample_ChumleeIntro_Asking_1;
            pSample_Intro_Asking[3] = new PhantomSample[1];
            pSample_Intro_Asking[3][0] = pSample_OldManIntro_Asking_1;

            pSample_Counter = new PhantomSample[4][];
            pSample_Counter[0] = new PhantomSample[1];
            pSample_Counter[0][0] = pSample_Rick_Counter_1;
            pSample_Counter[1] = new PhantomSample[1];
            pSample_Counter[1][0] = pSample_Corey_Counter_1;
            pSample_Counter[2] = new PhantomSample[1];
            pSample_Counter[2][0] = pSample_Chumlee_Counter_1;
            pSample_Counter[3] = new PhantomSample[1];
            pSample_Counter[3][0] = pSample_OldMan_Counter_1;

            pSample_FinalCounter = new PhantomSample[4][];
            pSample_FinalCounter[0] = new PhantomSample[1];
            pSample_FinalCounter[0][0] = pSample_Rick_Final_Counter_1;
            pSample_FinalCounter[1] = new PhantomSample[1];
            pSample_FinalCounter[1][0] = pSample_Corey_Final_Counter_1;
            pSample_FinalCounter[2] = new PhantomSample[1];
            pSample_FinalCounter[2][0] = pSample_Chumlee_Final_Counter_1;
            pSample_FinalCounter[3] = new PhantomSample[1];
            pSample_FinalCounter[3][0] = pSample_OldMan_Final_Counter_1;

            pSample_Final_Offer = new PhantomSample[4][];
            pSample_Final_Offer[0] = new PhantomSample[1];
            pSample_Final_Offer[0][0] = pSample_Rick_Final_Offer_1;
            pSample_Final_Offer[1] = new PhantomSample[1];
            pSample_Final_Offer[1][0] = pSample_Corey_Final_Offer_1;
            pSample_Final_Offer[2] = new PhantomSample[1];
            pSample_Final_Offer[2][0] = pSample_Chumlee_Final_Offer_1;
            pSample_Final_Offer[3] = new PhantomSample[1];
            pSample_Final_Offer[3][0] = pSample_OldMan_Final_Offer_1;

            pSample_Player_Accept_Offer = new PhantomSample[4][];
            pSample_Player_Accept_Offer[0] = new PhantomSample[1];
            pSample_Player_Accept_Offer[0][0] = pSample_Rick_Player_Accept_Offer_1;
            pSample_Player_Accept_Offer[1] = new PhantomSample[1];
            pSample_Player_Accept_Offer[1][0] = pSample_Corey_Player_Accept_Offer_1;
            pSample_Player_Accept_Offer[2] = new PhantomSample[1];
            pSample_Player_Accept_Offer[2][0] = pSample_Chumlee_Player_Accept_Offer_1;
            pSample_Player_Accept_Offer[3] = new PhantomSample[1];
            pSample_Player_Accept_Offer[3][0] = pSample_OldMan_Player_Accept_Offer_1;

            // Built from the PS_Accept_Offer fields. The PS_Accepts fields loaded from the same
            // keys are not placed in any table here.
            pSample_PawnStar_Accept_Offer = new PhantomSample[4][];
            pSample_PawnStar_Accept_Offer[0] = new PhantomSample[1];
            pSample_PawnStar_Accept_Offer[0][0] = pSample_Rick_PS_Accept_Offer_1;
            pSample_PawnStar_Accept_Offer[1] = new PhantomSample[1];
            pSample_PawnStar_Accept_Offer[1][0] = pSample_Corey_PS_Accept_Offer_1;
            pSample_PawnStar_Accept_Offer[2] = new PhantomSample[1];
            pSample_PawnStar_Accept_Offer[2][0] = pSample_Chumlee_PS_Accept_Offer_1;
            pSample_PawnStar_Accept_Offer[3] = new PhantomSample[1];
            pSample_PawnStar_Accept_Offer[3][0] = pSample_OldMan_PS_Accept_Offer_1;

            pSample_Real = new PhantomSample[4][];
            pSample_Real[0] = new PhantomSample[1];
            pSample_Real[0][0] = pSample_Rick_Real_1;
            pSample_Real[1] = new PhantomSample[1];
            pSample_Real[1][0] = pSample_Corey_Real_1;
            pSample_Real[2] = new PhantomSample[1];
            pSample_Real[2][0] = pSample_Chumlee_Real_1;
            pSample_Real[3] = new PhantomSample[1];
            pSample_Real[3][0] = pSample_OldMan_Real_1;

            pSample_Fake = new PhantomSample[4][];
            pSample_Fake[0] = new PhantomSample[1];
            pSample_Fake[0][0] = pSample_Rick_Fake_1;
            pSample_Fake[1] = new PhantomSample[1];
            pSample_Fake[1][0] = pSample_Corey_Fake_1;
            pSample_Fake[2] = new PhantomSample[1];
            pSample_Fake[2][0] = pSample_Chumlee_Fake_1;
            pSample_Fake[3] = new PhantomSample[1];
            pSample_Fake[3][0] = pSample_OldMan_Fake_1;

            pSample_Valuable = new PhantomSample[4][];
            pSample_Valuable[0] = new PhantomSample[1];
            pSample_Valuable[0][0] = pSample_Rick_Valuable_1;
            pSample_Valuable[1] = new PhantomSample[1];
            pSample_Valuable[1][0] = pSample_Corey_Valuable_1;
            pSample_Valuable[2] = new PhantomSample[1];
            pSample_Valuable[2][0] = pSample_Chumlee_Valuable_1;
            pSample_Valuable[3] = new PhantomSample[1];
            pSample_Valuable[3][0] = pSample_OldMan_Valuable_1;

            // These five item and bonus clips are loaded only into single fields, not into any
            // table.
            pSample_ItemSelectEffect = GetPhantomSample("SND_Item_Select_Effect");
            pSample_ItemSelectMusic = GetPhantomSample("SND_Item_Selection_Music");
            pSample_TreasureBonus_BGMusic = GetPhantomSample("SND_TreasureBonus_BGMusic");
            pSample_ChumleeCowboy = GetPhantomSample("SND_Chumlee_Cowboy");
            pSample_ChumleeCowboy_BGMusic = GetPhantomSample("SND_ChumleeCowboy_BGMusic");

            // HYDRA_MAIN_SOUND_SELECTIONS
            this.pSamples_MainSelections[0] = new PhantomSample[4];
            this.pSamples_MainSelections[0][0] = this.pSample_RickMainSelection_01;
            this.pSamples_MainSelections[1] = new PhantomSample[4];
            this.pSamples_MainSelections[1][0] = this.pSample_CoreyMainSelection_01;
            this.pSamples_MainSelections[2] = new PhantomSample[4];
            this.pSamples_MainSelections[2][0] = this.pSample_ChumLeeMainSelection_01;
            this.pSamples_MainSelections[3] = new PhantomSample[4];
            this.pSamples_MainSelections[3][0] = this.pSample_OldManMainSelection_01;

            #endregion

            #region PARTICLESYSTEMS

            // The name BigWin must match the WrappedAssetData registered in InitAssetConfigs.
            pParticleSystem_BigWin = GetNewParticleSystem("BigWin");

            #endregion

            #region FONTS

            // The first argument names the font JSON file registered in InitAssetConfigs, and the
            // second is the prefix of that font's entries. Nine fonts come from FontsOne1.
            pFont_ChumleeBonus = GetPhantomFont("FontsOne1", "ChumleeBonus_");
            pFont_FreeGamesMultiplier = GetPhantomFont("FontsOne1", "FGMultiplier_");
            pFont_FreeGames = GetPhantomFont("FontsOne1", "FreeGames_");
            pFont_GoldBonus = GetPhantomFont("FontsOne1", "GoldBonus_");
            pFont_ItemDescTile = GetPhantomFont("FontsOne1", "ItemDescTitle_");
            pFont_ItemDesc = GetPhantomFont("FontsOne1", "ItemDesc_");
            pFont_LargeGreen = GetPhantomFont("FontsOne1", "LargeGreen_");
            pFont_PawnBonusTally = GetPhantomFont("FontsOne1", "PawnBonusTally_");
            pFont_PickItem = GetPhantomFont("FontsOne1", "PickItem_");

            // The remaining three fonts come from FontsTwo1.
            pFont_SilverBonus = GetPhantomFont("FontsTwo1", "SilverBonus_");
            pFont_SymbolFont = GetPhantomFont("FontsTwo1", "SymbolFont_");
            pFont_WinMeterFont = GetPhantomFont("FontsTwo1", "WinMeter_");

            #endregion

            #region MATHDATA
            // Resolves the PawnStars96 text asset registered as math data in InitAssetConfigs; the
            // two flags are passed as false.
            pMathLoader_PawnStars = this.GetMathLoader("PawnStars96", false, false);
            #endregion

            // Runs last and resolves the PawnStarsUnity_ScreenCoords text asset registered in
            // InitAssetConfigs.
            this.pCoordLoader = GetCoordLoader("PawnStarsUnity_ScreenCoords");
           
        }
    }
}
