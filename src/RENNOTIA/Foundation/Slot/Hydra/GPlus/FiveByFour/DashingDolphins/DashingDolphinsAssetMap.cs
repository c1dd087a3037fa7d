/*
 * Lists the assets for the Dashing Dolphins game and turns the loaded assets into ready-to-use
 * fields. InitAssetConfigs queues the JSON packs, a particle system, the audio clips and the
 * coordinate and math text files on one AssetConfig. InitializeAssets then looks each one up by
 * the same name strings and stores the results in public fields. Symbol artwork ends up in two
 * AssetMap arrays of SYMBOL_COUNT entries each, one for the main game and one for free spins,
 * indexed by the symbol ids in DashingDolphinsSlotEnums. Any name changed in one method has to be
 * changed in the other.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins {
    /// <summary>
    /// Holds public references to the game's textures, tile maps, animations, sounds, particle
    /// system and loaders. Every field is assigned in InitializeAssets, and until that method runs
    /// each one holds its default null.
    /// </summary>
    public class DashingDolphinsAssetMap : AssetMap {
        public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_FreeStaticSymbols;
        public PhantomTileMap pTileMap_TransitionInAnimation;
        public PhantomTileMap pTileMap_BonusSymbol;
        public PhantomTileMap pTileMap_WildSymbol;
        public PhantomTileMap pTileMap_FSWildSymbol;
        public PhantomTileMap pTileMap_ClownfishAnim;
        public PhantomTileMap pTileMap_Custom_Anticipation;
        public DashingDolphinsAssetMap(Atlas atlas) : base(atlas) {}
        /// <summary>
        /// Builds a single AssetConfig for the DashingDolphins.unity3d bundle and queues every file
        /// on it. It adds the config to assetConfigs only after the last file is queued.
        /// </summary>
        protected override void InitAssetConfigs() {
            int n;
            AssetConfig ac = new AssetConfig("DashingDolphins.unity3d");
            // New json packs for this package
            for (n=1; n<=7; n++) {
                // With n running from 1 to 7, the guard stops the Alpha packs after n = 5. This
                // queues Alpha1 to Alpha5 and NonAlpha1 to NonAlpha7, twelve JSON packs in all.
                if (n < 6) ac.AddFileToLoad(new JsonAssetData("Alpha" + n));
                ac.AddFileToLoad(new JsonAssetData("NonAlpha" + n));
            }

            // Wrapped Particle System
            ac.AddFileToLoad(new WrappedAssetData("Feature", typeof(PhantomParticleSystem)));

            // Audio
            ac.AddFileToLoad(new AssetData("dolphin_wild", "dolphin_wild", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("fd_bonus_symbol_animation", "fd_bonus_symbol_animation", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("fd_bonus_trigger_1", "fd_bonus_trigger_1", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("fd_bonus_trigger_2", "fd_bonus_trigger_2", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("fd_bonus_trigger_3", "fd_bonus_trigger_3", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("fd_intro_leaves", "fd_intro_leaves", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("fd_outro_leaves", "fd_outro_leaves", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("fd_wild_rampup", "fd_wild_rampup", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("fd_wild_symbol_reveal", "fd_wild_symbol_reveal", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("lf_bubbles_1", "lf_bubbles_1", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("lf_bubbles_2", "lf_bubbles_2", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("wywh_bonus_tune_xdeq", "wywh_bonus_tune_xdeq", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("wywh_filler_music_xdeq", "wywh_filler_music_xdeq", AssetType.Audio));

            // Coords
            ac.AddFileToLoad(new AssetData("DashingDolphinsUnityScreenCoords", AssetType.Text));

            // Math
            ac.AddFileToLoad(new AssetData("DashingDolphins96", AssetType.Text));

            assetConfigs.Add(ac);
        }

        /// <summary>
        /// Indexed by symbol id, 0 to 12. The Main array is built on the base-game static symbols
        /// and the Free array on the free-spin static symbols.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        public AnimatingTileMap[] pAnimTilemap_Free;
        public AnimatingTileMap pAnimTilemap_Anticipation;

        public PhantomParticleSystem pParticle_RandomWildWave;

        /// <summary>
        /// Each sample is fetched in InitializeAssets by the exact name queued as an Audio asset in
        /// InitAssetConfigs, so the two strings must stay identical.
        /// </summary>
        public PhantomSample pSample_dolphin_wild;
        public PhantomSample pSample_fd_bonus_symbol_animation;
        public PhantomSample pSample_fd_bonus_trigger_1;
        public PhantomSample pSample_fd_bonus_trigger_2;
        public PhantomSample pSample_fd_bonus_trigger_3;
        public PhantomSample pSample_fd_intro_leaves;
        public PhantomSample pSample_fd_outro_leaves;
        public PhantomSample pSample_fd_wild_rampup;
        public PhantomSample pSample_fd_wild_symbol_reveal;
        public PhantomSample pSample_lf_bubbles_1;
        public PhantomSample pSample_lf_bubbles_2;
        public PhantomSample pSample_wywh_bonus_tune_xdeq;
        public PhantomSample pSample_wywh_filler_music_xdeq;

        /// <summary>
        /// Built from the DashingDolphins96 math text file and the DashingDolphinsUnityScreenCoords
        /// coordinate file queued in InitAssetConfigs.
        /// </summary>
        public MathLoader mathLoader_DD;
        public CoordLoader coordLoader_DD;

        /// <summary>
        /// Resolves the loaded assets into the public fields. The tile maps are created first
        /// because the AnimatingTileMap entries below take them as arguments, so that order must be
        /// kept.
        /// </summary>
        protected override void InitializeAssets() {
            // The entries follow symbol id order, 0 to 12, as noted beside each name. Ids 10 and
            // 11 both name the heart texture.
            string[] baseSymbolTextureNames = new string[]{
                "Base_ClownFish",          // DashingDolphinsSlotEnums.SYMBOL_WILD_CLOWNFISH = 0;
                "Base_Wild",               // DashingDolphinsSlotEnums.SYMBOL_FEATURE_WILD_DOLPHIN = 1;
                "Base_PurpleTang",         // DashingDolphinsSlotEnums.SYMBOL_A_PURPLE_TANG = 2;
                "Base_PennantCoralfish",   // DashingDolphinsSlotEnums.SYMBOL_B_CORALFISH = 3;
                "Base_ClownTriggerfish",   // DashingDolphinsSlotEnums.SYMBOL_C_TRIGGERFISH = 4;
                "Base_Seahorse",           // DashingDolphinsSlotEnums.SYMBOL_D_SEAHORSE = 5;
                "Base_HermitCrab",         // DashingDolphinsSlotEnums.SYMBOL_E_HERMIT_CRAB = 6;
                "Base_Spade",              // DashingDolphinsSlotEnums.SYMBOL_F_SPADE = 7;
                "Base_Club",               // DashingDolphinsSlotEnums.SYMBOL_G_CLUB = 8;
                "Base_Diamond",            // DashingDolphinsSlotEnums.SYMBOL_H_DIAMOND = 9;
                "Base_Heart",              // DashingDolphinsSlotEnums.SYMBOL_I_HEART = 10;
                "Base_Heart",              // DashingDolphinsSlotEnums.SYMBOL_J_CLUMP = 11;
                "Base_Bonus"               // DashingDolphinsSlotEnums.SYMBOL_BONUS = 12;
            };

            // Same layout and order as the base names, using the free-spin textures.
            string[] fsSymbolTextureNames = new string[]{
                "FS_ClownFish",            // DashingDolphinsSlotEnums.SYMBOL_WILD_CLOWNFISH = 0;
                "FS_Wild",                 // DashingDolphinsSlotEnums.SYMBOL_FEATURE_WILD_DOLPHIN = 1;
                "FS_PurpleTang",           // DashingDolphinsSlotEnums.SYMBOL_A_PURPLE_TANG = 2;
                "FS_PennantCoralfish",     // DashingDolphinsSlotEnums.SYMBOL_B_CORALFISH = 3;
                "FS_ClownTriggerFish",     // DashingDolphinsSlotEnums.SYMBOL_C_TRIGGERFISH = 4;
                "FS_Seahorse",             // DashingDolphinsSlotEnums.SYMBOL_D_SEAHORSE = 5;
                "FS_HermitCrab",           // DashingDolphinsSlotEnums.SYMBOL_E_HERMIT_CRAB = 6;
                "FS_Spade",                // DashingDolphinsSlotEnums.SYMBOL_F_SPADE = 7;
                "FS_Club",                 // DashingDolphinsSlotEnums.SYMBOL_G_CLUB = 8;
                "FS_Diamond",              // DashingDolphinsSlotEnums.SYMBOL_H_DIAMOND = 9;
                "FS_Heart",                // DashingDolphinsSlotEnums.SYMBOL_I_HEART = 10;
                "FS_Heart",                // DashingDolphinsSlotEnums.SYMBOL_J_CLUMP = 11;
                "FS_Bonus"                 // DashingDolphinsSlotEnums.SYMBOL_BONUS = 12;
            };
            // Twenty anticipation frames, indices 0 to 19, used only by pAnimTilemap_Anticipation.
            string[] tileNamesCustom_Anticipation = new String[] {
            "AnticipationAnim_01",
            "AnticipationAnim_02",
            "AnticipationAnim_03",
            "AnticipationAnim_04",
            "AnticipationAnim_05",
            "AnticipationAnim_06",
            "AnticipationAnim_07",
            "AnticipationAnim_08",
            "AnticipationAnim_09",
            "AnticipationAnim_10",
            "AnticipationAnim_11",
            "AnticipationAnim_12",
            "AnticipationAnim_13",
            "AnticipationAnim_14",
            "AnticipationAnim_15",
            "AnticipationAnim_16",
            "AnticipationAnim_17",
            "AnticipationAnim_18",
            "AnticipationAnim_19",
            "AnticipationAnim_20"
        };
            // Frame counts for the generated animations. Each must be at least 9, because the
            // first loop below writes indices 0 to 8 into every array except the fish one, and a
            // smaller array would throw IndexOutOfRangeException.
            int numTranTiles = 13;
            int numBonusTiles = 50;
            int wildTiles = 26;
            int wildTilesFS = 15;

            string[] tileNamesTransition = new string[numTranTiles];
            string[] tileNamesBonus = new string[numBonusTiles];
            string[] tileNamesWild = new string[wildTiles];
            string[] tileNamesWildFS = new string[wildTilesFS];
            string[] tileNamesFish = new string[8];

            // Fills the zero-padded names 01 to 09, so t = 0 gives Transition_01 and t = 8 gives
            // Bonus_09. The fish array has only 8 slots, so the t<8 guard leaves it at High_01 to
            // High_08.
            for (int t = 0; t < 9; ++t) {
                if (t<8) tileNamesFish[t] = "High_0" + (t + 1);
                tileNamesTransition[t] = "Transition_0" + (t + 1);
                tileNamesBonus[t] = "Bonus_0" + (t + 1);
                tileNamesWild[t] = "Wild_0" + (t + 1);
                tileNamesWildFS[t] = "FreeSpinWild_0" + (t + 1);
            }
            // From t = 9 on, the number already has two digits, so no pad is added. Here t = 9
            // gives FreeSpinWild_10 and the last value, t = 14, gives FreeSpinWild_15.
            for (int t = 9; t < wildTilesFS; ++t) {
                tileNamesWildFS[t] = "FreeSpinWild_" + (t + 1);
            }
            for (int t = 9; t < wildTiles; ++t) {
                tileNamesWild[t] = "Wild_" + (t + 1);
            }
            for (int t = 9; t < numTranTiles; ++t) {
                tileNamesTransition[t] = "Transition_" + (t + 1);
            }
            // Bonus names run to t = 49, ending at Bonus_50.
            for (int t = 9; t < numBonusTiles; ++t) {
                tileNamesBonus[t] = "Bonus_" + (t + 1);
            }

            // New shared Phantom Tile Maps

            pTileMap_TransitionInAnimation = GetPhantomTileMap(tileNamesTransition);
            pTileMap_BonusSymbol = GetPhantomTileMap(tileNamesBonus);
            pTileMap_WildSymbol = GetPhantomTileMap(tileNamesWild);
            pTileMap_FSWildSymbol = GetPhantomTileMap(tileNamesWildFS);
            pTileMap_ClownfishAnim = GetPhantomTileMap(tileNamesFish);
            pTileMap_Custom_Anticipation = GetPhantomTileMap(tileNamesCustom_Anticipation);

            pTileMap_MainStaticSymbols = GetPhantomTileMap(baseSymbolTextureNames);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(fsSymbolTextureNames);

            // New shared Phantom Textures
            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate");

            // Animated Tilemaps
            pAnimTilemap_Main = new AnimatingTileMap[DashingDolphinsSlotEnums.SYMBOL_COUNT];
            // The end value passed with each animation map is that map's last frame index: 7 for
            // the 8 fish frames, 25 for the 26 wild frames and, below, 49 for the 50 bonus frames.
            // These numbers and the frame count constants must change together.
            pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_ClownfishAnim, 0, 0, 7, 16f, false, 0.0f, 0, 0);
            pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_WildSymbol, 1, 0, 25, 16f, false, 0.0f, 0, 0);

            // Symbols 2 to 11 get no animation map. Slot 11, the clump symbol, passes 2 as its
            // index argument, the same value as slot 2, where every other slot passes its own id.
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0);
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0);
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9, 0, 0);
            pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10, 0, 0);
            // Added in Grape Update
            pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0);

            pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_BonusSymbol, 12, 0, 49, 16f, false, 0.0f, 0, 0);
            // The free-spin set mirrors the main one on the free-spin static map. Only the wild in
            // slot 1 gets an animation map, and its end value 14 is the last of 15 frames. Slot 11
            // again passes 2, like slot 2.
            pAnimTilemap_Free = new AnimatingTileMap[DashingDolphinsSlotEnums.SYMBOL_COUNT];
            pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 0, 0, 7, 16f, false, 0.0f, 0, 0);
            pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FSWildSymbol, 1, 0, 14, 16f, false, 0.0f, 0, 0);
            pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 2, 0, 0);
            pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 3, 0, 0);
            pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 4, 0, 0);
            pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 5, 0, 0);
            pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 6, 0, 0);
            pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 7, 0, 0);
            pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 8, 0, 0);
            pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 9, 0, 0);
            pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 10, 0, 0);
            pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 2, 0, 0);
            pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 12, 0, 22, 16f, false, 0.0f, 0, 0);

            // Uses the shorter constructor with no static map, covering anticipation frames 0 to
            // 19 with the same 16f value the symbol animations pass.
            pAnimTilemap_Anticipation = new AnimatingTileMap(pTileMap_Custom_Anticipation, 0, 19, 16f);

            // Phantom Samples
            pSample_dolphin_wild = GetPhantomSample("dolphin_wild");
            pSample_fd_bonus_symbol_animation = GetPhantomSample("fd_bonus_symbol_animation");
            pSample_fd_bonus_trigger_1 = GetPhantomSample("fd_bonus_trigger_1");
            pSample_fd_bonus_trigger_2 = GetPhantomSample("fd_bonus_trigger_2");
            pSample_fd_bonus_trigger_3 = GetPhantomSample("fd_bonus_trigger_3");
            pSample_fd_intro_leaves = GetPhantomSample("fd_intro_leaves");
            pSample_fd_outro_leaves = GetPhantomSample("fd_outro_leaves");
            pSample_fd_wild_rampup = GetPhantomSample("fd_wild_rampup");
            pSample_fd_wild_symbol_reveal = GetPhantomSample("fd_wild_symbol_reveal");
            pSample_lf_bubbles_1 = GetPhantomSample("lf_bubbles_1");
            pSample_lf_bubbles_2 = GetPhantomSample("lf_bubbles_2");
            pSample_wywh_bonus_tune_xdeq = GetPhantomSample("wywh_bonus_tune_xdeq");
            pSample_wywh_filler_music_xdeq = GetPhantomSample("wywh_filler_music_xdeq");

            // Wrapped Particle System
            pParticle_RandomWildWave = GetParticleSystem("Feature");

            // Math
            mathLoader_DD = GetMathLoader("DashingDolphins96", false, false);

            // Coords
            coordLoader_DD = GetCoordLoader("DashingDolphinsUnityScreenCoords");
        }
    }
}
