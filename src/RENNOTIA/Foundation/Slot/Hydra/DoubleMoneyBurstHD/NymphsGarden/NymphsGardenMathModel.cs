/*
 * Registers the main and free reel probability keys and decides how many free spins a bonus-symbol
 * count awards.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	public class NymphsGardenMathModel : HydraPhantomMathModel
    {
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";

		public NymphsGardenMathModel()
            : base()
		{
            // Done in order of this.
            sReelProbKeys.Add( STR_CONST_MAIN );
            sReelProbKeys.Add( STR_CONST_FREE );
		}

        public override int GetNumberOfInitialFreeSpins( int nBonusSymbols )
        {
            switch( nBonusSymbols )
            {
                // One to four bonus symbols give 7 spins and five to seven give 20. Zero, eight or
                // more, or a negative count give none.
                case 1: case 2: case 3: case 4:
                    return 7;
                case 5: case 6: case 7:
                    return 20;
                default:
                    return 0;
            }
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            // A retrigger gives 7 spins whatever the symbol count.
            return 7;
        }

	}
}
