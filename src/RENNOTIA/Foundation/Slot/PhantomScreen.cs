/*
 * Models the symbols visible after a spin as a grid of reels by rows, built from reel strips plus
 * per-row offsets from each reel's stop. Initialize must run first; it builds the offset, visible
 * and override grids and the per-payline symbol lists. After stops or overrides change,
 * RefreshScreen recomputes each visible cell from the strip or from an override and then rebuilds
 * the payline lists, which hold symbol objects rather than positions. Scatter checks read whole
 * reels through CountMatchingSymbol and record their hits into a WinningLineInfo.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
    public class PhantomScreen
    {
        /// <summary>
        /// The grids are indexed [reel][row], except linePointers, which is [payline][reel].
        /// screenDef holds each row's offset from the reel stop.
        /// </summary>
        PhantomArrayList<PhantomArrayList<int>> screenDef = new PhantomArrayList<PhantomArrayList<int>>();
        PhantomArrayList<PhantomArrayList<PhantomMathSymbol>> visibleWindow = new PhantomArrayList<PhantomArrayList<PhantomMathSymbol>>();
        /// <summary>
        /// Holds a forced symbol per cell; a cell whose entry reports IsNull() shows the strip
        /// symbol instead.
        /// </summary>
        PhantomArrayList<PhantomArrayList<PhantomMathSymbol>> overriddenWindow = new PhantomArrayList<PhantomArrayList<PhantomMathSymbol>>();
        PhantomArrayList<PhantomArrayList<PhantomMathSymbol>> linePointers = new PhantomArrayList<PhantomArrayList<PhantomMathSymbol>>();

        SlotPaylineConfiguration paylineConfig;

        public PhantomScreen()
        {
        }

        public override string ToString()
        {
            // Allows at most 15 rows per reel. Rows are built across reels, so each printed line
            // is one screen row with the reels separated by tabs.
            string[] rows = new string[15];
            string[] rows2 = new string[15];
            Int32 i, j;
            string tempString1, tempString2;
            for (i = 0; i < screenDef.Size(); i++)
            {
                for (j = 0; j < screenDef[i].Size(); j++)
                {
                    rows[j] += screenDef[i][j] + "\t";
                    rows2[j] += visibleWindow[i][j].ToString() + "\t";
                }
            }
            tempString1 = string.Empty;
            tempString2 = string.Empty;
            for (i = 0; i < rows.Length; i++)
            {
                if (!string.IsNullOrEmpty(rows[i]))
                    tempString1 += rows[i] + "\n";
                if (!string.IsNullOrEmpty(rows2[i]))
                    tempString2 += rows2[i] + "\n";
            }

            string lineString = string.Empty;
            
            for (i = 0; i < linePointers.Size(); i++)
            {
                lineString += "Line " + i + ":   ";
                for ( j = 0; j < linePointers[i].Size(); j++)
                {
                    lineString += linePointers[i][j].ToString() + "\t";
                }
                lineString += "\n";
            }

            string returnString = "";
            returnString += "Screen offset Def's: \n" + tempString1 + "\n";
            returnString += "Visible Symbols: \n" + tempString2 + "\n";
            returnString += "Symbols in Line: \n" + lineString + "\n";

            return returnString;
        }

        public void Initialize(PhantomReelStripSet pReels, PhantomArrayList<PhantomArrayList<int>> screenOffsets, SlotPaylineConfiguration paylineConfig)
        {
            this.paylineConfig = paylineConfig;

            // Clearing first lets Initialize run again without leftover rows, and it also drops
            // any existing overrides.
            screenDef.Clear();
            visibleWindow.Clear();
            overriddenWindow.Clear();
            for (int reelNumber = 0; reelNumber < screenOffsets.Size(); reelNumber++)
            {
                screenDef.Add(new PhantomArrayList<int>());
                visibleWindow.Add(new PhantomArrayList<PhantomMathSymbol>());
                overriddenWindow.Add(new PhantomArrayList<PhantomMathSymbol>());
                // pReels must hold at least as many reels as screenOffsets has entries.
                PhantomReelStrip pReel = pReels.GetReel(reelNumber);
                for (int index = 0; index < screenOffsets[reelNumber].Size(); index++)
                {
                    screenDef[reelNumber].Add(screenOffsets[reelNumber][index]);
                    // Example: an offset of -1 with a reel stop of 10 reads strip index 9;
                    // GetSymbolAtIndex decides how indices past either end of the strip are
                    // handled.
                    visibleWindow[reelNumber].Add(pReel.GetSymbolAtIndex(screenOffsets[reelNumber][index] + pReel.GetReelStop()));
                    // This placeholder marks the cell as having no override.
                    overriddenWindow[reelNumber].Add(new PhantomMathSymbol("", -1, -1, false));
                }
            }
 
            RefreshLinePointers();
        }



        private void RefreshLinePointers()
        {
            //reset our line pointers
            linePointers.Clear(); 

            for (int i = 0; i < paylineConfig.GetNumberOfPaylines(); i++)
            {
                PhantomArrayList<PhantomMathSymbol> pListLineSymbols = new PhantomArrayList<PhantomMathSymbol>();
                // lineShape[j] is the row index on reel j, so a shape of [1,1,1] picks the second
                // row of each reel. The shape must not be longer than the reel count.
                int[] lineShape = paylineConfig.GetPaylineShapeForMathModel(i);
                for (int j = 0; j < lineShape.Length; j++)
                {
                    // The symbol object is stored rather than its position, so these lists go
                    // stale whenever visibleWindow cells are replaced and must be rebuilt after
                    // every refresh.
                    pListLineSymbols.Add(visibleWindow[j][lineShape[j]]);
                }
                linePointers.Add(pListLineSymbols);
            }
        }

        /// <summary>
        /// recalculates all of the window values based on the reelstop.
        /// </summary>
        public void RefreshScreen(PhantomReelStripSet pReels)
        {
            for (int r = 0; r < screenDef.Size(); r++)
            {
                RefreshReel(pReels.GetReel(r), r);
            }
            // This rebuild is needed because RefreshReel replaces cell objects; calling
            // RefreshReel on its own leaves GetSymbolForPayline returning the old symbols.
            RefreshLinePointers();
        }

        public void RefreshReel(PhantomReelStrip pReel, int reel)
        {
            for (int r = 0; r < screenDef[reel].Size(); r++)
            {
                PhantomMathSymbol newSymbol;
                if (overriddenWindow[reel][r].IsNull())
                {
                    newSymbol = pReel.GetSymbolAtIndex(screenDef[reel][r] + pReel.GetReelStop());
                }
                else
                {
                    newSymbol = overriddenWindow[reel][r];
                }
                visibleWindow[reel][r] = newSymbol;
            }
        }

        public void SetOverriddenSymbol(PhantomMathSymbol symbol, int reel, int offset)
        {
            // An override shows only after the next RefreshReel or RefreshScreen. Until
            // ResetOverriddenSymbols runs, it replaces the strip symbol on every refresh.
            overriddenWindow[reel][offset] = symbol;
        }

        public void ResetOverriddenSymbols()
        {
            // Visible cells keep their overridden symbols until the next refresh.
            for (int reel = 0; reel < overriddenWindow.Size(); reel++)
            {
                for (int offset = 0; offset < overriddenWindow[reel].Size(); ++offset)
                {
                    overriddenWindow[reel][offset] = new PhantomMathSymbol("", -1, -1, false);
                }
            }
        }

        public PhantomMathSymbol GetSymbolForPayline(int line, int reel)
        {
            // Returns the symbol captured when the line pointers were last rebuilt.
            return linePointers[line][reel];
        }

        public PhantomMathSymbol GetSymbolForPosition(int reel, int offset)
        {
            return visibleWindow[reel][offset];
        }

        public int Size()
        {
            return visibleWindow.Size();
        }

        public int Size(int reel)
        {
            return visibleWindow[reel].Size();
        }

        public PhantomMathSymbol Get(int reel, int offset)
        {
            return visibleWindow[reel][offset];
        }

        public int CountMatchingSymbol(PhantomMathSymbol symbol, Int32 reel, ref WinningLineInfo line)
        {
            // Counts every row on the reel whose symbol matches, so two hits on one reel give 2.
            // Each hit is also added to line and increments its winningSymbolCount.
            Int32 iSum = 0;
            for (Int32 i = 0; i < Size(reel); i++)
            {
                if (this.Get(reel, i).Matches(symbol))
                {
                    iSum++;
                    // Records the row's offset from the reel stop, not its row index; with offsets
                    // {-1, 0, 1}, a hit in row 2 is recorded as 1.
                    line.AddSymbolOfInterest(reel, screenDef[reel][i]);
                    line.winningSymbolCount++;
                }
            }
            return iSum;
        }

        struct SymbolPosition
        {
            int reel;
            int offset;

            private SymbolPosition(int _reel, int _offset)
            {
                this.reel = _reel;
                this.offset = _offset;
            }

            public static bool operator <(SymbolPosition lhs, SymbolPosition rhs)
            {
                // Orders positions by reel first and then by offset within a reel: (1,5) < (2,0)
                // and (2,0) < (2,3).
                if (lhs.reel < rhs.reel) return true;
                else if (lhs.reel == rhs.reel && lhs.offset < rhs.offset) return true;
                return false;
            }

            public static bool operator >(SymbolPosition lhs, SymbolPosition rhs)
            {
                if (lhs.reel > rhs.reel) return true;
                else if (lhs.reel == rhs.reel && lhs.offset > rhs.offset) return true;
                return false;
            }
        }

    }

}
