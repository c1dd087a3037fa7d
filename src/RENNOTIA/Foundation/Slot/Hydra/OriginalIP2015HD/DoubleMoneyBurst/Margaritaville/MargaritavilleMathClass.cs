/*
 * Loads a slot game's main and free-spin reel probabilities into a two-entry array, and uses that
 * array whether or not free spins are active. Symbol pays come from pay table 0 and are copied per
 * reel into the caller's array. Free-spin awards depend on the bonus symbol count.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville
{
    public class MargaritavilleMathClass : HydraDoubleMoneyBurstMathClass
    {
        public MargaritavilleMathClass() : base()
        {
        }

        protected override void CreateReelProbs()
        {
            iReelProbsCopy[0] = mathLoader.GetReelProbs("Main");
        }

        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbsCopy[1] = mathLoader.GetReelProbs("Free");
        }

        protected override void SetReelProbs(bool bDoingFreeSpins)
        {
            // The whole array is assigned regardless of bDoingFreeSpins: entry 0 holds the main
            // reels and entry 1 the free-spin reels.
            iReelProbs = iReelProbsCopy;
        }

        public override void InitSymbolPays(int[][] slotGameSymbolPays)
        {
            int[][] m_iaSymPayingMain = mathLoader.GetSymbolPayArray(0);
            // Reads exactly 56 rows from the loaded pay table.
            for (int i = 0; i < 56; i++)
                AddSymbolPay(i, m_iaSymPayingMain[i]);

            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
                for (int j = 0; j < m_iNumberOfReels; j++)
                {
                    // The caller's array needs MAX_SYMBOL_COUNT rows, each with at least
                    // m_iNumberOfReels entries.
                    slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
                }
        }

        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            // For example, 3 bonus symbols give 5 spins and 6 give 20, while 0 or 8 or more give
            // none.
            switch (nBonusSymbols)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return (5);

                case 5:
                case 6:
                case 7:
                    return (20);
            }
            return(0);
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            // Every retrigger gives 5 spins, whatever the count.
            return(5);
        }
    };
}
