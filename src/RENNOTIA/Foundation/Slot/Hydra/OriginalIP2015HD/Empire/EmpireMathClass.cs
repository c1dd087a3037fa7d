/*
 * Holds reel probability tables for two reel sets on a five-reel model: index 0 is loaded under
 * "Main" and index 1 under "Free".
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	public class EmpireMathClass : PhantomMathModel
	{
		public EmpireMathClass() : base()
		{
		}
		
		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];
			m_iNumberOfReels = 5;
			
			// The array and reel count are set before the base call so both are in place when it
			// runs.
			base.InitMathVars();
		}
		
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}
		
		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}
		
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
		}
		
		public int[] GetLuciousCookieAnyPay()
		{
			return new int[] {0, 0, 0, 0, 250};
		}
	}
}
