using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Keeps the symbol positions covered by a reel set's winning lines, so the set can tell which
	/// reel and row take part in a win. Positions come from each line's symbols of interest; with
	/// colossal payline logic (lines that do not start on reel 0) they come from the reels the
	/// line's symbols actually sit on.
	/// </summary>
	public class HydraWinningLinesTracker
	{
		protected bool bUseColossalPaylineLogic;
		protected HashSet<SlotSymbolPosition> pSet_Positions;
		protected int iLineCount;

		public HydraWinningLinesTracker()
		{
			bUseColossalPaylineLogic = false;
			pSet_Positions = new HashSet<SlotSymbolPosition>();
			iLineCount = 0;
		}

		public void SetUseColossalPaylineLogic(bool bUse)
		{
			bUseColossalPaylineLogic = bUse;
		}

		public bool GetUseColossalPaylineLogic()
		{
			return bUseColossalPaylineLogic;
		}

		public void AddLine(WinningLineInfo pLine)
		{
			if (pLine == null)
			{
				return;
			}

			iLineCount++;

			if (!bUseColossalPaylineLogic && pLine.symbolsOfInterest.Size() > 0)
			{
				for (int i = 0; i < pLine.symbolsOfInterest.Size(); i++)
				{
					SlotSymbolPosition pPos = pLine.symbolsOfInterest.At(i);
					pSet_Positions.Add(new SlotSymbolPosition(pPos.reel, pPos.row));
				}
				return;
			}

			PhantomArrayList<HydraSymbol> pSymbols = pLine.GetSymbolsInPayline();
			int iCount = (pLine.paylineIndex >= 0) ? pLine.winningSymbolCount : pSymbols.Size();

			for (int i = 0; i < iCount && i < pSymbols.Size(); i++)
			{
				HydraSymbol pSymbol = pSymbols.At(i);

				if (pSymbol != null && pSymbol.SymbolPosition != null)
				{
					pSet_Positions.Add(new SlotSymbolPosition(pSymbol.SymbolPosition.reel, pSymbol.SymbolPosition.row));
				}
			}
		}

		public bool IsPositionInAWinningLine(int reel, int row)
		{
			return pSet_Positions.Contains(new SlotSymbolPosition(reel, row));
		}

		public int GetLineCount()
		{
			return iLineCount;
		}

		public void Clear()
		{
			pSet_Positions.Clear();
			iLineCount = 0;
		}
	}
}
