/*
 * Declares where each art, font, particle, sound, math and coordinate asset for this slot is found
 * in the "NapoleonJosephineHydraHD.unity3d" bundle, then binds each one to a public field.
 * InitAssetConfigs registers file names and lookup keys on one AssetConfig, and InitializeAssets
 * fetches assets by those same keys, so a key renamed in one method must be renamed in the other.
 * Symbol animations are built as two 17-entry tables, one for the base game and one for free
 * spins, indexed by symbol ID. Slot 1 and slots 11–16 in both tables are overridden with separate
 * single-frame tile maps. Particle systems are kept in per-reel arrays of five, and some are
 * nested a second level deep.
 */
using System;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
    public class NapoleonJosephineHydraHDAssetMap : AssetMap
    {
        /// <summary>
        /// Built from the text asset NapoleonJosephineHydraHD96, which InitAssetConfigs registers.
        /// </summary>
        public MathLoader mathLoader_NapoleonJosephineHydraHD;
        public CoordLoader pCoords;
        public PhantomTexture pTexture_Reelplate;
        /// <summary>
        /// Indexed by symbol ID 0–16. Entries 11–16 all show the same bonus tile, and these are the
        /// IDs that NapoleonJosephineHydraHDMathModel.GetSpecialBonusSymbolID returns for bonus
        /// clumps.
        /// </summary>
        public AnimatingTileMap[] pAnims_BaseSymbols;
        public AnimatingTileMap[] pAnims_FSSymbols;
        public PhantomFont pFont_Multiplier;
        public PhantomFont pFont_HelpPays;
        public PhantomTexture pTexture_AllLinePaysText;
        public PhantomTexture pTexture_BeforeEachSpinText;
        public PhantomTexture pTexture_DuringFreeSpinsText;
        public PhantomTexture pTexture_GplusPaylines;
        public PhantomTexture pTexture_Heading01;
        public PhantomTexture pTexture_Heading02;
        public PhantomTexture pTexture_IsWildText;
        public PhantomTexture pTexture_Line;
        public PhantomTexture pTexture_LinesMustOccur;
        public PhantomTexture pTexture_OnlyAppearsText;
        public PhantomTexture pTexture_OnlyHighestWinnerText;
        public PhantomTexture pTexture_ScatteredSpinsText;
        public PhantomTexture pTexture_TanRectangle;
        public PhantomTexture pTexture_TheFollowingLinesText;
        public PhantomTexture pTexture_WhenSpecialBonusText;
        public PhantomTexture pTexture_NapoleanSymbolSmall;
        public PhantomTexture pTexture_WildSymbolSmall;
        public PhantomTexture pTexture_InAWinningCombinationText;
		/// <summary>
		/// One system per reel, five entries, filled from keys JosephineHit_0 to JosephineHit_4.
		/// </summary>
		public NewPhantomParticleSystem[] pParticleSystems_JosephineHit;
		public NewPhantomParticleSystem[] pParticleSystems_JosephineTrigger;
		/// <summary>
		/// Indexed [reel variant][expansion slot]. Only inner slots 1–3 are filled, with the
		/// Napoleon2, Napoleon3 and Napoleon4 systems, so slot 0 stays null and must not be read.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticleSystems_NapoleonExpandSymbols;
		/// <summary>
		/// A 5 by 5 grid indexed by the two digits of the key Wild_ij.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticleSystems_Wild;
		
		public PhantomSample pSample_BONUS_TALLY;
		public PhantomSample pSample_EXPANDING_SYMBOL;
		public PhantomSample pSample_FREESPIN;
		public PhantomSample pSample_FREESPIN_INTRO;
		public PhantomSample pSample_NAJ_SLOT_INTRO;
		public PhantomSample pSample_StartButton;

        public NapoleonJosephineHydraHDAssetMap(Atlas atlas) : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            // Every registration below goes onto this one config, which is appended to
            // assetConfigs only after all files are added.
            AssetConfig assetConfig = new AssetConfig("NapoleonJosephineHydraHD.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha");
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts");
            assetConfig.AddFileToLoad(new AssetData("NapoleonJosephineHydraHD96", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("NapoleanAndJosephineUNITYScreenCoords", AssetType.Text));
            // Each pass registers the variants for index i. InitializeAssets assumes exactly five
            // variants, 0–4, for the Napoleon, Josephine and Wild arrays.
            for (int i = 0; i < 5; i++)
            {
                // The first argument is the key that GetNewParticleSystem later looks up, so
                // "Napoleon2_0" here must match the lookup in InitializeAssets.
                assetConfig.AddFileToLoad(new WrappedAssetData("Napoleon2_" + i, "NapoleonExpand2Symbols", typeof(NewPhantomParticleSystem)));
                assetConfig.AddFileToLoad(new WrappedAssetData("Napoleon3_" + i, "NapoleonExpand3Symbols", typeof(NewPhantomParticleSystem)));
                assetConfig.AddFileToLoad(new WrappedAssetData("Napoleon4_" + i, "NapoleonExpand4Symbols", typeof(NewPhantomParticleSystem)));
                assetConfig.AddFileToLoad(new WrappedAssetData("JosephineHit_" + i, "JosephineHit", typeof(NewPhantomParticleSystem)));
                assetConfig.AddFileToLoad(new WrappedAssetData("JosephineTrigger_" + i, "JosephineTrigger", typeof(NewPhantomParticleSystem)));
                
                for (int j = 0; j < 5;j++)
                {
                    // The key is built by string concatenation, so i = 3, j = 4 gives "Wild_34".
                    // With both indices below 10, the 25 keys are all distinct and match the
                    // "Wild_" + max + choice lookup in InitializeAssets.
                    assetConfig.AddFileToLoad(new WrappedAssetData("Wild_" + i + j.ToString(), "Wild", typeof(NewPhantomParticleSystem)));
                }
            }
            assetConfig.AddFileToLoad(new WrappedAssetData("Wild", typeof(NewPhantomParticleSystem)));
            // The first argument is the key later passed to GetPhantomSample, so both methods must
            // use the SND_ names.
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TALLY", "BONUS_TALLY", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_EXPANDING_SYMBOL", "EXPANDING_SYMBOL", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FREESPIN", "FREESPIN", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FREESPIN_INTRO", "FREESPIN_INTRO", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_NAJ_SLOT_INTRO", "NAJ_SLOT_INTRO", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_StartButton", "StartButton", AssetType.Audio));
            // Adds the finished config to the inherited list, alongside whatever
            // base.InitAssetConfigs placed there.
            assetConfigs.Add(assetConfig);

        }

        protected override void InitializeAssets()
        {
            // Each texture is looked up by name, and the string must match an entry in the loaded
            // JSON data.
            pTexture_Reelplate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_AllLinePaysText = GetPhantomTextureFromJSON("AllLinePaysText");
            pTexture_BeforeEachSpinText = GetPhantomTextureFromJSON("BeforeEachSpinText");
            pTexture_DuringFreeSpinsText = GetPhantomTextureFromJSON("DuringFreeSpinsText");
            pTexture_GplusPaylines = GetPhantomTextureFromJSON("GplusPaylines");
            pTexture_Heading01 = GetPhantomTextureFromJSON("Heading01");
            pTexture_Heading02 = GetPhantomTextureFromJSON("Heading02");
            pTexture_IsWildText = GetPhantomTextureFromJSON("IsWildText");
            pTexture_Line = GetPhantomTextureFromJSON("Line");
            pTexture_LinesMustOccur = GetPhantomTextureFromJSON("LinesMustOccur");
            pTexture_OnlyAppearsText = GetPhantomTextureFromJSON("OnlyAppearsText");
            pTexture_OnlyHighestWinnerText = GetPhantomTextureFromJSON("OnlyHighestWinnerText");
            pTexture_ScatteredSpinsText = GetPhantomTextureFromJSON("ScatteredSpinsText");
            pTexture_TanRectangle = GetPhantomTextureFromJSON("TanRectangle");
            pTexture_TheFollowingLinesText = GetPhantomTextureFromJSON("TheFollowingLinesText");
            pTexture_WhenSpecialBonusText = GetPhantomTextureFromJSON("WhenSpecialBonusText");
            pTexture_InAWinningCombinationText = GetPhantomTextureFromJSON("InAWinningCombinationText");
            pTexture_NapoleanSymbolSmall = GetPhantomTextureFromJSON("NapoleanSymbolSmall");
            pTexture_WildSymbolSmall = GetPhantomTextureFromJSON("WildSymbolSmall");

            // The position in this array is the symbol ID, so the order must line up with the IDs
            // the math model produces. The entries at 1 and 11–16 are overwritten below, so the
            // tile named there is not used for those IDs. Index 0 keeps the wild tile.
            string[] baseGameJsonNames = new string[]
            {
                "WildSymbol",
                "WildSymbol",
                "PalaceSymbol",
                "CarriageSymbol",
                "TiaraSymbol",
                "PendantSymbol",
                "NecklaceSymbol",
                "SpadeSymbol",
                "HeartSymbol",
                "ClubSymbol",
                "DiamondSymbol",
                "WildSymbol",
                "WildSymbol",
                "WildSymbol",
                "WildSymbol",
                "WildSymbol",
                "WildSymbol"
            };

            // Uses the same 17-slot layout as the base list, with FS-prefixed art for IDs 2–10.
            string[] FSGameJsonNames = new string[]
            {
                "WildSymbol",
                "WildSymbol",
                "FSPalace",
                "FSCarriage",
                "FSTiara",
                "FSPendant",
                "FSNecklace",
                "FSSpade",
                "FSHeart",
                "FSClub",
                "FSDiamond",
                "WildSymbol",
                "WildSymbol",
                "WildSymbol",
                "WildSymbol",
                "WildSymbol",
                "WildSymbol"
            };

            string[] NapoleonJsonNames = new string[]
            {
                "NapoleanSymbol",
            };

            string[] BonusJsonNames = new string[]
            {
                "BonusSymbol",
            };

            // Builds one tile map per name list. The Napoleon and bonus maps each hold a single
            // frame.
            PhantomTileMap pBaseTileMap = GetPhantomTileMap(baseGameJsonNames);
            PhantomTileMap pFSTileMap = GetPhantomTileMap(FSGameJsonNames);
            PhantomTileMap pNapoleonTileMap = GetPhantomTileMap(NapoleonJsonNames);
            PhantomTileMap pBonusTileMap = GetPhantomTileMap(BonusJsonNames);

            pAnims_BaseSymbols = new AnimatingTileMap[17];
            pAnims_FSSymbols = new AnimatingTileMap[17];

            // Builds one animation per symbol ID from the tile whose index equals that ID. For
            // example, ID 4 uses the TiaraSymbol tile in the base game and FSTiara in free spins.
            for (int i = 0; i < 17; ++i)
            {
                pAnims_BaseSymbols[i]   = new AnimatingTileMap(pBaseTileMap, pBaseTileMap, i, i, i, 16f, false, 0f, 0, 0);
                pAnims_FSSymbols[i]     = new AnimatingTileMap(pFSTileMap, pFSTileMap, i, i, i, 16f, false, 0f, 0, 0);
            }

            // Symbol 1 uses the Napoleon tile map instead. NapoleonJsonNames.Length - 1 is 0, so
            // the frame arguments reduce to 0, 0, 0.
            pAnims_BaseSymbols[1]   = new AnimatingTileMap(pNapoleonTileMap, pNapoleonTileMap, 0,0,NapoleonJsonNames.Length-1, 16f, false, 0f, 0, 0);
            pAnims_FSSymbols[1]     = new AnimatingTileMap(pNapoleonTileMap, pNapoleonTileMap, 0,0,NapoleonJsonNames.Length-1, 16f, false, 0f, 0, 0);

            // IDs 11–16 are the bonus symbols that GetSpecialBonusSymbolID picks by free-spin
            // count (3→11, 2→12, 5→13, 10→14, 20→15, 50→16). All six share the one BonusSymbol
            // frame in both games.
            pAnims_BaseSymbols[11]  = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);
            pAnims_FSSymbols[11]    = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);

            pAnims_BaseSymbols[12]  = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);
            pAnims_FSSymbols[12]    = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);

            pAnims_BaseSymbols[13]  = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);
            pAnims_FSSymbols[13]    = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);

            pAnims_BaseSymbols[14]  = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);
            pAnims_FSSymbols[14]    = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);

            pAnims_BaseSymbols[15]  = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);
            pAnims_FSSymbols[15]    = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);

            pAnims_BaseSymbols[16]  = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);
            pAnims_FSSymbols[16]    = new AnimatingTileMap(pBonusTileMap, pBonusTileMap, 0, 0, BonusJsonNames.Length - 1, 16f, false, 0f, 0, 0);

            // Both fonts come from the same Fonts1 sheet and are told apart by the second name
            // argument.
            pFont_Multiplier = GetPhantomFont("Fonts1", "MultiplierFont_");
            pFont_HelpPays = GetPhantomFont("Fonts1", "HelpPays_");

            // Sized 5 to match the i < 5 registration loop. A larger size would look up keys that
            // were never registered.
            pParticleSystems_JosephineHit = new NewPhantomParticleSystem[5];
            pParticleSystems_JosephineTrigger = new NewPhantomParticleSystem[5];
            for (int i = 0; i < pParticleSystems_JosephineHit.Length; i++)
            {
                pParticleSystems_JosephineHit[i] = GetNewParticleSystem("JosephineHit_" + i);
                pParticleSystems_JosephineTrigger[i] = GetNewParticleSystem("JosephineTrigger_" + i);
            }

            // The outer index runs over the five reel variants. Each inner array has length 4, and
            // NapoleonN sits at index N - 1, so for example Napoleon3_2 lands at [2][2].
            pParticleSystems_NapoleonExpandSymbols = new NewPhantomParticleSystem[5][];
            for (int max = 0; max < pParticleSystems_NapoleonExpandSymbols.Length; ++max)
			{
				pParticleSystems_NapoleonExpandSymbols[max] = new NewPhantomParticleSystem[4];
                pParticleSystems_NapoleonExpandSymbols[max][1] = GetNewParticleSystem("Napoleon2_" + max);
                pParticleSystems_NapoleonExpandSymbols[max][2] = GetNewParticleSystem("Napoleon3_" + max);
                pParticleSystems_NapoleonExpandSymbols[max][3] = GetNewParticleSystem("Napoleon4_" + max);

                // Turns on new-style clipping and full offset for each filled slot. The Josephine
                // systems get neither setting.
                pParticleSystems_NapoleonExpandSymbols[max][1].ActivateNewStyleClipping();
                pParticleSystems_NapoleonExpandSymbols[max][2].ActivateNewStyleClipping();
                pParticleSystems_NapoleonExpandSymbols[max][3].ActivateNewStyleClipping();

                pParticleSystems_NapoleonExpandSymbols[max][1].ActivateFullOffset();
                pParticleSystems_NapoleonExpandSymbols[max][2].ActivateFullOffset();
                pParticleSystems_NapoleonExpandSymbols[max][3].ActivateFullOffset();
			}

            // A 5 by 5 grid read from keys Wild_00 to Wild_44, with each system configured the
            // same way as the Napoleon systems.
            pParticleSystems_Wild = new NewPhantomParticleSystem[5][];
            for (int max = 0; max < pParticleSystems_Wild.Length; ++max)
            {
                pParticleSystems_Wild[max] = new NewPhantomParticleSystem[5];
                for (int choice = 0; choice < pParticleSystems_Wild[max].Length; ++choice)
                {
                    pParticleSystems_Wild[max][choice] = GetNewParticleSystem("Wild_" + max + choice);
                    pParticleSystems_Wild[max][choice].ActivateNewStyleClipping();
                    pParticleSystems_Wild[max][choice].ActivateFullOffset();
                }
            }


            //Math model.
            mathLoader_NapoleonJosephineHydraHD = GetMathLoader("NapoleonJosephineHydraHD96");
            // The key matches the text asset NapoleanAndJosephineUNITYScreenCoords registered in
            // InitAssetConfigs, spelling included.
            pCoords = GetCoordLoader("NapoleanAndJosephineUNITYScreenCoords");

			// Each sample key was registered with an SND_ prefix in InitAssetConfigs.
			pSample_BONUS_TALLY = GetPhantomSample("SND_BONUS_TALLY");
            pSample_EXPANDING_SYMBOL = GetPhantomSample("SND_EXPANDING_SYMBOL");
            pSample_FREESPIN = GetPhantomSample("SND_FREESPIN");
            pSample_FREESPIN_INTRO = GetPhantomSample("SND_FREESPIN_INTRO");
            pSample_StartButton = GetPhantomSample("SND_StartButton");
            pSample_NAJ_SLOT_INTRO = GetPhantomSample("SND_NAJ_SLOT_INTRO");
        }


    }

}
