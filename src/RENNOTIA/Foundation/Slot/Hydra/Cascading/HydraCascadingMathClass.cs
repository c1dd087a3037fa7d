namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
	/// <summary>
	/// Math base of the cascading games: five reels, reel set 0 for the base game and 1 for
	/// free spins. Besides the strips, each reel may get a weight table that draws the symbols
	/// falling in after a win (AttachMathToReel).
	/// </summary>
	public abstract class HydraCascadingMathClass : HydraPhantomMathModel
	{
		protected int[][] iSlotGameSymbolPays;

		protected HydraCascadingMathClass() : base()
		{
			m_iNumberOfReels = 5;
			iReelProbs = new int[2][][];
			iReelProbsCopy = new int[2][][];
		}

		public override void InitMathVars()
		{
			base.InitMathVars();

			iSlotGameSymbolPays = new int[MAX_SYMBOL_COUNT][];
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				iSlotGameSymbolPays[i] = new int[m_iNumberOfReels];
			}

			InitSymbolPays(iSlotGameSymbolPays);
		}

		public virtual void InitSymbolPays(int[][] slotGameSymbolPays)
		{
		}

		/// <summary>
		/// The tables here hold the pay for n of a kind at index n - 1; the symbols read the pay for
		/// n of a kind at index n, so the row is handed over one place later.
		/// </summary>
		public override int[] GetHydraSymbolPays(int iSymbolID)
		{
			int[] iPays = new int[m_iNumberOfReels + 1];
			for (int j = 0; j < m_iNumberOfReels; j++)
			{
				iPays[j + 1] = iSlotGameSymbolPays[iSymbolID][j];
			}
			return iPays;
		}

		/// <summary>
		/// Hands a reel of the given set whatever cascade data it draws its falling symbols
		/// from. Without cascade tables the reel refills from its strip.
		/// </summary>
		public virtual void AttachMathToReel(int iSetID, int iReelNumber, HydraSlotReel reel)
		{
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
