/*
 * Configures one FireQueen variant: it loads the main-game reel probabilities into slot 0 and the
 * free-spin reel probabilities into slot 1 of iReelProbs by name from mathLoader. It also maps the
 * number of bonus symbols to a count of free spins.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
	public class FireQueen96Percent : FireQueenMathClass
	{
	    public FireQueen96Percent() : base()
        {
               
        }

        protected override void CreateReelProbs()
        {
             iReelProbs[0] = mathLoader.GetReelProbs( "Main" );
        }

        protected override void CreateFreeSpinReelProbs()
        {
             iReelProbs[1] = mathLoader.GetReelProbs( "Free" );
        }

        /// <summary>
        /// A count from 1 to 4 gives 5 spins and a count from 5 to 7 gives 20. Any other count,
        /// including 0, a negative value or 8 or more, gives 0.
        /// </summary>
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            switch(nBonusSymbols)
            {
                case 1:
                case 2:
            	case 3:
                case 4:
                    return 5;
                
                case 5:
                case 6:
                case 7:
                    return 20;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// The retrigger award is 5 for every count, including 0.
        /// </summary>
        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            return 5;
        }
	}
}
