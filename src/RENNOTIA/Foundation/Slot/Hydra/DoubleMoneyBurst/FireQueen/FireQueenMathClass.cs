/*
 * Holds the symbol pay table for FireQueen math variants. InitSymbolPays registers a pay array for
 * each symbol from 0 to 13 through AddSymbolPay, then reads every value back with GetSymbolPay
 * into the caller's table.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
public abstract class FireQueenMathClass : HydraDoubleMoneyBurstMathClass
{
    protected FireQueenMathClass() : base()
    {
    }
    
    public override void InitSymbolPays(int[][] slotGameSymbolPays)
    {
        // Every array has five entries, and the first two are zero for every symbol. The last
        // entry is the largest, for example 400 for symbol 0.
        AddSymbolPay(0, new int[] { 0, 0, 25, 100, 400 });	//	H1
        AddSymbolPay(1, new int[] { 0, 0, 20,  60, 300 });	//	H2
        AddSymbolPay(2, new int[] { 0, 0, 10,  30, 150 });	//	H3
        AddSymbolPay(3, new int[] { 0, 0, 5,  25,  125 });	//	H4
        AddSymbolPay(4, new int[] { 0, 0, 5,  25,  125 });	//	L5
        AddSymbolPay(5, new int[] { 0, 0, 5,  20,  100 });	//	L6
        AddSymbolPay(6, new int[] { 0, 0, 5,  20,  100 });	//	L7
        AddSymbolPay(7, new int[] { 0, 0, 5,  15,   75 });	//	L8

        AddSymbolPay(8, new int[] { 0, 0, 5,  15,   75 });	//  L9

        AddSymbolPay(9, new int[] { 0, 0, 2,   10,  50 });	//	A
        AddSymbolPay(10, new int[] { 0, 0, 2,   10,  50 });	//	K

        AddSymbolPay(11, new int[] { 0, 0, 2,   10,  50 });	//	Q
        AddSymbolPay(12, new int[] { 0, 0, 2,   10,  50 });	//	J
        // Symbol 13 pays zero at every position.
        AddSymbolPay(13, new int[] { 0, 0, 0,   0,   0 });	//	EMPTY SYMBOL

        // The caller must allocate slotGameSymbolPays with at least MAX_SYMBOL_COUNT rows, and
        // each row needs at least m_iNumberOfReels entries. Smaller arrays would throw an
        // IndexOutOfRangeException during the copy.
        for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
        {
            for (int j = 0; j < m_iNumberOfReels; j++)
            {
                slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
            }
        }
    }    
}
}
