/*
 * Stores per-reel-set collectable counts and bonus IDs in arrays sized at construction. Per-reel
 * counts go in a dictionary keyed by the packed set-and-reel ID that SymbolInfo.RSUID produces.
 * The read methods are explicit ICollectablesSlotInfo members, so they can be reached only through
 * that interface.
 */
using System;
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot
{

    public class CollectablesSlotInfo : ICollectablesSlotInfo
    {
		private int m_reelSetCount;
		private int[] m_reelSetPotentialCollectableCount;
		private int[] m_reelSetBonusID;
		
		
		private SortedDictionary<uint, int> m_reelNumberOfAvailableSymbols = new SortedDictionary<uint, int>();

		public CollectablesSlotInfo(int reelSetCount)
		{
			// Throws for zero or negative counts, so the arrays always hold at least one set.
			if (reelSetCount < 1)
				throw new Exception("Your Reel Set Count must be >= 1 [reelSetCount:" + reelSetCount + "]");
			this.m_reelSetCount = reelSetCount;
			this.m_reelSetPotentialCollectableCount = new int[reelSetCount];
			this.m_reelSetBonusID = new int[reelSetCount];
			
			for (int i = 0; i < reelSetCount; i++)
			{
				this.m_reelSetPotentialCollectableCount[i] = 0;
				this.m_reelSetBonusID[i] = 0;
			}
		}

        int ICollectablesSlotInfo.GetPotentialCollectablesForReel(uint RSUID)
        {
            // An unknown reel returns 0 and also records a 0 entry for it.
            int returnval = 0;
            if (!m_reelNumberOfAvailableSymbols.TryGetValue(RSUID, out returnval))
            {
                m_reelNumberOfAvailableSymbols[RSUID] = 0;
            }
            return returnval;
        }

        int ICollectablesSlotInfo.GetPotentialCollectablesForSet(int iSetID)
        {
			// Out-of-range set IDs, including negative ones, read as 0 instead of throwing.
			if (iSetID > -1 & iSetID < this.m_reelSetCount) {
				return this.m_reelSetPotentialCollectableCount[iSetID];
			} else {
				return 0;
			}
        }

        int ICollectablesSlotInfo.GetAssociatedBonusIDForSet(int iSetID)
        {
            if (iSetID > -1 & iSetID < this.m_reelSetCount) {
				return this.m_reelSetBonusID[iSetID];
			} else {
				return 0;
			}
        }
		
		public void SetReelSetInfo(int iSetID, int numberOfAvailableSymbols, int accociatedBonusID) {
			// Unlike the readers, this setter throws for a set ID outside 0 to count minus one.
			if (iSetID < 0 | iSetID >= m_reelSetCount) {
				throw new Exception("Invalid iSetID:" + iSetID + "It should be between 0-" + m_reelSetCount);
			}
			this.m_reelSetPotentialCollectableCount[iSetID]	= numberOfAvailableSymbols;
			this.m_reelSetBonusID[iSetID]	= accociatedBonusID;
		}

		public void SetReelInfo(int iSetID, int iReelID, int numberOfAvailableSymbols) {
			if (iSetID < 0 & iSetID >= m_reelSetCount) {
				throw new Exception("Invalid iSetID:" + iSetID + "It should be between 0-" + m_reelSetCount);
			}
			
			if (iReelID < 0) {
				throw new Exception("Invalid iReelID:" + iReelID + "It should be between >0");
			}
			
			// Same packing as SymbolInfo.RSUID: set 1, reel 2 gives key 258.
			uint ID = (uint)((iSetID << 8) + iReelID);
			m_reelNumberOfAvailableSymbols[ID] = numberOfAvailableSymbols;
		}
	}
	
}
