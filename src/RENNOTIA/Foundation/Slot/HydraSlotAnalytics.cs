using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Spin record of a Hydra game for analytics: how many reels (and sub-reels) each reel set
	/// has, the stops every reel landed on in each spin, and whether the spin passed the
	/// anti-cheat comparison. A spin is a list of reel-stop sets, one per reel set that spun.
	/// </summary>
	public class HydraSlotAnalytics
	{
		/// <summary>
		/// Reel count per reel set ID.
		/// </summary>
		protected Dictionary<int, int> pDict_ReelCounts;
		/// <summary>
		/// Sub-reel count per reel set ID and reel (1 for a plain reel).
		/// </summary>
		protected Dictionary<int, Dictionary<int, int>> pDict_SubreelCounts;
		/// <summary>
		/// Stops of the current spin: [reel set ID][reel][sub-reel].
		/// </summary>
		protected Dictionary<int, int[][]> pDict_CurrentStops;
		protected List<Dictionary<int, int[][]>> pList_StopSets;
		protected bool bSpinClean;
		protected int iSpinsRecorded;
		protected int iCleanSpins;

		public HydraSlotAnalytics()
		{
			pDict_ReelCounts = new Dictionary<int, int>();
			pDict_SubreelCounts = new Dictionary<int, Dictionary<int, int>>();
			pList_StopSets = new List<Dictionary<int, int[][]>>();
			pDict_CurrentStops = new Dictionary<int, int[][]>();
			pList_StopSets.Add(pDict_CurrentStops);
			bSpinClean = true;
		}

		public void InitReelCountAtSetID(int iSetID, int iReelCount)
		{
			pDict_ReelCounts[iSetID] = iReelCount;

			if (!pDict_SubreelCounts.ContainsKey(iSetID))
			{
				pDict_SubreelCounts[iSetID] = new Dictionary<int, int>();
			}
		}

		public void InitSubreelCountForReelAtSetID(int iSetID, int iReelID, int iSubreelCount)
		{
			if (!pDict_SubreelCounts.ContainsKey(iSetID))
			{
				pDict_SubreelCounts[iSetID] = new Dictionary<int, int>();
			}

			pDict_SubreelCounts[iSetID][iReelID] = iSubreelCount;

			int iReels;
			if (!pDict_ReelCounts.TryGetValue(iSetID, out iReels) || iReels <= iReelID)
			{
				pDict_ReelCounts[iSetID] = iReelID + 1;
			}
		}

		/// <summary>
		/// Starts a new record of reel stops: a new spin, or a second set of stops within one spin
		/// (a respin of a reel set).
		/// </summary>
		public void PushNewReelStopSet()
		{
			pDict_CurrentStops = new Dictionary<int, int[][]>();
			pList_StopSets.Add(pDict_CurrentStops);
		}

		/// <summary>
		/// Starts the record of a new spin; the previous spin's stops are dropped.
		/// </summary>
		public void StartNewSpin()
		{
			pList_StopSets.Clear();
			pDict_CurrentStops = new Dictionary<int, int[][]>();
			pList_StopSets.Add(pDict_CurrentStops);
			bSpinClean = true;
		}

		public void RecordReelStop(int iSetID, int iReelID, int iSubreelID, int iStop)
		{
			int[][] iStops;

			if (!pDict_CurrentStops.TryGetValue(iSetID, out iStops))
			{
				int iReels;
				pDict_ReelCounts.TryGetValue(iSetID, out iReels);
				iStops = new int[System.Math.Max(iReels, iReelID + 1)][];
				pDict_CurrentStops[iSetID] = iStops;
			}

			if (iReelID >= iStops.Length)
			{
				int[][] iGrown = new int[iReelID + 1][];
				for (int i = 0; i < iStops.Length; i++)
				{
					iGrown[i] = iStops[i];
				}
				iStops = iGrown;
				pDict_CurrentStops[iSetID] = iStops;
			}

			if (iStops[iReelID] == null || iStops[iReelID].Length <= iSubreelID)
			{
				int iSubreels = System.Math.Max(GetSubreelCount(iSetID, iReelID), iSubreelID + 1);
				int[] iGrownStops = new int[iSubreels];
				for (int i = 0; i < iSubreels; i++)
				{
					iGrownStops[i] = (iStops[iReelID] != null && i < iStops[iReelID].Length) ? iStops[iReelID][i] : -1;
				}
				iStops[iReelID] = iGrownStops;
			}

			iStops[iReelID][iSubreelID] = iStop;
		}

		public int GetSubreelCount(int iSetID, int iReelID)
		{
			Dictionary<int, int> pCounts;
			int iCount;

			if (pDict_SubreelCounts.TryGetValue(iSetID, out pCounts) && pCounts.TryGetValue(iReelID, out iCount))
			{
				return iCount;
			}

			return 1;
		}

		public int GetReelCount(int iSetID)
		{
			int iCount;
			return pDict_ReelCounts.TryGetValue(iSetID, out iCount) ? iCount : 0;
		}

		/// <summary>
		/// Stops of the current spin for a reel set: [reel][sub-reel], null when it did not spin.
		/// </summary>
		public int[][] GetStopsForSet(int iSetID)
		{
			int[][] iStops;
			return pDict_CurrentStops.TryGetValue(iSetID, out iStops) ? iStops : null;
		}

		public int GetNumberOfStopSets()
		{
			return pList_StopSets.Count;
		}

		/// <summary>
		/// Result of the anti-cheat comparison for this spin.
		/// </summary>
		public void RecordIsSpinClean(bool bClean)
		{
			bSpinClean = bClean;
			iSpinsRecorded++;

			if (bClean)
			{
				iCleanSpins++;
			}
		}

		public bool GetIsSpinClean()
		{
			return bSpinClean;
		}

		public int GetNumberOfSpinsRecorded()
		{
			return iSpinsRecorded;
		}

		public int GetNumberOfCleanSpins()
		{
			return iCleanSpins;
		}
	}
}
