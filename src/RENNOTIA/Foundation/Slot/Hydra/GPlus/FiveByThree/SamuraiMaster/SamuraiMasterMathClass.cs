/*
 * Sets up this game's pay table. Each AddSymbolPay call registers a five-value pay row for one
 * entry of symbolImageIndices. The loop then reads every pay back through GetSymbolPay into the
 * caller's array.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SamuraiMaster
{
	public abstract class SamuraiMasterMathClass : HydraGPlusMathClass
	{
		protected const int NUM_REELS = 5;

		protected SamuraiMasterMathClass() { }

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
            // The wild entry and entry 8 get identical rows. Edit both if the top pay changes.
            AddSymbolPay(symbolImageIndices[SamuraiMasterSlotEnums.SYMBOL_WILD], new int[] { 0, 4, 50, 200, 500 });
            AddSymbolPay(symbolImageIndices[8], new int[] { 0, 4, 50, 200, 500 });
            AddSymbolPay(symbolImageIndices[9], new int[] { 0, 0, 40, 150, 400 });
            AddSymbolPay(symbolImageIndices[10], new int[] { 0, 0, 30, 100, 350 });
            AddSymbolPay(symbolImageIndices[11], new int[] { 0, 0, 30, 100, 350 });
            AddSymbolPay(symbolImageIndices[12], new int[] { 0, 0, 20, 100, 250 });
            AddSymbolPay(symbolImageIndices[13], new int[] { 0, 0, 20, 100, 250 });
            AddSymbolPay(symbolImageIndices[14], new int[] { 0, 0, 15, 75, 200 });
            AddSymbolPay(symbolImageIndices[15], new int[] { 0, 0, 15, 75, 200 });
            AddSymbolPay(symbolImageIndices[16], new int[] { 0, 0, 5, 50, 150 });
            // Entry 42 is registered with all zeros, so it awards nothing at any position.
            AddSymbolPay(symbolImageIndices[42], new int[] { 0, 0, 0, 0, 0 });

            // This runs after all AddSymbolPay calls so the copied values include them.
            // slotGameSymbolPays needs at least MAX_SYMBOL_COUNT rows of m_iNumberOfReels entries
            // each.
            for (int xx = 0; xx < MAX_SYMBOL_COUNT; xx++)
                for (int jj = 0; jj < m_iNumberOfReels; jj++)
                    slotGameSymbolPays[xx][jj] = GetSymbolPay(xx, jj);

		}
	}
}
