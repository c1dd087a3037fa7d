/*
 * Picks the symbol for a bonus clump on each reel by drawing a free-spin count from that reel's
 * weight table and mapping the count to a symbol ID from 11 to 16. A cheat path can replace the
 * drawn count with a per-reel count set by hand. The constructor registers the reel, free-spin and
 * weight table keys. GetHydraClumpSymbol and GetSpecialBonusSymbolID turn counts into IDs, and
 * GetNumberOfAdditionalSpinsForSymbol maps IDs back to counts.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
    public class NapoleonJosephineHydraHDMathModel : HydraPhantomMathModel
    {
        private bool bCheatingBonusSpins;
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";
        private const string STR_CONST_NUM_FREE_SPINS = "FSCount";
        private const string STR_CONST_BONUS_REPLACE = "BonusReplace_R";

        /// <summary>
        /// Holds the weight table keys BonusReplace_R0 to BonusReplace_R4, one per reel, not spin
        /// counts.
        /// </summary>
        private string[] strNumFreeSpins = new string[5];
        /// <summary>
        /// Per-reel cheat counts. They start at 0, which GetSpecialBonusSymbolID maps to symbol 11.
        /// </summary>
        private int[] iDesiredBonusSpins = new int[5];

        private const int CONST_NUM_REELS = 5;
        public NapoleonJosephineHydraHDMathModel()
        {
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);

            sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
            sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);

            for (int i = 0; i < CONST_NUM_REELS; i++)
			{
				strNumFreeSpins[i] = STR_CONST_BONUS_REPLACE + i;
				sWeightKeys.Add(strNumFreeSpins[i]);
			}
        }

        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            int iSymbolID = iClumpIndex;
            int iNumFreeSpins = 0;

            // Only clump 11 is replaced. Any other clump index is returned unchanged as the symbol
            // ID.
            if (iClumpIndex == 11)
            {
                if (bCheatingBonusSpins)
                {
                    iNumFreeSpins = iDesiredBonusSpins[iReel];
                    iSymbolID = GetSpecialBonusSymbolID(iNumFreeSpins);
                }
                else
                {
                    // The ID drawn from the reel's weight table is read as a free-spin count. For
                    // example, a draw of 10 on reel 2 yields symbol 14.
                    iNumFreeSpins = GetWeightTable(strNumFreeSpins[iReel]).GetRandomID();
                    iSymbolID = GetSpecialBonusSymbolID(iNumFreeSpins);
                }
            }
            return iSymbolID;
        }

        private int GetSpecialBonusSymbolID(int iNumFreeSpins)
        {
            int iSymID = 11;

            // Counts not listed, such as 0 or 7, fall through to 11, the same ID as a count of 3.
            switch (iNumFreeSpins)
            {
                case 2:
                    iSymID = 12;
                    break;
                case 3:
                    iSymID = 11;
                    break;
                case 5:
                    iSymID = 13;
                    break;
                case 10:
                    iSymID = 14;
                    break;
                case 20:
                    iSymID = 15;
                    break;
                case 50:
                    iSymID = 16;
                    break;
            }

            return iSymID;
        }

        public int GetNumberOfAdditionalSpinsForSymbol(int iSymbolID)
        {
            int iNumSpins = 0;

            // Symbol 11, and any ID outside 12–16, gives 0.
            switch (iSymbolID)
            {
                case 12:
                    iNumSpins = 2;
                    break;
                case 13:
                    iNumSpins = 5;
                    break;
                case 14:
                    iNumSpins = 10;
                    break;
                case 15:
                    iNumSpins = 20;
                    break;
                case 16:
                    iNumSpins = 50;
                    break;
            }

            return iNumSpins;

        }

        public void SetIsCheating(bool bIsCheating)
        {
            bCheatingBonusSpins = bIsCheating;
        }


        public void Cheat_IncrementBonusSpins(int iReel)
        {
            // Steps through 0, 2, 5, 10, 20, 50 and back to 0. The value 3 is never set, and a
            // reel holding any other value is left as it is. iReel must be 0–4, or the array
            // access throws.
            switch(iDesiredBonusSpins[iReel])
            {
                case 0:
                    iDesiredBonusSpins[iReel] = 2;
                    break;
                case 2:
                    iDesiredBonusSpins[iReel] = 5;
                    break;
                case 5:
                    iDesiredBonusSpins[iReel] = 10;
                    break;
                case 10:
                    iDesiredBonusSpins[iReel] = 20;
                    break;
                case 20:
                    iDesiredBonusSpins[iReel] = 50;
                    break;
                case 50:
                    iDesiredBonusSpins[iReel] = 0;
                    break;
            }
        }

        public string GetCheatedAdditionalSpins(int iReel)
        {
            return iDesiredBonusSpins[iReel].ToString();
        }
    }
}
