/*
 * Defines the symbol-index ranges for a main set and a larger colossal set, and builds the
 * HydraSymbol table from assets and the math model. It also creates the math model and the
 * celebration manager once each and keeps them. Order matters: InitalizePreSymbols fills the
 * rects, and GetMathModel must create mathModel, before InitalizeSymbols reads both. Every range
 * test is exclusive at both ends. For example, the main star-child range covers ids 1 to 4, and
 * the low ids 0 and 23 are handled separately after the loop.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
    public class GarmeRenData
    {
        public const string GAME_NAME = "GARMEREN SLOT GAME";

        #region Private Constants
        /// <summary>
        /// Every pair below is an exclusive range. The main ids are: star child 1 to 4, demon 5 to
        /// 8, non-special 9 to 16, clump 19 to 22. The colossal ids are: star child 24 to 31, demon
        /// 32 to 39, non-special 40 to 47, clump 50 to 57.
        /// </summary>
        private const int _MAIN_CLUMP_LOW = 18;
        private const int _MAIN_CLUMP_HIGH = 23;

        private const int _COLOSSAL_CLUMP_LOW = 49;
        private const int _COLOSSAL_CLUMP_HIGH = 58;

        private const int _MAIN_STARCHILD_LOW = 0;
        private const int _MAIN_STARCHILD_HIGH = 5;

        private const int _COLOSSAL_STARCHILD_LOW = 23;
        private const int _COLOSSAL_STARCHILD_HIGH = 32;

        private const int _MAIN_DEMON_LOW = 4;
        private const int _MAIN_DEMON_HIGH = 9;

        private const int _COLOSSAL_DEMON_LOW = 31;
        private const int _COLOSSAL_DEMON_HIGH = 40;

        private const int _MAIN_NON_SPECIAL_LOW = 8;
        private const int _MAIN_NON_SPECIAL_HIGH = 17;

        private const int _COLOSSAL_NON_SPECIAL_LOW = 39;
        private const int _COLOSSAL_NON_SPECIAL_HIGH = 48;
        #endregion

        /// <summary>
        /// Sized 58, so the ids run from 0 to 57; clump ids are skipped and stay null.
        /// </summary>
        public HydraSymbol[] pSymbols_Main = new HydraSymbol[(_COLOSSAL_CLUMP_HIGH)];
        #region Private Members
        private GarmeRenAssetMap assetMap_Kiss;
        private HydraColossalGraphicsAssetMap assetMap_Colossal_Graphics;
        #endregion

        #region Public Members
        public GarmeRenCelebrations celebrationManager;
        #endregion

        private GarmeRenMathClass mathModel;

        // Stacked Symbol Rects
        public PhantomRect pRect_MainSymbol;
        public PhantomRect pRect_ColossalSymbol;
        public PhantomRect pRect_MainSet;
        public PhantomRect pRect_ColossalSet;

        // Special drop down
        public PhantomPoint pPoint_DropDownStart;
        public PhantomPoint pPoint_DropDownEnd;

        public GarmeRenData(GarmeRenAssetMap kissAssetMap, HydraColossalGraphicsAssetMap baseColossalAssetMap)
        {
            this.assetMap_Kiss = kissAssetMap;
            this.assetMap_Colossal_Graphics = baseColossalAssetMap;
        }

        #region Accessors
        /// <summary>
        /// Creates and initializes the model on first call only; InitalizeSymbols uses the
        /// mathModel field directly, so this must run first.
        /// </summary>
        public PhantomMathModel GetMathModel()
        {
            if (mathModel == null)
            {
                mathModel = new GarmeRenMathClass();
                mathModel.SetMathLoader(assetMap_Kiss.mathLoader_Kiss);
                mathModel.InitMathVars();
            }
            return mathModel;
        }

        /// <summary>
        /// Built once; later calls return the same instance and ignore their arguments.
        /// </summary>
        public HydraSlotCelebrations GetCelebrationManager(bool showingCash, PhantomSprite theDummyTimer)
        {
            if (celebrationManager == null)
            {
                celebrationManager = new GarmeRenCelebrations(showingCash, this.assetMap_Kiss, theDummyTimer);
            }
            return celebrationManager;
        }

        public void InitalizeSymbols()
        {
            int iSymbolCounter = 0;
            int iRank = 0;
            HydraSymbol pTempSymbol;
            bool isMainSymbol = true;
            PhantomRect pSetRect = this.pRect_MainSymbol;
            AnimatingTileMap[] symbolAnims = this.assetMap_Kiss.pAnims_BaseSymbols;

            // Walks every id up to 57. The main symbol rect is used until id 23, and from there on
            // the colossal rect.
            for (iSymbolCounter = 0; iSymbolCounter < _COLOSSAL_CLUMP_HIGH; iSymbolCounter++)
            {
                if (IsClumpSymbol(iSymbolCounter) == true)
                {
                    continue;
                }

                if (iSymbolCounter == _COLOSSAL_STARCHILD_LOW)
                {
                    pSetRect = this.pRect_ColossalSymbol;
                    isMainSymbol = false;
                }

                pTempSymbol = new HydraSymbol(iSymbolCounter, symbolAnims[iSymbolCounter], pSetRect.w, pSetRect.h);
                pTempSymbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(iSymbolCounter));

                // Bonus symbols become non-wild scatters, with their pay taken from the scatter
                // payout. Their tall pieces run from the non-special high up to the clump low, so
                // a main bonus id covers pieces 17 and 18 except its own id.
                if (this.mathModel.IsBonusSymbol(iSymbolCounter) == true)
                {
                    pTempSymbol.SetIsScatterSymbol(true);
                    pTempSymbol.SetScatterCountingBehavior(true);
                    pTempSymbol.SetIsBonusSymbol(true);
                    pTempSymbol.SetWildBehavior(false, false);
                    HydraColossalMathClass colossalModel = this.mathModel;
                    pTempSymbol.SetSymbolPay(colossalModel.GetScatterPayout(iSymbolCounter));		//  Data-Driven

                    if (isMainSymbol == true)
                    {
                        SetupTallSymbol(pTempSymbol, iSymbolCounter, _MAIN_NON_SPECIAL_HIGH, _MAIN_CLUMP_LOW);
                    }
                    else
                    {
                        this.SetupTallSymbol(pTempSymbol, iSymbolCounter, _COLOSSAL_NON_SPECIAL_HIGH, _COLOSSAL_CLUMP_LOW);
                    }
                }

                // Star children get rank 0 and tall pieces over the star-child range. For example,
                // main id 2 gets pieces 1, 3 and 4.
                if (this.IsStarChildSymbol(iSymbolCounter) == true)
                {
                    pTempSymbol.SetSymbolRank(0);
                    pTempSymbol.SetAnyPaySymbolRank(0);
                    if (isMainSymbol == true)
                    {
                        SetupTallSymbol(pTempSymbol, iSymbolCounter, _MAIN_STARCHILD_LOW + 1, _MAIN_DEMON_LOW);
                    }
                    else
                    {
                        SetupTallSymbol(pTempSymbol, iSymbolCounter, _COLOSSAL_STARCHILD_LOW + 1, _COLOSSAL_DEMON_LOW);
                    }
                }
                else if (this.IsDemonSymbol(iSymbolCounter) == true)
                {
                    pTempSymbol.SetSymbolRank(1);
                    pTempSymbol.SetAnyPaySymbolRank(1);
                    if (isMainSymbol == true)
                    {
                        SetupTallSymbol(pTempSymbol, iSymbolCounter, _MAIN_DEMON_LOW + 1, _MAIN_NON_SPECIAL_LOW);
                    }
                    else
                    {
                        SetupTallSymbol(pTempSymbol, iSymbolCounter, _COLOSSAL_STARCHILD_HIGH, _COLOSSAL_NON_SPECIAL_LOW);
                    }
                }
                else if (this.IsMainNonSpecialSymbol(iSymbolCounter) == true)
                {
                    // Example: id 9 gets rank 2, and id 16 would get 9, which is capped to 7. The
                    // colossal branch below subtracts 38, so id 40 gets rank 2.
                    iRank = iSymbolCounter - 7;
                    if (iRank > 7)
                    {
                        iRank = 7;
                    }

                    pTempSymbol.SetSymbolRank(iRank);
                }
                else if (this.IsColossalNonSpecialSymbol(iSymbolCounter) == true)
                {
                    iRank = iSymbolCounter - 38;

                    if (iRank > 7)
                    {
                        iRank = 7;
                    }

                    pTempSymbol.SetSymbolRank(iRank);
                }

                pSymbols_Main[iSymbolCounter] = pTempSymbol;
            }

            // Ids 0 and 23 sit on the exclusive lower bounds, so the star-child test skipped them;
            // here they are made wild with rank 0 and set to animate once.
            pSymbols_Main[_MAIN_STARCHILD_LOW].SetSymbolRank(0);
            pSymbols_Main[_COLOSSAL_STARCHILD_LOW].SetSymbolRank(0);
            pSymbols_Main[_MAIN_STARCHILD_LOW].SetWildBehavior(true, true);
            pSymbols_Main[_COLOSSAL_STARCHILD_LOW].SetWildBehavior(true, true);
            pSymbols_Main[_MAIN_STARCHILD_LOW].SetToAnimateOnce();
            pSymbols_Main[_COLOSSAL_STARCHILD_LOW].SetToAnimateOnce();
            pSymbols_Main[_MAIN_STARCHILD_LOW].SetToAnimateOnce();
            pSymbols_Main[_COLOSSAL_STARCHILD_LOW].SetToAnimateOnce();
        }

        public void InitalizePreSymbols()
        {
            // Fills the rects and drop-down points that InitalizeSymbols reads, so this must run
            // before it.
            pRect_MainSymbol = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(_MAIN_NON_SPECIAL_HIGH);
            pRect_ColossalSymbol = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(23);
            pPoint_DropDownStart = this.assetMap_Kiss.coordloader_Kiss.GetMidPoint(16);
            pPoint_DropDownEnd = this.assetMap_Kiss.coordloader_Kiss.GetMidPoint(_MAIN_NON_SPECIAL_HIGH);
        }

        /// <summary>
        /// Adds every piece from iStartingSymbol to iLastSymbol inclusive, except the symbol's own
        /// id. SetIsAdjustable(false) runs on each pass but the last, so a range of a single id
        /// leaves adjustability untouched. Example: start 1, last 4, own id 2 adds pieces 1, 3 and
        /// 4.
        /// </summary>
        private void SetupTallSymbol(HydraSymbol pSymbol, int iSymbolsSpot, int iStartingSymbol, int iLastSymbol)
        {
            for (int i = iStartingSymbol; i <= iLastSymbol; i++)
            {
                if (i != iSymbolsSpot)
                {
                    pSymbol.AddTallSymbolPiece(i);
                }

                if (i != iLastSymbol)
                {
                    pSymbol.SetIsAdjustable(false);
                }
            }
        }

        public bool IsClumpSymbol(int iSymbolID)
        {
            return (IsMainClumpSymbol(iSymbolID) || IsColossalClumpSymbol(iSymbolID));
        }

        public bool IsMainClumpSymbol(int iSymbolID)
        {
            return ((iSymbolID > _MAIN_CLUMP_LOW) && (iSymbolID < _MAIN_CLUMP_HIGH));
        }

        public bool IsColossalClumpSymbol(int iSymbolID)
        {
            return ((iSymbolID > _COLOSSAL_CLUMP_LOW) && (iSymbolID < _COLOSSAL_CLUMP_HIGH));
        }

        public bool IsStarChildSymbol(int iSymbolID)
        {
            return (IsMainStarChildSymbol(iSymbolID) || IsColossalStarChildSymbol(iSymbolID));
        }

        public bool IsMainStarChildSymbol(int iSymbolID)
        {
            return ((iSymbolID > _MAIN_STARCHILD_LOW) && (iSymbolID < _MAIN_STARCHILD_HIGH));
        }

        public bool IsColossalStarChildSymbol(int iSymbolID)
        {
            return ((iSymbolID > _COLOSSAL_STARCHILD_LOW) && (iSymbolID < _COLOSSAL_STARCHILD_HIGH));
        }

        public bool IsDemonSymbol(int iSymbolID)
        {
            return (IsMainDemonSymbol(iSymbolID) || IsColossalDemonSymbol(iSymbolID));
        }

        public bool IsMainDemonSymbol(int iSymbolID)
        {
            return ((iSymbolID > _MAIN_DEMON_LOW) && (iSymbolID < _MAIN_DEMON_HIGH));
        }

        public bool IsColossalDemonSymbol(int iSymbolID)
        {
            return ((iSymbolID > _COLOSSAL_DEMON_LOW) && (iSymbolID < _COLOSSAL_DEMON_HIGH));
        }

        public bool IsNonSpecialSymbol(int iSymbolID)
        {
            return (IsMainNonSpecialSymbol(iSymbolID) || IsColossalNonSpecialSymbol(iSymbolID));
        }

        public bool IsMainNonSpecialSymbol(int iSymbolID)
        {
            return ((iSymbolID > _MAIN_NON_SPECIAL_LOW) && (iSymbolID < _MAIN_NON_SPECIAL_HIGH));
        }

        public bool IsColossalNonSpecialSymbol(int iSymbolID)
        {
            return ((iSymbolID > _COLOSSAL_NON_SPECIAL_LOW) && (iSymbolID < _COLOSSAL_NON_SPECIAL_HIGH));
        }
        #endregion
    }
}
