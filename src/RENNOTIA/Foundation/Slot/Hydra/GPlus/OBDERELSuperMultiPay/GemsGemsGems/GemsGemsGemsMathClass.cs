/*
 * Builds a slot pay table: it registers fixed five-entry pay rows for selected symbols, then
 * copies each symbol's looked-up pay for every reel into the caller's array.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.OBDERELSuperMultiPay.GemsGemsGems {
  public abstract class GemsGemsGemsMathClass : OBDERELSuperMultiPayMathClass {
		protected GemsGemsGemsMathClass() {
		}
		public override void InitSymbolPays(int[][] slotGameSymbolPays) {
			// The first two entries of each row are zero, so only the last three positions pay,
			// here 40, 100 and 400.
			AddSymbolPay(symbolImageIndices[0], new int[] { 0, 0, 40, 100, 400 });
			AddSymbolPay(symbolImageIndices[8], new int[] { 0, 0, 40, 100, 400 });
			AddSymbolPay(symbolImageIndices[9], new int[] { 0, 0, 20, 80, 200 });
			AddSymbolPay(symbolImageIndices[10], new int[] { 0, 0, 15, 50, 150 });
			AddSymbolPay(symbolImageIndices[11], new int[] { 0, 0, 10, 40, 80 });
			AddSymbolPay(symbolImageIndices[12], new int[] { 0, 0, 10, 40, 80 });
			AddSymbolPay(symbolImageIndices[13], new int[] { 0, 0, 10, 40, 80 });
			AddSymbolPay(symbolImageIndices[14], new int[] { 0, 0, 5, 10, 50 });
			AddSymbolPay(symbolImageIndices[15], new int[] { 0, 0, 5, 10, 50 });
			AddSymbolPay(symbolImageIndices[16], new int[] { 0, 0, 5, 10, 50 });
			AddSymbolPay(symbolImageIndices[42], new int[] { 0, 0, 0, 2, 3 });
			// The caller's array needs at least MAX_SYMBOL_COUNT rows of m_iNumberOfReels entries
			// each, or indexing throws.
			for (int symbol = 0; symbol < MAX_SYMBOL_COUNT; symbol++) { for (int reelIndex = 0; reelIndex < m_iNumberOfReels; reelIndex++) slotGameSymbolPays[symbol][reelIndex] = GetSymbolPay(symbol, reelIndex); }
		}
	}
}
