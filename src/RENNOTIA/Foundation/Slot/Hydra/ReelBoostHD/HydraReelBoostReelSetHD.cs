/*
 * Reorders a spin's winning lines for display and picks payline colours by symbol count.
 * ReSortWinningLines groups lines by winningSymbolCount in GetLineBreakdown and passes the groups
 * through SortBreakdownGroupingsIncrementally. RecompileLines then flattens the groups in the
 * dictionary's key order and moves every line whose type is not NormalPayline to the front.
 */
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
	public class HydraReelBoostReelSetHD : HydraReelSet
	{
		protected int iCurrentHighestCount;

		///////// CONSTRUCTOR /////////

		public HydraReelBoostReelSetHD() : base()
		{

		}

		public override PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
		{
			PhantomArrayList<WinningLineInfo> pList_SortedLines = new PhantomArrayList<WinningLineInfo>();

			Dictionary<int, List<WinningLineInfo>> pDict = GetLineBreakdown(pList_Lines);

			SortBreakdownGroupingsIncrementally(pDict);

			pList_SortedLines = RecompileLines(pDict);

			return pList_SortedLines;
		}

		/// <summary>
		/// Buckets lines by winningSymbolCount and keeps input order inside each bucket. An empty
		/// input gives an empty dictionary.
		/// </summary>
		private Dictionary<int, List<WinningLineInfo>> GetLineBreakdown(PhantomArrayList<WinningLineInfo> pWinningLines)
		{
			Dictionary<int, List<WinningLineInfo>> dict = new Dictionary<int, List<WinningLineInfo>>();
			int iWinCount;

			for (int q = 0; q < pWinningLines.Size(); q++)
			{
				iWinCount = pWinningLines.At(q).winningSymbolCount;

				if (dict.ContainsKey(iWinCount))
				{
					dict[iWinCount].Add(pWinningLines.At(q));
				}
				else
				{
					List<WinningLineInfo> pList = new List<WinningLineInfo> { pWinningLines.At(q) };
					dict.Add(iWinCount, pList);
				}
			}

			return dict;
		}

		private void SortBreakdownGroupingsIncrementally(Dictionary<int, List<WinningLineInfo>> pDict_Breakdown)
		{
			List<WinningLineInfo> pList_CheckingLineInfos;
			List<WinningLineInfo> pList_LineInfos;

			Dictionary<int, List<WinningLineInfo>> pDict_TmpBreakdown = new Dictionary<int, List<WinningLineInfo>>();

			foreach (int iWinCount in pDict_Breakdown.Keys)
			{
				pList_CheckingLineInfos = pDict_Breakdown[iWinCount];

				pList_LineInfos = new List<WinningLineInfo>();

				for (int i = 0; (pList_CheckingLineInfos.Count != 0 && i < pList_CheckingLineInfos.Count); i++)
				{
					pList_LineInfos.Add(pList_CheckingLineInfos[i]);
				}

				pDict_TmpBreakdown.Add(iWinCount, pList_LineInfos);
			}

			pDict_Breakdown = pDict_TmpBreakdown;
		}

		private PhantomArrayList<WinningLineInfo> RecompileLines(Dictionary<int, List<WinningLineInfo>> pDict_Breakdown)
		{
			PhantomArrayList<WinningLineInfo> pList_SortedLines = new PhantomArrayList<WinningLineInfo>();

			List<WinningLineInfo> pList_LineInfos;

			List<WinningLineInfo> pList_MajorLines = new List<WinningLineInfo>();

			int iH;

			foreach (int iWinCount in pDict_Breakdown.Keys)
			{
				pList_LineInfos = pDict_Breakdown[iWinCount];

				for (iH = 0; iH < pList_LineInfos.Count; iH++)
				{
					pList_SortedLines.Add(pList_LineInfos[iH]);
				}
			}

			// Collects every line that is not a normal payline.
			for (iH = 0; iH < pList_SortedLines.Size(); iH++)
			{
				if (pList_SortedLines.At(iH).winningLineType != PayLineType.NormalPayline)
					pList_MajorLines.Add(pList_SortedLines.At(iH));
			}

			// Each collected line is removed and reinserted at index 0, so these lines end up
			// first in reverse of their collected order. For example, majors A then B among
			// normals N become B, A, N.
			for (iH = 0; iH < pList_MajorLines.Count; iH++)
			{
				pList_SortedLines.Remove(pList_MajorLines[iH]);

				pList_SortedLines.Insert(0, pList_MajorLines[iH]);
			}

			return pList_SortedLines;
		}

		public virtual int GetHighsestMaxWinningSymbolCount()
		{
			return iCurrentHighestCount;
		}

		/// <summary>
		/// Indexes pActivePaylineColors directly by symbol count, so a five-symbol line uses entry
		/// 5. The array must reach the highest count any line can report.
		/// </summary>
		public override PhantomColor GetPaylineColor(WinningLineInfo payline)
		{
			return pActivePaylineColors[payline.winningSymbolCount];
		}
	}
}
