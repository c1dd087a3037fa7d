/*
 * Builds and holds every asset this slot draws or plays: symbol and paybox animations, bonus pick
 * textures, buttons, particle systems, fonts, audio samples and screen coordinates. The work is
 * split across two overrides of AssetMap. InitAssetConfigs queues file names into one bundle
 * config, and InitializeAssets looks those same names up and stores the results in public fields,
 * so a name changed in one place must change in the other. The sample table drives both steps
 * through the same id filter. The constructor publishes the object through a static Instance,
 * which the payline renderer and celebrations read.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    /// <summary>
    /// Each construction overwrites the static Instance, so with more than one map it points at the
    /// newest one, and it stays null until the first is built.
    /// </summary>
    public class HydraStarTrekAssetMap : AssetMap
    {
        /// <summary>
        /// Indexed by the SYMBOL_* constants, with six slots matching SYMBOL_COUNT; it stays null
        /// until InitializeAssets fills it.
        /// </summary>
        public AnimatingTileMap[] pAnims_Symbols;
        public AnimatingTileMap pAnim_Paybox;
        public AnimatingTileMap pAnim_HighpayPaybox;
        public PhantomTexture pTexture_FiveOfAKind;
        public AnimatingTileMap pAnim_BigWin;
        public PhantomTexture pTexture_BonusFrame;
        public PhantomTexture pTexture_BonusPickFrames;
        public PhantomTexture pTexture_BonusPickTitle;
        public PhantomTexture[] pTextures_BonusSelectButton;
        public AnimatingTileMap pAnim_BonusIntroExplosion;
        public NewPhantomParticleSystem pParticle_Nebstar;
        public NewPhantomParticleSystem pParticle_CoinSpray;

        public PhantomFont pFont_BigWin;
        public PhantomFont pFont_Tally;

        /// <summary>
        /// The three button arrays are sized here and filled in place by InitializeAssets with four
        /// frames each, so a size change must match that loop's bound of 4.
        /// </summary>
        public PhantomTexture[] pTextures_PreviousButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_ReturnButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_NextButton = new PhantomTexture[4];

        public MathLoader ml_Math;
        public CoordLoader cl_Coords;
        /// <summary>
        /// Maps SAMPLE_* ids to audio asset names; ids with no entry, such as SAMPLE_CASHREGISTER
        /// (8) or SAMPLE_WHISTLE (39), are neither queued nor loaded. C# runs field initializers
        /// before the base constructor, so this table already exists even if the base constructor
        /// calls the overrides.
        /// </summary>
        public SampleLoader sl_Samples = new SampleLoader(new Dictionary<int, string>
        {
	        {(int)HydraStarTrekSlotEnums.SAMPLE_ANTICIPATION,               "AnticipationMIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_COMPUTER1,           "BASE_BigWin_C1"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_COMPUTER2,           "BASE_BigWin_C2"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_MIX,                 "BigWinMIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BONUS_EXPLOSION,            "BonusExplosion"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BONUS_MIX,                  "BonusMIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BONUSPICK_AMB,              "bonuspickingamb"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BONUSPICK_LOOP,             "BonusPickngLoopMIX"},

	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SCOTT1,              "en_US_BASE_BigWin_SC1"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SCOTT2,              "en_US_BASE_BigWin_SC2"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_KIRK1,               "en_US_BASE_BigWinKirk1"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_KIRK2,               "en_US_BASE_BigWinKirk2"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SPOCK1,              "en_US_BASE_BigWinSpock2"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SPOCK2,              "en_US_BASE_BigWinSpock3"},

	        {(int)HydraStarTrekSlotEnums.SAMPLE_WINWARP_ENGAGE,             "en_US_WinWarp2"},

	        {(int)HydraStarTrekSlotEnums.SAMPLE_JACKPOT_LARGE,              "JackpotLargeMIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_JACKPOT_SMALL,              "JackpotSmallMIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_JTRIGGER1,                  "JTrigger1MIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_JTRIGGER2,                  "JTrigger2MIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_JTRIGGER3,                  "JTrigger3MIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_JTRIGGER4,                  "JTrigger4MIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_JTRIGGER5,                  "JTrigger5MIX"},

	        {(int)HydraStarTrekSlotEnums.SAMPLE_MEDAL_MIX,                  "MedalMIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_MEDAL_SHORT,                "MedalShortTallyMIX"},

	        {(int)HydraStarTrekSlotEnums.SAMPLE_BUTTON_CLICK,               "S_ButtonClickBeep"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_REELSTOP,                   "S_ReelStop"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BONUS_LAND,                 "S_TriggerPhoton"},

	        {(int)HydraStarTrekSlotEnums.SAMPLE_BANGUP_LOOP,                "ST_BangupLoop"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BANGUP_STINGER,             "ST_BangupStinger"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BANGUP_BONUSLOOP,           "ST_BonusBangupLoop"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_BANGUP_BONUSSTINGER,        "ST_BonusBangupStinger"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_THEME,                      "ThemeSpinALL"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_WILD_MIX,                   "WildMIX"},
	        {(int)HydraStarTrekSlotEnums.SAMPLE_WINWARP_MIX,                "WinWarpMIX"},

	        {(int)HydraStarTrekSlotEnums.SAMPLE_SYMBOLTRANSITION,           "SymbolTransition"}
        });

        static HydraStarTrekAssetMap _sInstance = null;

        public static HydraStarTrekAssetMap Instance
        {
            get { return _sInstance; }
        }

        public HydraStarTrekAssetMap(Atlas atlas)
            : base(atlas)
        {
            // This runs after the base constructor has finished, so Instance is still null while
            // that constructor runs.
            _sInstance = this;
        }

        protected override void InitAssetConfigs()
        {
            // Base configs are registered first, and this slot's config is appended after them.
            base.InitAssetConfigs();
            int n;

            AssetConfig assetConfigBase = new AssetConfig("HydraStarTrekBase.unity3d");
            // Queues AlphaAssets1 through AlphaAssets7; changing the bound changes which of these
            // JSON files are loaded.
            for (n = 1; n <= 7; n++)
            {
                assetConfigBase.AddFileToLoad(new JsonAssetData(string.Format("AlphaAssets{0}", n)));
            }
            // Each of the two one-pass loops queues a single file, Fonts1 and NonAlphaAssets1;
            // Fonts1 is the name GetPhantomFont later reads both fonts from.
            for (n = 1; n <= 1; n++)
            {
                assetConfigBase.AddFileToLoad(new JsonAssetData(string.Format("Fonts{0}", n)));
            }
            for (n = 1; n <= 1; n++)
            {
                assetConfigBase.AddFileToLoad(new JsonAssetData(string.Format("NonAlphaAssets{0}", n)));
            }

            // This text asset is read back under the same name by GetCoordLoader at the end of
            // InitializeAssets.
            assetConfigBase.AddFileToLoad(new AssetData("StarTrekBaseClass_ScreenCoords", AssetType.Text));

            // These two names are the ones GetNewParticleSystem requests for pParticle_Nebstar and
            // pParticle_CoinSpray.
            assetConfigBase.AddFileToLoad(new WrappedAssetData("Nebstar", typeof(NewPhantomParticleSystem)));
            assetConfigBase.AddFileToLoad(new WrappedAssetData("TrekBigWinCoins", typeof(NewPhantomParticleSystem)));

            // Walks every id from 0 to 47 and queues only those present in the sample table, so
            // the 35 mapped ids load and the 13 gaps are skipped.
            for (n = 0; n < (int)HydraStarTrekSlotEnums.SAMPLE_COUNT; n++)
            {
                if (sl_Samples.Map.ContainsKey(n))
                {
                    assetConfigBase.AddFileToLoad(new AssetData(sl_Samples.Name(n), AssetType.Audio));
                }
            }

            assetConfigs.Add(assetConfigBase);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            int n;

            // Names are built by appending n + 1 after a fixed "_0", giving suffixes _01 to _04;
            // the same pattern would give _010 for a tenth frame, so it fits only up to nine.
            for (n = 0; n < 4; n++)
            {
                pTextures_PreviousButton[n] = GetPhantomTextureFromJSON("Previous_0" + (n + 1));
                pTextures_ReturnButton[n] = GetPhantomTextureFromJSON("Return_0" + (n + 1));
                pTextures_NextButton[n] = GetPhantomTextureFromJSON("Next_0" + (n + 1));
            }

            //Symbols
            PhantomTileMap symbolWildAnim = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("Wild", "_", 1, 30));
            // In each symbol animation below, the fifth constructor argument is one less than the
            // upper bound given to PopulateStringArray (Wild 30 and 29, Bonus 21 and 20). Keep the
            // two in step when a frame range changes. BonusHit alone passes 32 as the sixth
            // argument, where the others pass 16.
            PhantomTileMap symbolBonusPassbyAnim = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("BonusPassby", "_", 1, 6));
            PhantomTileMap symbolBonusHitAnim = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("BonusHit", "_", 1, 12));
            PhantomTileMap symbolBonusAnim = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("Bonus", "_", 1, 21));
            // The jackpot symbol is a single named frame, with no second tile map and the
            // remaining numeric arguments all zero.
            PhantomTileMap symbolJackpotAnim = GetPhantomTileMap(new[] { "EPGEN_JACKPOT" });
            PhantomTileMap symbolLogoAnim = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("Logo", "_", 1, 45));

            pAnims_Symbols = new AnimatingTileMap[6];
            pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_WILD] = new AnimatingTileMap(symbolWildAnim, symbolWildAnim, 0, 0, 29, 16, false, 0, 0, 0);
            pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_BONUSPASSBY] = new AnimatingTileMap(symbolBonusPassbyAnim, symbolBonusPassbyAnim, 0, 0, 5, 16);
            pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_BONUSHIT] = new AnimatingTileMap(symbolBonusHitAnim, symbolBonusHitAnim, 0, 0, 11, 32);
            pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(symbolBonusAnim, symbolBonusAnim, 0, 0, 20, 16);
            pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_JACKPOT] = new AnimatingTileMap(symbolJackpotAnim, null, 0, 0, 0, 0);
            pAnims_Symbols[HydraStarTrekSlotEnums.SYMBOL_LOGO] = new AnimatingTileMap(symbolLogoAnim, symbolLogoAnim, 0, 0, 44, 16);


            //Paybox
            PhantomTileMap pAnimPayboxNormal = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("PayboxAnim", "_", 1, 6));
            PhantomTileMap pAnimPayboxHighpay = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("PayboxHighpayAnim", "_", 1, 10));
            // The paybox animations use the shorter constructor; again the second number is one
            // less than the range end (6 gives 5, 10 gives 9).
            pAnim_Paybox = new AnimatingTileMap(pAnimPayboxNormal, 0, 5, 16);
            pAnim_HighpayPaybox = new AnimatingTileMap(pAnimPayboxHighpay, 0, 9, 16);

            pTexture_FiveOfAKind = GetPhantomTextureFromJSON("FiveOfAKind");

            // This range starts at 0 instead of 1, yet the third argument is still one less than
            // its end of 12.
            PhantomTileMap pTileMapBigWin = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("BigWin", "_", 0, 12));
            pAnim_BigWin = new AnimatingTileMap(pTileMapBigWin, 0, 11, 16.0f, false);

            PhantomTileMap pTileMapBonusIntroExplosion = GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray("BonusPickTransition", "_", 1, 25));
            pAnim_BonusIntroExplosion = new AnimatingTileMap(pTileMapBonusIntroExplosion, 0, 24, 16.0f, false);

            pTexture_BonusPickTitle = GetPhantomTextureFromJSON("PickABonus_01");
            pTexture_BonusFrame = GetPhantomTextureFromJSON("BlueFrame");
            pTexture_BonusPickFrames = GetPhantomTextureFromJSON("BonusPickFrames");
            pTextures_BonusSelectButton = new PhantomTexture[4];
            pTextures_BonusSelectButton[0] = GetPhantomTextureFromJSON("SelectButton_01");
            pTextures_BonusSelectButton[1] = GetPhantomTextureFromJSON("SelectButtonHighlight");
            pTextures_BonusSelectButton[2] = GetPhantomTextureFromJSON("SelectButtonHighlight");
            pTextures_BonusSelectButton[3] = GetPhantomTextureFromJSON("SelectButton_03");
            // These names match the WrappedAssetData entries queued in InitAssetConfigs.
            pParticle_Nebstar = GetNewParticleSystem("Nebstar");
            pParticle_CoinSpray = GetNewParticleSystem("TrekBigWinCoins");

            // Both fonts come from the single Fonts1 file and are told apart only by the second
            // string.
            pFont_BigWin = GetPhantomFont("Fonts1", "EP01_BOT_FONT_BIGWIN_");
            pFont_Tally = GetPhantomFont("Fonts1", "TallyScreen_Font_");

            // Uses the same ContainsKey filter as the queuing loop, so a sample is requested only
            // if its file was queued.
            for (n = 0; n < (int)HydraStarTrekSlotEnums.SAMPLE_COUNT; n++)
            {
                if (sl_Samples.Map.ContainsKey(n))
                {
                    sl_Samples.SetSample(n, GetPhantomSample(sl_Samples.Name(n)));
                }
            }

            // Loaded last; the celebrations read COORDS_* entries from it, for example
            // COORDS_BigWin (83) to place the big win banner.
            cl_Coords = GetCoordLoader("StarTrekBaseClass_ScreenCoords");
        }
    }
}
