using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Builds a reel set's reels afresh when a reel set move ends: every reel gets its strip from
	/// the math (the set's own reel probabilities), the given visible row count, the symbols and
	/// the clip rect it rests at, so the room starts clean on its next visit.
	/// </summary>
	public class InitReelsetAction : IReelsetMoveAction
	{
		protected HydraReelSet pReelSet;
		protected HydraPhantomMathModel pMathModel;
		protected int iVisibleRows;
		protected List<PhantomRect> pList_ReelRects;
		protected HydraSymbol[] pSymbols;

		public InitReelsetAction(HydraReelSet pReelSetIn, HydraPhantomMathModel pMathModelIn, int iVisibleRowsIn, List<PhantomRect> pListReelRectsIn, HydraSymbol[] pSymbolsIn)
		{
			pReelSet = pReelSetIn;
			pMathModel = pMathModelIn;
			iVisibleRows = iVisibleRowsIn;
			pList_ReelRects = pListReelRectsIn;
			pSymbols = pSymbolsIn;
		}

		public void PerformAction(float fCurrentTime)
		{
			if (pMathModel == null)
			{
				return;
			}

			int[][] iStrips = pMathModel.GetReelProbsForSet(pReelSet.GetReelSetID());

			for (int i = 0; i < pReelSet.GetNumberOfReels() && i < iStrips.Length && i < pList_ReelRects.Count; i++)
			{
				pReelSet.GetReel(i).Init(i, pSymbols, iStrips[i], iVisibleRows, pList_ReelRects[i]);
			}
		}
	}
}
