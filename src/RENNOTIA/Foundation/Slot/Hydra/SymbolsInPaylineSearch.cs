/*
 * Picks one payline symbol per reel from a winning line for winstack mini symbols.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
	/**
	 * The symbols in the payline, one per reel, are displayed as a winstack */
	public class SymbolsInPaylineSearch : IWinstackPaylineSymbolSearch {
		public SymbolsInPaylineSearch() {}

		public PhantomArrayList<HydraSymbol> GetRelevantSymbolsForWinstackMiniSymbols(WinningLineInfo pWinningLine) {
			PhantomArrayList<HydraSymbol> result = new PhantomArrayList<HydraSymbol>();

			// -1 differs from any non-negative reel, so the first entry is taken.
			int currentReel = -1;
			for (int i = 0; i < pWinningLine.GetSymbolsInPayline().Size(); i++) {
				int paylineReelIndex = pWinningLine.symbolsOfInterest.At(i).reel;

				// Only adjacent repeats collapse: reels 0,0,1,2,2 keep symbols at indices 0, 2 and
				// 3.
				if (currentReel != paylineReelIndex) {
					currentReel = paylineReelIndex;
					result.Add(pWinningLine.GetSymbolsInPayline().At(i));
				}
			}

			return result;
		}
	}
}
