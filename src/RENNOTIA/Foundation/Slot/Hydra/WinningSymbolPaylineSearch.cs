namespace RENNOTIA.Foundation.Slot.Hydra
{
	/**
	 * Only the "winning symbol" is displayed as a winstack, once per reel of the payline */
	public class WinningSymbolPaylineSearch : IWinstackPaylineSymbolSearch {
		public WinningSymbolPaylineSearch() {}

		public PhantomArrayList<HydraSymbol> GetRelevantSymbolsForWinstackMiniSymbols(WinningLineInfo pWinningLine) {
			PhantomArrayList<HydraSymbol> result = new PhantomArrayList<HydraSymbol>();

			// Starts at -1 so the first payline symbol always counts as a new reel.
			int currentReel = -1;
			for (int i = 0; i < pWinningLine.symbolsOfInterest.Size(); i++) {
				int paylineReelIndex = pWinningLine.symbolsOfInterest.At(i).reel;

				if (currentReel != paylineReelIndex) {
					currentReel = paylineReelIndex;
					// Adds the same winning symbol once per reel change, so reels 0,0,1,2 give
					// three copies. The payline's own symbols are not used.
					result.Add(pWinningLine.GetWinningHydraSymbol());
				}
			}

			return result;
		}
	}
}
