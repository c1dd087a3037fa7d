namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost
{
	/// <summary>
	/// Reel set of the Reel Boost games. Its winning lines are shown shortest first and coloured
	/// by how many symbols they cover; bonus and scatter lines come before the paylines.
	/// </summary>
	public class HydraReelBoostReelSet : HydraReelSet
	{
		public HydraReelBoostReelSet() : base()
		{
		}

		/// <summary>
		/// Orders the lines by winningSymbolCount (stable within a count), then moves the lines
		/// that are not normal paylines to the front.
		/// </summary>
		public override PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
		{
			PhantomArrayList<WinningLineInfo> pList_Special = new PhantomArrayList<WinningLineInfo>();
			PhantomArrayList<WinningLineInfo> pList_Sorted = new PhantomArrayList<WinningLineInfo>();

			int iMaxCount = 0;
			for (int i = 0; i < pList_Lines.Size(); i++)
			{
				if (pList_Lines.At(i).winningSymbolCount > iMaxCount)
				{
					iMaxCount = pList_Lines.At(i).winningSymbolCount;
				}
			}

			for (int i = 0; i < pList_Lines.Size(); i++)
			{
				if (pList_Lines.At(i).winningLineType != WinningLineTypes.NORMAL_PAYLINE)
				{
					pList_Special.Add(pList_Lines.At(i));
				}
			}

			for (int iCount = 0; iCount <= iMaxCount; iCount++)
			{
				for (int i = 0; i < pList_Lines.Size(); i++)
				{
					WinningLineInfo pLine = pList_Lines.At(i);
					if (pLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE && pLine.winningSymbolCount == iCount)
					{
						pList_Sorted.Add(pLine);
					}
				}
			}

			for (int i = pList_Special.Size() - 1; i >= 0; i--)
			{
				pList_Sorted.Insert(0, pList_Special.At(i));
			}

			return pList_Sorted;
		}

		/// <summary>
		/// The colour for n symbols is entry n of the attached colours; longer lines take the last.
		/// </summary>
		public override PhantomColor GetPaylineColor(WinningLineInfo payline)
		{
			int iIndex = payline.winningSymbolCount;
			if (iIndex >= pActivePaylineColors.Length)
			{
				iIndex = pActivePaylineColors.Length - 1;
			}
			if (iIndex < 0)
			{
				iIndex = 0;
			}
			return pActivePaylineColors[iIndex];
		}
	}
}
