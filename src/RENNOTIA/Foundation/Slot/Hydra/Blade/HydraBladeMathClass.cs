namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	/// <summary>
	/// Math base of the Blade games. A game sets its reel count and reel sets in its
	/// constructor (HydraBlade6X4MathClass: six reels, two sets) and loads the strips in
	/// CreateReelProbs and CreateFreeSpinReelProbs.
	/// </summary>
	public abstract class HydraBladeMathClass : HydraPhantomMathModel
	{
		protected HydraBladeMathClass() : base()
		{
			m_iNumberOfReels = 5;
			iReelProbs = new int[2][][];
		}

		/// <summary>
		/// Before each spin the strips are laid out for the mode (SetReelProbs: clump and mystery
		/// entries drawn, free spins strips restored) and then handed to the reels.
		/// </summary>
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			SetReelProbs(bDoingFreeSpins);
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}
	}
}
