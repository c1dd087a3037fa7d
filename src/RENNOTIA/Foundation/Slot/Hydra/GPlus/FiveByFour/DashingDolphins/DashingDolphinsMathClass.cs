/*
 * Holds the shared reel and pay logic for the Dashing Dolphins math. SetReelProbs refreshes reel
 * set 0 for the main game, or reel set 1 for free spins, from the math loader. In free spins it
 * first turns whole reels wild from a five-bit mask. It then calls ChangeClumpSymbols to swap
 * every clump placeholder for one drawn symbol.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins {
    public abstract class DashingDolphinsMathClass : HydraGPlusMathClass {

        protected const int NUM_REELS = 5;

        protected PhantomWeightTable pwtSymbolReplacementWeights;
        protected PhantomWeightTable pwtRandomWildsWeights;
        protected PhantomWeightTable pwtNumberOfWildsToGive;
        protected PhantomWeightTable pwtFSWildReelWeights;

        protected int iClumpIndex = -1;
        protected int iEitherReelIndex = -1;

        protected DashingDolphinsMathClass() {}

        public override void InitSymbolPays(int[][] slotGameSymbolPays) {

            // Only the first 12 pay rows, symbols 0 to 11, are registered here. Afterwards every
            // symbol below MAX_SYMBOL_COUNT on every reel is copied into the caller's array, which
            // must already be at least that large.
            int[][] symbolPayArray = mathLoader.GetSymbolPayArray(0);

            for (int i = 0; i < 12; i++)
                AddSymbolPay(i, symbolPayArray[i]);

            for (int i = 0; i < MAX_SYMBOL_COUNT; ++i) {
                for (int j = 0; j < m_iNumberOfReels; ++j) {
                    slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
                }
            }
        }

        public virtual bool ShouldDoRandomWildsFeature() {
            return (pwtRandomWildsWeights.GetRandomID() == 1) ? true : false;
        }
        /// <summary>
        /// Draws one replacement and writes it over every SYMBOL_J_CLUMP in the chosen reel set, so
        /// all clump positions show the same symbol. The drawn id is returned.
        /// </summary>
        public override int ChangeClumpSymbols(int iReelSetId, int iClumpIndex) {
            int replacingSymbol = GetClumpSymbol(iReelSetId, iClumpIndex);

            for(int i=0; i<iReelProbs[iReelSetId].Length; ++i) {
                for (int j = 0; j < iReelProbs[iReelSetId][i].Length; ++j) {
                    if (iReelProbs[iReelSetId][i][j] == DashingDolphinsSlotEnums.SYMBOL_J_CLUMP) {
                        iReelProbs[iReelSetId][i][j] = replacingSymbol;
                    }
                }
            }
            return replacingSymbol;
        }

        #region overrides

        protected override void SetReelProbs(bool bDoingFreeSpins) {
            if (bDoingFreeSpins) {
                int[][] freeReelProbs = mathLoader.GetReelProbs("Free");
                // One mask is drawn per call and applied to every position of each reel it marks,
                // so a marked reel is wild from top to bottom.
                int binaryReelConfig = pwtFSWildReelWeights.GetRandomID();

                for (int i = 0; i < freeReelProbs.Length; ++i) {
                    for (int j = 0; j < freeReelProbs[i].Length; ++j) {
                        iReelProbs[1][i][j] = (IsReelWild(i, binaryReelConfig)) ?
                            DashingDolphinsSlotEnums.SYMBOL_FEATURE_WILD_DOLPHIN : freeReelProbs[i][j];
                    }
                }
                ChangeClumpSymbols(1, iClumpIndex);

            } else {
                int[][] mainReelProbs = mathLoader.GetReelProbs("Main");

                for (int i = 0; i < mainReelProbs.Length; ++i) {
                    for (int j = 0; j < mainReelProbs[i].Length; ++j) {
                        iReelProbs[0][i][j] = mainReelProbs[i][j];
                    }
                }
                ChangeClumpSymbols(0, iClumpIndex);
            }
        }

        protected override int GetClumpSymbol(int iReelSetId, int iClumpIndex) { return pwtSymbolReplacementWeights.GetRandomID(); }

        #endregion

        public int GetBinaryConfigurationOfFSWildReels() { return pwtFSWildReelWeights.GetRandomID(); }
        public int GetNumberOfWildsToGive() { return pwtNumberOfWildsToGive.GetRandomID(); }

        /// <summary>
        /// Reel 0 maps to bit value 16 and reel 4 to bit value 1. Config 17 (binary 10001) makes
        /// reels 0 and 4 wild, and config 4 makes only reel 2 wild. For reels past 4 the shift
        /// gives zero, so they are never wild.
        /// </summary>
        protected bool IsReelWild(int reel, int binaryConfig) {
            return ((16 >> reel) & (binaryConfig)) != 0;
        }
    }
}
