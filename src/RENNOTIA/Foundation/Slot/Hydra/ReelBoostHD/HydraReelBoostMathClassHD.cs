
/*
 * Configures a six-reel math model: InitMathVars assigns two empty reel-probability slots and the
 * reel count before calling the base initializer, and GetReelProbsForSet returns one slot by
 * index.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
	public abstract class HydraReelBoostMathClassHD : PhantomMathModel
	{
		///////// CONSTRUCTOR /////////

		protected HydraReelBoostMathClassHD() : base()
		{

		}

		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];

			m_iNumberOfReels = 6;

			base.InitMathVars();
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}

		protected override void CreateReelProbs()
		{
			base.CreateReelProbs();
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{

		}
	}
}
