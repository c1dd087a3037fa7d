/*
 * Declares where every sound, animation, font, texture, coordinate and math asset for this game
 * comes from, and once loading is done fetches each one into a public field for game code to read.
 * The work runs in two passes. InitAssetConfigs registers file keys in one AssetConfig for the
 * PiratesOfTheGoldenShores.unity3d bundle, after the base class adds its own configs.
 * InitializeAssets later turns those same keys into loaders, samples, tile maps and compositions,
 * so every lookup string must match a registered key exactly. Array fields have fixed sizes and a
 * fixed fill order, so index positions, not names, tie each piece of art or sound to the code that
 * reads it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.PiratesOfTheGoldenShores
{
    /// <summary>
    /// Subclass of AssetMap holding this game's assets. The constructor sets none of the fields, so
    /// each one stays null until InitializeAssets and its helpers assign it, and readers must wait
    /// for that pass.
    /// </summary>
    public class PiratesOfTheGoldenShoresAssetMap : AssetMap
    {
        /// <summary>
        /// Coordinate data read from the PGS_CoordFile text asset. InitAEComps takes rectangle 5
        /// from it to clip four symbol compositions, so this field must be set before InitAEComps
        /// runs.
        /// </summary>
        public CoordLoader cl_PGS;
        /// <summary>
        /// Math data read from the PiratesOfTheGoldenShores96 text asset by GetMathLoader, called
        /// with both boolean flags false.
        /// </summary>
        public MathLoader ml_PGS;

        /// <summary>
        /// Thirteen symbol tile maps filled by InitSymbolTextures. Index 0 is SYM_XX_Wild and index
        /// 12 is SYM_XX_Chest, with the other eleven in between in the order set there.
        /// </summary>
        public AnimatingTileMap[] pAnim_MainSymbols;

        /// <summary>
        /// Font fetched from the Fonts1 source, with TallyFont_ passed as the second key.
        /// </summary>
        public PhantomFont pFont_TallyFont;

        /// <summary>
        /// Eighteen bang-up tunes where index i holds the tune numbered i + 1. For example, index 9
        /// holds BU10_TUNE_100.
        /// </summary>
        public PhantomSample[] pSample_Bangups;
        /// <summary>
        /// Shares the indexing of pSample_Bangups, so Stingers[i] belongs to the same tier as
        /// Bangups[i]. Indices 0 to 2 hold null because no stinger is registered for BU1 to BU3, so
        /// callers must check for null before playing.
        /// </summary>
        public PhantomSample[] pSample_Stingers;
        public PhantomSample pSample_CURTAIN_RAISE;
        public PhantomSample pSample_DSAP_AWARD;
        public PhantomSample pSample_END_CURTAIN;
        public PhantomSample pSample_Feature_Trigger;
        public PhantomSample pSample_Free_Spin_Music;
        public PhantomSample pSample_Free_Spins_Trigger;
        public PhantomSample pSample_FREE_GAME_CURTAIN;
        public PhantomSample pSample_PIRATE_ROPECLIMB2;
        public PhantomSample pSample_PIRATE_ROPEJUMP1;
        public PhantomSample pSample_PIRATE_ROPEJUMP2;
        public PhantomSample pSample_Pirates_Game_Intro;
        public PhantomSample pSample_PIRATES_GOLDEN_SHORE_END;
        public PhantomSample pSample_PIRATES_GOLDEN_SHORE_INTRO;
        public PhantomSample pSample_PIRATES_GOLDEN_SHORE_LOOP;
        /// <summary>
        /// Five scatter sounds, where index i holds Reel_Scatter(i + 1). For example, index 0 holds
        /// Reel_Scatter1.
        /// </summary>
        public PhantomSample[] pSample_Reel_Scatters;
        public PhantomSample pSample_Reel_Stop;
        public PhantomSample pSample_TREASURECHEST_REVEAL;
        public PhantomSample pSample_Turbo_Spin;

        /// <summary>
        /// Four chest compositions. Index i is loaded from the key with suffix 0i, so index 0 holds
        /// ANM_FS_Chest_00 and index 3 holds ANM_FS_Chest_03.
        /// </summary>
        public AnimatingAEComposition[] ANM_FS_Chest_AEComps;
        /// <summary>
        /// Five compositions loaded from PAY_P1 to PAY_P5, so each index is one less than its file
        /// number: index 0 is P1 and index 4 is P5.
        /// </summary>
        public AnimatingAEComposition[] PAY_AEComps;

        public AnimatingAEComposition ANM_FS_BaseFrame_AEComp;
        public AnimatingAEComposition ANM_FS_Climb_AEComp;
        public AnimatingAEComposition ANM_FS_Hanging_AEComp;
        public AnimatingAEComposition ANM_FS_Hanging_Wild_AEComp;
        public AnimatingAEComposition ANM_FS_Reset_Wild_AEComp;
        public AnimatingAEComposition ANM_FS_Tally_AEComp;
        public AnimatingAEComposition ANM_FS_Tally_Drop_AEComp;
        public AnimatingAEComposition ANM_FS_Tally_Reset_AEComp;
        public AnimatingAEComposition ANM_FS_Grab_AEComp;
        public AnimatingAEComposition ANM_FS_Jump_Base_AEComp;
        public AnimatingAEComposition ANM_FS_Jump_Top_AEComp;
        public AnimatingAEComposition ANM_FS_Reset_AEComp;
        public AnimatingAEComposition ANM_FS_Swing_Loop_AEComp;
        /// <summary>
        /// The two Swing Out fields end in AECompData, unlike their ANM_FS neighbours, but they
        /// still hold loaded compositions. Their field names match their lookup keys letter for
        /// letter.
        /// </summary>
        public AnimatingAEComposition ANM_FS_Swing_Loop_Out_AECompData;
        public AnimatingAEComposition ANM_FS_Swing_Once_Out_AECompData;
        public AnimatingAEComposition FRM_XX_L0_AEComp;
        public AnimatingAEComposition FRM_XX_L1_AEComp;
        public AnimatingAEComposition PLT_XX_Back_AEComp;
        /// <summary>
        /// Five payline compositions whose indices do not follow the file suffixes. Indices 0 to 2
        /// match PayLine_00 to PayLine_02, while index 3 holds PayLine_05 and index 4 holds
        /// PayLine_06.
        /// </summary>
        public AnimatingAEComposition[] PayLines_AECompData;
        /// <summary>
        /// InitAEComps sets the four Chest_Star compositions to loop straight after loading. The
        /// FreeGames and free-spin Wild sets beside them get no loop flag.
        /// </summary>
        public AnimatingAEComposition SYM_FS_Chest_Star_1FG_AECompData;
        public AnimatingAEComposition SYM_FS_Chest_Star_2FG_AECompData;
        public AnimatingAEComposition SYM_FS_Chest_Star_3FG_AECompData;
        public AnimatingAEComposition SYM_FS_Chest_Star_5FG_AECompData;
        public AnimatingAEComposition SYM_FS_FreeGames_1_AECompData;
        public AnimatingAEComposition SYM_FS_FreeGames_2_AECompData;
        public AnimatingAEComposition SYM_FS_FreeGames_3_AECompData;
        public AnimatingAEComposition SYM_FS_FreeGames_5_AECompData;
        public AnimatingAEComposition SYM_FS_Wild_1X_AECompData;
        public AnimatingAEComposition SYM_FS_Wild_2X_AECompData;
        public AnimatingAEComposition SYM_FS_Wild_3X_AECompData;
        public AnimatingAEComposition SYM_FS_Wild_5X_AECompData;
        public AnimatingAEComposition SYM_XX_Capt_AECompData;
        public AnimatingAEComposition SYM_XX_Capt_Over_AECompData;
        public AnimatingAEComposition SYM_XX_Chest_AECompData;
        public AnimatingAEComposition SYM_XX_Chest_Over_AECompData;
        public AnimatingAEComposition SYM_XX_Lady_AECompData;
        public AnimatingAEComposition SYM_XX_Lady_Over_AECompData;
        public AnimatingAEComposition SYM_XX_Wild_AECompData;
        public AnimatingAEComposition SYM_XX_Pistols_CompData;
        public AnimatingAEComposition SYM_XX_Medal_AECompData;
        public AnimatingAEComposition SYM_XX_Map_AECompData;
        public AnimatingAEComposition SYM_XX_9_AECompData;
        public AnimatingAEComposition SYM_XX_10_AECompData;
        public AnimatingAEComposition SYM_XX_Jack_AECompData;
        public AnimatingAEComposition SYM_XX_Queen_AECompData;
        public AnimatingAEComposition SYM_XX_King_AECompData;
        public AnimatingAEComposition SYM_XX_Ace_AECompData;

        /// <summary>
        /// Texture fetched by name through GetPhantomTextureFromJSON. Unlike the samples and
        /// compositions, its key is not among the AddFileToLoad entries.
        /// </summary>
        public PhantomTexture pTexture_FRM_XX_L1_Base;

        /// <summary>
        /// Passes the atlas straight to AssetMap and does nothing else, so no asset is registered
        /// or fetched yet.
        /// </summary>
        public PiratesOfTheGoldenShoresAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        /// <summary>
        /// First pass: records what to load and fetches nothing. Every key listed here becomes a
        /// name that InitializeAssets or one of its helpers later looks up, so adding an asset
        /// means adding it in both places with the same spelling.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Runs first, so the base class's configs sit ahead of this game's bundle in
            // assetConfigs.
            base.InitAssetConfigs();

            // One config covers the whole game, so every file added below is expected inside
            // PiratesOfTheGoldenShores.unity3d.
            AssetConfig aconfigBundle = new AssetConfig("PiratesOfTheGoldenShores.unity3d");

            // Implied JSON filename
            AssetMapHelper.AddJsonFilesToAssetConfig(aconfigBundle, "Alpha", 1);
            // Each helper call registers JSON files under a prefix with a count: one Alpha set,
            // three NonAlpha sets and one Fonts set. InitPhantomFonts later reads a source called
            // Fonts1, which has to be a name that this Fonts registration provides.
            AssetMapHelper.AddJsonFilesToAssetConfig(aconfigBundle, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(aconfigBundle, "Fonts", 1);

            // Text assets. The coordinate file feeds cl_PGS and the math file feeds ml_PGS, and
            // both keys must match the strings used in InitializeAssets.
            aconfigBundle.AddFileToLoad(new AssetData("PGS_CoordFile", AssetType.Text));
            aconfigBundle.AddFileToLoad(new AssetData("PiratesOfTheGoldenShores96", AssetType.Text));

            //Sounds

            aconfigBundle.AddFileToLoad(new AssetData("BU1_TUNE_2", "BU1_TUNE_2", AssetType.Audio));
            // Each bang-up tune is registered with the same string in both arguments.
            // InitPhantomSamples fetches each one by that string and fills pSample_Bangups in this
            // same order, BU1 to BU18.
            aconfigBundle.AddFileToLoad(new AssetData("BU2_TUNE_5", "BU2_TUNE_5", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU3_TUNE_7", "BU3_TUNE_7", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU4_TUNE_10", "BU4_TUNE_10", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU5_TUNE_15", "BU5_TUNE_15", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU6_TUNE_20", "BU6_TUNE_20", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU7_TUNE_30", "BU7_TUNE_30", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU8_TUNE_50", "BU8_TUNE_50", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU9_TUNE_70", "BU9_TUNE_70", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU10_TUNE_100", "BU10_TUNE_100", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU11_TUNE_200", "BU11_TUNE_200", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU12_TUNE_500", "BU12_TUNE_500", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU13_TUNE_1k", "BU13_TUNE_1k", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU14_TUNE_2k", "BU14_TUNE_2k", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU15_TUNE_5k", "BU15_TUNE_5k", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU16_TUNE_10k", "BU16_TUNE_10k", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU17_TUNE_20k", "BU17_TUNE_20k", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU18_TUNE_50k", "BU18_TUNE_50k", AssetType.Audio));

            // Stingers start at BU4, so the first three tiers have none. That is why
            // InitPhantomSamples sets the first three pSample_Stingers slots to null.
            aconfigBundle.AddFileToLoad(new AssetData("BU4_TUNE_10_Stinger", "BU4_TUNE_10_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU5_TUNE_15_Stinger", "BU5_TUNE_15_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU6_TUNE_20_Stinger", "BU6_TUNE_20_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU7_TUNE_30_Stinger", "BU7_TUNE_30_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU8_TUNE_50_Stinger", "BU8_TUNE_50_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU9_TUNE_70_Stinger", "BU9_TUNE_70_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU10_TUNE_100_Stinger", "BU10_TUNE_100_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU11_TUNE_200_Stinger", "BU11_TUNE_200_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU12_TUNE_500_Stinger", "BU12_TUNE_500_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU13_TUNE_1k_Stinger", "BU13_TUNE_1k_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU14_TUNE_2k_Stinger", "BU14_TUNE_2k_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU15_TUNE_5k_Stinger", "BU15_TUNE_5k_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU16_TUNE_10k_Stinger", "BU16_TUNE_10k_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU17_TUNE_20k_Stinger", "BU17_TUNE_20k_Stinger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("BU18_TUNE_50k_Stinger", "BU18_TUNE_50k_Stinger", AssetType.Audio));
            // Single cues. InitPhantomSamples fetches each one into its own field, using a key
            // identical to the one registered here.
            aconfigBundle.AddFileToLoad(new AssetData("CURTAIN_RAISE", "CURTAIN_RAISE", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("DSAP_AWARD", "DSAP_AWARD", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("END_CURTAIN", "END_CURTAIN", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Feature_Trigger", "Feature_Trigger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Free_Spin_Music", "Free_Spin_Music", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Free_Spins_Trigger", "Free_Spins_Trigger", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("FREE_GAME_CURTAIN", "FREE_GAME_CURTAIN", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("PIRATE_ROPECLIMB2", "PIRATE_ROPECLIMB2", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("PIRATE_ROPEJUMP1", "PIRATE_ROPEJUMP1", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("PIRATE_ROPEJUMP2", "PIRATE_ROPEJUMP2", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Pirates_Game_Intro", "Pirates_Game_Intro", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("PIRATES_GOLDEN_SHORE_END", "PIRATES_GOLDEN_SHORE_END", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("PIRATES_GOLDEN_SHORE_INTRO", "PIRATES_GOLDEN_SHORE_INTRO", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("PIRATES_GOLDEN_SHORE_LOOP", "PIRATES_GOLDEN_SHORE_LOOP", AssetType.Audio));
            // Five scatter cues, numbered 1 to 5, fetched into pSample_Reel_Scatters at indices 0
            // to 4.
            aconfigBundle.AddFileToLoad(new AssetData("Reel_Scatter1", "Reel_Scatter1", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Reel_Scatter2", "Reel_Scatter2", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Reel_Scatter3", "Reel_Scatter3", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Reel_Scatter4", "Reel_Scatter4", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Reel_Scatter5", "Reel_Scatter5", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Reel_Stop", "Reel_Stop", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("TREASURECHEST_REVEAL", "TREASURECHEST_REVEAL", AssetType.Audio));
            aconfigBundle.AddFileToLoad(new AssetData("Turbo_Spin", "Turbo_Spin", AssetType.Audio));

            // AE Comps
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_BaseFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Each composition registration carries the inherited viewWidth and viewHeight.
            // InitAEComps rebuilds the four Chest keys from a loop index, so their two-digit
            // suffixes must stay 00 to 03 with no gap.
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Chest_00_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Chest_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Chest_02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Chest_03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Climb_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Grab_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Hanging_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Hanging_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Jump_Base_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Jump_Top_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Reset_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Reset_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Swing_Loop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Swing_Loop_Out_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Swing_Once_Out_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Tally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Tally_Drop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("ANM_FS_Tally_Reset_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("FRM_XX_L0_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("FRM_XX_L1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PLT_XX_Back_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The PAY keys run P1 to P5 because InitAEComps builds them from i + 1. Starting them
            // at P0 would break the lookup.
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PAY_P1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PAY_P2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PAY_P3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PAY_P4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PAY_P5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Only paylines 00, 01, 02, 05 and 06 are registered. The numbers skip 03 and 04, so
            // InitAEComps names each payline explicitly instead of using a loop.
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PayLine_00_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PayLine_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PayLine_02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PayLine_05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("PayLine_06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Chest_Star and FreeGames each come in 1, 2, 3 and 5 variants, one for each of the
            // four fields of that kind.
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_Chest_Star_1FG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_Chest_Star_2FG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_Chest_Star_3FG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_Chest_Star_5FG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_FreeGames_1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_FreeGames_2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_FreeGames_3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_FreeGames_5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_Wild_1X_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_Wild_2X_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_Wild_3X_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_FS_Wild_5X_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Capt, Chest, Lady and Wild each have a base composition and an Over companion. Only
            // the base ones get a clip rectangle in InitAEComps.
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Capt_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Capt_Over_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Chest_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Chest_Over_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Lady_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Lady_Over_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // This key is SYM_XX_Pistols_CompData, without AE, and both the field and its lookup
            // use that exact spelling.
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Pistols_CompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Medal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Map_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_9_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_10_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Jack_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Queen_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_King_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            aconfigBundle.AddFileToLoad(new WrappedAssetData("SYM_XX_Ace_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Adds the finished config after whatever the base class put in assetConfigs.
            assetConfigs.Add(aconfigBundle);
        }

        /// <summary>
        /// Second pass: turns the registered keys into usable objects and stores them in the public
        /// fields.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Base assets are resolved first, before any of this game's helpers run.
            base.InitializeAssets();

            // Must run before InitAEComps, which calls cl_PGS.GetRect. If the order were swapped,
            // cl_PGS would still be null there and the call would throw.
            cl_PGS = GetCoordLoader("PGS_CoordFile");
            ml_PGS = GetMathLoader("PiratesOfTheGoldenShores96", false, false);

            // The font, texture, sample and symbol helpers read none of each other's fields, so
            // their order among themselves does not matter. InitAEComps is the only helper here
            // that depends on cl_PGS.
            InitPhantomFonts();
            InitPhantomTextures();
            InitPhantomSamples();
            InitSymbolTextures();


            InitAEComps();
        }

        /// <summary>
        /// Fetches every composition registered in the AE Comps block. It uses loops for the evenly
        /// numbered Chest and PAY sets and explicit keys for the rest, then sets loop flags or clip
        /// rectangles on a few of them.
        /// </summary>
        void InitAEComps()
        {
            // Size 4 matches the four Chest keys registered, 00 through 03.
            ANM_FS_Chest_AEComps = new AnimatingAEComposition[ 4 ];

            for ( int i = 0; i < ANM_FS_Chest_AEComps.Length; ++i )
            {
                // Builds the key from i. For i = 2 the parts are ANM_FS_Chest_0, 2 and
                // _AECompData, giving ANM_FS_Chest_02_AECompData. The single 0 prefix only
                // produces two digits while i stays below 10, and the array size of 4 keeps it
                // there.
                ANM_FS_Chest_AEComps[ i ] = GetAeComposition( "ANM_FS_Chest_0" + i.ToString( ) + "_AECompData" );
            }

            PAY_AEComps = new AnimatingAEComposition[ 5 ];

            for ( int i = 0; i < PAY_AEComps.Length; ++i )
            {
                // Shifted by one: i = 0 asks for PAY_P1_AECompData and i = 4 asks for
                // PAY_P5_AECompData.
                PAY_AEComps[ i ] = GetAeComposition( "PAY_P" + ( i + 1 ).ToString( ) + "_AECompData" );
            }

            ANM_FS_BaseFrame_AEComp = GetAeComposition( "ANM_FS_BaseFrame_AECompData" );
            ANM_FS_Climb_AEComp = GetAeComposition( "ANM_FS_Climb_AECompData" );

            ANM_FS_Hanging_AEComp = GetAeComposition( "ANM_FS_Hanging_AECompData" );
            // Only Hanging is set to loop in this group. Hanging_Wild, Grab, Jump, Reset, Swing
            // and Tally keep whatever loop setting they load with.
            ANM_FS_Hanging_AEComp.SetLoopFlag( true );

            ANM_FS_Hanging_Wild_AEComp = GetAeComposition( "ANM_FS_Hanging_Wild_AECompData" );

            ANM_FS_Grab_AEComp = GetAeComposition( "ANM_FS_Grab_AECompData" );

            ANM_FS_Jump_Base_AEComp = GetAeComposition( "ANM_FS_Jump_Base_AECompData" );
            ANM_FS_Jump_Top_AEComp = GetAeComposition( "ANM_FS_Jump_Top_AECompData" );

            ANM_FS_Reset_AEComp = GetAeComposition( "ANM_FS_Reset_AECompData" );
            ANM_FS_Reset_Wild_AEComp = GetAeComposition( "ANM_FS_Reset_Wild_AECompData" );

            ANM_FS_Swing_Loop_AEComp = GetAeComposition( "ANM_FS_Swing_Loop_AECompData" );
            ANM_FS_Swing_Loop_Out_AECompData = GetAeComposition( "ANM_FS_Swing_Loop_Out_AECompData" );
            ANM_FS_Swing_Once_Out_AECompData = GetAeComposition( "ANM_FS_Swing_Once_Out_AECompData" );

            ANM_FS_Tally_AEComp = GetAeComposition( "ANM_FS_Tally_AECompData" );
            ANM_FS_Tally_Drop_AEComp = GetAeComposition( "ANM_FS_Tally_Drop_AECompData" );
            ANM_FS_Tally_Reset_AEComp = GetAeComposition( "ANM_FS_Tally_Reset_AECompData" );

            FRM_XX_L0_AEComp = GetAeComposition( "FRM_XX_L0_AECompData" );
            FRM_XX_L1_AEComp = GetAeComposition( "FRM_XX_L1_AECompData" );

            PLT_XX_Back_AEComp = GetAeComposition( "PLT_XX_Back_AECompData" );

            // Filled by hand because the registered payline numbers are not contiguous.
            PayLines_AECompData = new AnimatingAEComposition[ 5 ];
            PayLines_AECompData[ 0 ] = GetAeComposition( "PayLine_00_AECompData" );
            PayLines_AECompData[ 1 ] = GetAeComposition( "PayLine_01_AECompData" );
            PayLines_AECompData[ 2 ] = GetAeComposition( "PayLine_02_AECompData" );
            // Index 3 takes PayLine_05 and index 4 takes PayLine_06. Code that reads this array by
            // index gets those lines, not 03 and 04.
            PayLines_AECompData[ 3 ] = GetAeComposition( "PayLine_05_AECompData" );
            PayLines_AECompData[ 4 ] = GetAeComposition( "PayLine_06_AECompData" );

            SYM_FS_Chest_Star_1FG_AECompData = GetAeComposition( "SYM_FS_Chest_Star_1FG_AECompData" );
            // Each Chest_Star variant is set to loop straight after it is fetched. The same call
            // follows all four of them, 1FG to 5FG.
            SYM_FS_Chest_Star_1FG_AECompData.SetLoopFlag( true );

            SYM_FS_Chest_Star_2FG_AECompData = GetAeComposition( "SYM_FS_Chest_Star_2FG_AECompData" );
            SYM_FS_Chest_Star_2FG_AECompData.SetLoopFlag( true );

            SYM_FS_Chest_Star_3FG_AECompData = GetAeComposition( "SYM_FS_Chest_Star_3FG_AECompData" );
            SYM_FS_Chest_Star_3FG_AECompData.SetLoopFlag( true );

            SYM_FS_Chest_Star_5FG_AECompData = GetAeComposition( "SYM_FS_Chest_Star_5FG_AECompData" );
            SYM_FS_Chest_Star_5FG_AECompData.SetLoopFlag( true );

            SYM_FS_FreeGames_1_AECompData = GetAeComposition( "SYM_FS_FreeGames_1_AECompData" );
            SYM_FS_FreeGames_2_AECompData = GetAeComposition( "SYM_FS_FreeGames_2_AECompData" );
            SYM_FS_FreeGames_3_AECompData = GetAeComposition( "SYM_FS_FreeGames_3_AECompData" );
            SYM_FS_FreeGames_5_AECompData = GetAeComposition( "SYM_FS_FreeGames_5_AECompData" );

            SYM_XX_Capt_AECompData = GetAeComposition( "SYM_XX_Capt_AECompData" );
            // Capt, Chest, Lady and Wild get a clip rectangle from coordinate entry 5 of cl_PGS.
            // Their Over compositions, fetched right after, do not get one.
            SYM_XX_Capt_AECompData.CreateRelativeClipRect( cl_PGS.GetRect( 5 ) ); // clippen Maske

            SYM_XX_Capt_Over_AECompData = GetAeComposition( "SYM_XX_Capt_Over_AECompData" );

            SYM_XX_Chest_AECompData = GetAeComposition( "SYM_XX_Chest_AECompData" );
            SYM_XX_Chest_AECompData.CreateRelativeClipRect( cl_PGS.GetRect( 5 ) ); // clippen Maske

            SYM_XX_Chest_Over_AECompData = GetAeComposition( "SYM_XX_Chest_Over_AECompData" );

            SYM_XX_Lady_AECompData = GetAeComposition( "SYM_XX_Lady_AECompData" );
            SYM_XX_Lady_AECompData.CreateRelativeClipRect( cl_PGS.GetRect( 5 ) ); // clippen Maske

            SYM_XX_Lady_Over_AECompData = GetAeComposition( "SYM_XX_Lady_Over_AECompData" );

            SYM_XX_Wild_AECompData = GetAeComposition( "SYM_XX_Wild_AECompData" );
            SYM_XX_Wild_AECompData.CreateRelativeClipRect( cl_PGS.GetRect( 5 ) ); // clippen Maske

            SYM_XX_Medal_AECompData = GetAeComposition( "SYM_XX_Medal_AECompData" );
            SYM_XX_Map_AECompData = GetAeComposition( "SYM_XX_Map_AECompData" );
            // Looks up the Pistols key without AE, matching how it was registered.
            SYM_XX_Pistols_CompData = GetAeComposition( "SYM_XX_Pistols_CompData" );
            SYM_XX_Ace_AECompData = GetAeComposition( "SYM_XX_Ace_AECompData" );
            SYM_XX_King_AECompData = GetAeComposition( "SYM_XX_King_AECompData" );
            SYM_XX_Queen_AECompData = GetAeComposition( "SYM_XX_Queen_AECompData" );
            SYM_XX_Jack_AECompData = GetAeComposition( "SYM_XX_Jack_AECompData" );
            SYM_XX_10_AECompData = GetAeComposition( "SYM_XX_10_AECompData" );
            SYM_XX_9_AECompData = GetAeComposition( "SYM_XX_9_AECompData" );

            // The four free-spin wilds come in 1X, 2X, 3X and 5X, and each one is fetched by its
            // own key.
            SYM_FS_Wild_1X_AECompData = GetAeComposition( "SYM_FS_Wild_1X_AECompData" );
            SYM_FS_Wild_2X_AECompData = GetAeComposition( "SYM_FS_Wild_2X_AECompData" );
            SYM_FS_Wild_3X_AECompData = GetAeComposition( "SYM_FS_Wild_3X_AECompData" );
            SYM_FS_Wild_5X_AECompData = GetAeComposition( "SYM_FS_Wild_5X_AECompData" );
        }

        /// <summary>
        /// Fills pFont_TallyFont, the only font field in this map.
        /// </summary>
        void InitPhantomFonts()
        {
            // Fonts1 names the source, which the Fonts registration in InitAssetConfigs has to
            // provide.
            pFont_TallyFont = GetPhantomFont( "Fonts1", "TallyFont_" );
        }

        void InitPhantomTextures()
        {
            // The key FRM_XX_L1_Base differs from the FRM_XX_L1_AECompData composition key and is
            // resolved by a different getter.
            pTexture_FRM_XX_L1_Base = GetPhantomTextureFromJSON("FRM_XX_L1_Base");
        }

        /// <summary>
        /// Fills the sound fields in the same order they were registered: bang-ups, stingers,
        /// single cues, then scatters and the last three cues.
        /// </summary>
        void InitPhantomSamples()
        {
            // Bangups
            pSample_Bangups = new PhantomSample[ 18 ];

            // Each index equals its tier number minus one, so BU1 lands at index 0 and BU18 at
            // index 17.
            pSample_Bangups[ 0 ] = GetPhantomSample( "BU1_TUNE_2" );
            pSample_Bangups[ 1 ] = GetPhantomSample( "BU2_TUNE_5" );
            pSample_Bangups[ 2 ] = GetPhantomSample( "BU3_TUNE_7" );
            pSample_Bangups[ 3 ] = GetPhantomSample( "BU4_TUNE_10" );
            pSample_Bangups[ 4 ] = GetPhantomSample( "BU5_TUNE_15" );
            pSample_Bangups[ 5 ] = GetPhantomSample( "BU6_TUNE_20" );
            pSample_Bangups[ 6 ] = GetPhantomSample( "BU7_TUNE_30" );
            pSample_Bangups[ 7 ] = GetPhantomSample( "BU8_TUNE_50" );
            pSample_Bangups[ 8 ] = GetPhantomSample( "BU9_TUNE_70" );
            pSample_Bangups[ 9 ] = GetPhantomSample( "BU10_TUNE_100" );
            pSample_Bangups[ 10 ] = GetPhantomSample( "BU11_TUNE_200" );
            pSample_Bangups[ 11 ] = GetPhantomSample( "BU12_TUNE_500" );
            pSample_Bangups[ 12 ] = GetPhantomSample( "BU13_TUNE_1k" );
            pSample_Bangups[ 13 ] = GetPhantomSample( "BU14_TUNE_2k" );
            pSample_Bangups[ 14 ] = GetPhantomSample( "BU15_TUNE_5k" );
            pSample_Bangups[ 15 ] = GetPhantomSample( "BU16_TUNE_10k" );
            pSample_Bangups[ 16 ] = GetPhantomSample( "BU17_TUNE_20k" );
            pSample_Bangups[ 17 ] = GetPhantomSample( "BU18_TUNE_50k" );

            // Same size as pSample_Bangups, so one index can read both arrays for the same tier.
            pSample_Stingers = new PhantomSample[ 18 ];

            // There is no stinger for the first three tiers. These slots are set to null so the
            // array still lines up with pSample_Bangups.
            pSample_Stingers[ 0 ] = null;
            pSample_Stingers[ 1 ] = null;
            pSample_Stingers[ 2 ] = null;
            // Index 3 holds BU4_TUNE_10_Stinger, the same tier as pSample_Bangups[3].
            pSample_Stingers[ 3 ] = GetPhantomSample( "BU4_TUNE_10_Stinger" );
            pSample_Stingers[ 4 ] = GetPhantomSample( "BU5_TUNE_15_Stinger" );
            pSample_Stingers[ 5 ] = GetPhantomSample( "BU6_TUNE_20_Stinger" );
            pSample_Stingers[ 6 ] = GetPhantomSample( "BU7_TUNE_30_Stinger" );
            pSample_Stingers[ 7 ] = GetPhantomSample( "BU8_TUNE_50_Stinger" );
            pSample_Stingers[ 8 ] = GetPhantomSample( "BU9_TUNE_70_Stinger" );
            pSample_Stingers[ 9 ] = GetPhantomSample( "BU10_TUNE_100_Stinger" );
            pSample_Stingers[ 10 ] = GetPhantomSample( "BU11_TUNE_200_Stinger" );
            pSample_Stingers[ 11 ] = GetPhantomSample( "BU12_TUNE_500_Stinger" );
            pSample_Stingers[ 12 ] = GetPhantomSample( "BU13_TUNE_1k_Stinger" );
            pSample_Stingers[ 13 ] = GetPhantomSample( "BU14_TUNE_2k_Stinger" );
            pSample_Stingers[ 14 ] = GetPhantomSample( "BU15_TUNE_5k_Stinger" );
            pSample_Stingers[ 15 ] = GetPhantomSample( "BU16_TUNE_10k_Stinger" );
            pSample_Stingers[ 16 ] = GetPhantomSample( "BU17_TUNE_20k_Stinger" );
            pSample_Stingers[ 17 ] = GetPhantomSample( "BU18_TUNE_50k_Stinger" );

            // Others
            pSample_CURTAIN_RAISE = GetPhantomSample( "CURTAIN_RAISE" );
            // Each single cue field gets the sample whose key matches the suffix of the field
            // name.
            pSample_DSAP_AWARD = GetPhantomSample( "DSAP_AWARD" );
            pSample_END_CURTAIN = GetPhantomSample( "END_CURTAIN" );
            pSample_Feature_Trigger = GetPhantomSample( "Feature_Trigger" );
            pSample_Free_Spin_Music = GetPhantomSample( "Free_Spin_Music" );
            pSample_Free_Spins_Trigger = GetPhantomSample( "Free_Spins_Trigger" );
            pSample_FREE_GAME_CURTAIN = GetPhantomSample( "FREE_GAME_CURTAIN" );
            pSample_PIRATE_ROPECLIMB2 = GetPhantomSample( "PIRATE_ROPECLIMB2" );
            pSample_PIRATE_ROPEJUMP1 = GetPhantomSample( "PIRATE_ROPEJUMP1" );
            pSample_PIRATE_ROPEJUMP2 = GetPhantomSample( "PIRATE_ROPEJUMP2" );
            pSample_Pirates_Game_Intro = GetPhantomSample( "Pirates_Game_Intro" );
            pSample_PIRATES_GOLDEN_SHORE_END = GetPhantomSample( "PIRATES_GOLDEN_SHORE_END" );
            pSample_PIRATES_GOLDEN_SHORE_INTRO = GetPhantomSample( "PIRATES_GOLDEN_SHORE_INTRO" );
            pSample_PIRATES_GOLDEN_SHORE_LOOP = GetPhantomSample( "PIRATES_GOLDEN_SHORE_LOOP" );

            // Written out rather than looped: the names run from 1 to 5 while the indices run from
            // 0 to 4.
            pSample_Reel_Scatters = new PhantomSample[ 5 ];

            pSample_Reel_Scatters[ 0 ] = GetPhantomSample( "Reel_Scatter1" );
            pSample_Reel_Scatters[ 1 ] = GetPhantomSample( "Reel_Scatter2" );
            pSample_Reel_Scatters[ 2 ] = GetPhantomSample( "Reel_Scatter3" );
            pSample_Reel_Scatters[ 3 ] = GetPhantomSample( "Reel_Scatter4" );
            pSample_Reel_Scatters[ 4 ] = GetPhantomSample( "Reel_Scatter5" );

            // The last three single cues, fetched after the scatter array.
            pSample_Reel_Stop = GetPhantomSample( "Reel_Stop" );
            pSample_TREASURECHEST_REVEAL = GetPhantomSample( "TREASURECHEST_REVEAL" );
            pSample_Turbo_Spin = GetPhantomSample( "Turbo_Spin" );
        }

        /// <summary>
        /// Builds one animating tile map for each main symbol, in a fixed order, through
        /// CreateAnimatingTileMapForSymbol.
        /// </summary>
        void InitSymbolTextures()
        {
            // Thirteen slots, one for each symbol name below. Adding a symbol means raising this
            // size too, or the new assignment throws IndexOutOfRangeException.
            pAnim_MainSymbols = new AnimatingTileMap[ 13 ];

            // The index is the only thing that ties a slot to its symbol, so any code reading
            // pAnim_MainSymbols by index depends on this order.
            pAnim_MainSymbols[ 0 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Wild" );
            pAnim_MainSymbols[ 1 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Lady" );
            pAnim_MainSymbols[ 2 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Captain" );
            pAnim_MainSymbols[ 3 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Medal" );
            pAnim_MainSymbols[ 4 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Map" );
            pAnim_MainSymbols[ 5 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Pistols" );
            pAnim_MainSymbols[ 6 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Ace" );
            pAnim_MainSymbols[ 7 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_King" );
            pAnim_MainSymbols[ 8 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Queen" );
            pAnim_MainSymbols[ 9 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Jack" );
            pAnim_MainSymbols[ 10 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_10" );
            pAnim_MainSymbols[ 11 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_9" );
            // Chest sits last at index 12, after the card ranks and the 10 and 9.
            pAnim_MainSymbols[ 12 ] = CreateAnimatingTileMapForSymbol( "SYM_XX_Chest" );
        }

        /// <summary>
        /// Wraps one symbol's tile map in an AnimatingTileMap whose fixed settings are the same for
        /// all thirteen symbols.
        /// </summary>
        AnimatingTileMap CreateAnimatingTileMapForSymbol( string symbolName )
        {
            // GetPhantomTileMap takes a string array, so the single symbol name is wrapped in a
            // one-element array.
            PhantomTileMap ptilemap = GetPhantomTileMap( new string[] { symbolName } );
            // The cast gives the null a definite PhantomTileMap type when the compiler resolves
            // this constructor. The numeric arguments after it are the same for every symbol.
            return new AnimatingTileMap( ptilemap, (PhantomTileMap)null, 0, 0, 0, 16f, false, 0f, 0, 0 );
        }
    }
}
