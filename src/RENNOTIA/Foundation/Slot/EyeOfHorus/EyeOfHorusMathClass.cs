/*
 * Picks random reel positions for floating wilds. One weight table chooses which of five per-reel
 * tables to use, and each reel's table then sets how many wilds that reel gets. Each wild takes a
 * distinct random row on its reel. Subclasses must fill both weight fields before
 * GetShuffledSymbolSpots is called.
 */
namespace RENNOTIA.Foundation.Slot.EyeOfHorus {
	public abstract class EyeOfHorusMathClass : PhantomMathModel {
		
		protected const int NUMBER_OF_WEIGHT_TABLES = 5;
		protected PhantomWeightTable pwtWhichWeightTable;
		/// <summary>
		/// Indexed [table][reel]; each inner array needs at least m_iNumberOfReels entries.
		/// </summary>
		protected PhantomWeightTable[][] pwtNumberWildsForReel = new PhantomWeightTable[NUMBER_OF_WEIGHT_TABLES][];
		
		public abstract void InitReelProbs(SlotReel[] slotReels);
		public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
		
		public abstract void InitSymbolPays(int[,] symbolPays);
		
		PhantomArrayList<SlotSymbolPosition> pList_SymbolSpotsForFloatingWilds = new PhantomArrayList<SlotSymbolPosition>();
		public PhantomArrayList<SlotSymbolPosition> GetShuffledSymbolSpots () {
			InitNewSymbolSpotsForSpawnedWilds();
			// Shuffles 23 to 310 times, then hands back the shared list, which the next call
			// clears and refills.
			for(int a = UnityEngine.Random.Range(23,311), i = 0; i < a; ++i) pList_SymbolSpotsForFloatingWilds.Shuffle();
			return pList_SymbolSpotsForFloatingWilds;
		}
		
		void InitNewSymbolSpotsForSpawnedWilds () {
			pList_SymbolSpotsForFloatingWilds.Clear();
			int which_table = pwtWhichWeightTable.GetRandomID();

			for (int reel = 0; reel < m_iNumberOfReels; ++reel) {
				for (int numWilds = pwtNumberWildsForReel[which_table][reel].GetRandomID(), counter = 0; counter < numWilds; ++counter) {
					pList_SymbolSpotsForFloatingWilds.Add(GetRandomSymbolPositionForReel(pList_SymbolSpotsForFloatingWilds, reel));
				}
			}
		}
		
		SlotSymbolPosition GetRandomSymbolPositionForReel (PhantomArrayList<SlotSymbolPosition> curPositions, int reel) {
			SlotSymbolPosition ssp = new SlotSymbolPosition();
			do {
				// Integer Range(1, 4) gives rows 1 to 3, so a reel's table must never yield more
				// than three wilds or this retry loop cannot end.
				ssp = new SlotSymbolPosition(reel, UnityEngine.Random.Range(1, 4));
			} while (curPositions.Contains(ssp));
			return ssp;
		}
		
	}
}
