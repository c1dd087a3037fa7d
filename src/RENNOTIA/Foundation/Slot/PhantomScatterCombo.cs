/*
 * Represents a scatter win as one pattern symbol per reel, checked against whole reels rather than
 * along a payline. AddScatterComboSymbols builds the pattern, Matches tests it against a screen,
 * and GetSymbolForScatterCombo names the symbol the pattern pays on.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
    public class PhantomScatterCombo : PhantomCombo
    {
        public PhantomScatterCombo(int comboId, int groupID, long payoutValue) : base()
        {
            this.comboID = comboId;
            this.groupID = groupID;
            this.comboValue = payoutValue;
        }

        public void AddScatterComboSymbols(bool[] bIsScatterSymbol, PhantomMathSymbol symbolToAdd, PhantomMathSymbol anySymbol)
        {
            // Adds one pattern entry per flag; for example, flags [true, false, true] give the
            // pattern [symbolToAdd, anySymbol, symbolToAdd].
            for (int i = 0; i < bIsScatterSymbol.Length; i++)
            {
                if (bIsScatterSymbol[i])
                {
                    AddSymbol(symbolToAdd);
                }
                else
                {
                    AddSymbol(anySymbol);
                }
            }
        }

        public bool Matches(PhantomScreen pScreen, ref WinningLineInfo line)
        {
            bool bIsMatch = true;
            // Reels whose pattern symbol has int value 0 are skipped, and every other reel must
            // show that symbol at least once. Hits found on earlier reels are written to line even
            // when a later reel fails.
            for (Int32 i = 0; bIsMatch && i < pScreen.Size(); i++)
            {
                if (pListSymbols[i].GetIntValue() != 0)
                {
                    if (pScreen.CountMatchingSymbol(pListSymbols[i], i, ref line) == 0)
                    {
                        bIsMatch = false;
                    }
                }
            }

            return bIsMatch;
        }

        public PhantomMathSymbol GetSymbolForScatterCombo()
        {
            // This placeholder is returned when every pattern entry is the any symbol.
            PhantomMathSymbol symbol = new PhantomMathSymbol("", 0, 0, false);
            for (int i = 0; i < pListSymbols.Size(); i++)
            {
                if (!pListSymbols[i].IsTheAnySymbol())
                {
                    symbol = pListSymbols[i];
                    break;
                }
            }
            return symbol;
        }
    }
}
