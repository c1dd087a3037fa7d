/*
 * Supplies one fixed set of game data on top of GoldfishMathClass: five reel strips and a pay
 * table for eleven symbols. InitReelProbs builds each strip from the inherited symbolImageIndices
 * table and loads it into its reel. It then randomizes the reel positions. InitSymbolPays
 * registers pay values through AddSymbolPay, then reads the whole table back through GetSymbolPay
 * into the caller's two-dimensional array. Both paths rely on inherited state: symbolImageIndices,
 * MAX_SYMBOL_COUNT and m_iNumberOfReels.
 */
namespace RENNOTIA.Foundation.Slot.Goldfish
{
    /// <summary>
    /// Overrides the InitReelProbs and InitSymbolPays methods from the GoldfishMathClass base class.
    /// </summary>
    public class Goldfish96Percent : GoldfishMathClass
    {
        /// <summary>
        /// Nothing is set up here; strips and pays are loaded only when the two overrides are
        /// called.
        /// </summary>
        public Goldfish96Percent()
        {

        }

        /// <summary>
        /// Builds the five strips and loads them into the reels; it only loads strips and leaves
        /// reel positions alone, so InitReelProbs randomizes them afterwards.
        /// </summary>
        private void SetReelProbs(SlotReel[] slotReels)
        {
            // Entries are looked up through symbolImageIndices rather than stored as raw
            // positions, so every position used (up to 42) must exist in that table or the lookup
            // throws. Array order is the order handed to the reel. This strip has 60 entries, with
            // position 0 appearing 3 times and position 42 twice, so the strip holds 3 of 60 and 2
            // of 60 of those stops.
            int[] reelStrip0 = { symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[13],
                                symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[15],
                                symbolImageIndices[0],  symbolImageIndices[13],  symbolImageIndices[12], symbolImageIndices[0] , symbolImageIndices[14],
                                symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[0],  symbolImageIndices[15], symbolImageIndices[12],
                                symbolImageIndices[8],  symbolImageIndices[14],  symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14],
                                symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[13],
                                symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[14],
                                symbolImageIndices[16], symbolImageIndices[9],  symbolImageIndices[13],  symbolImageIndices[42], symbolImageIndices[11],
                                symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[9],  symbolImageIndices[15], symbolImageIndices[12],
                                symbolImageIndices[11],  symbolImageIndices[14],  symbolImageIndices[15], symbolImageIndices[10],  symbolImageIndices[13],
                                symbolImageIndices[15], symbolImageIndices[16],  symbolImageIndices[9], symbolImageIndices[13],  symbolImageIndices[15],
                                symbolImageIndices[10], symbolImageIndices[42], symbolImageIndices[13],  symbolImageIndices[8],  symbolImageIndices[15]
                            };
            
            // Second strip, 62 entries; position 0 and position 42 each appear twice, so changing
            // a single entry shifts that symbol's share of this reel, for example from 2/62 to
            // 3/62.
            int[] reelStrip1 = { symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[12],
                                symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[16],
                                symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[11],
                                symbolImageIndices[42],  symbolImageIndices[15], symbolImageIndices[9],  symbolImageIndices[42], symbolImageIndices[16],
                                symbolImageIndices[11],  symbolImageIndices[15], symbolImageIndices[16],  symbolImageIndices[8], symbolImageIndices[13],
                                symbolImageIndices[16],  symbolImageIndices[14],  symbolImageIndices[10], symbolImageIndices[12],  symbolImageIndices[16],
                                symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[14],  symbolImageIndices[10], symbolImageIndices[13],
                                symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[14],  symbolImageIndices[15],  symbolImageIndices[8],
                                symbolImageIndices[13], symbolImageIndices[16],  symbolImageIndices[15],  symbolImageIndices[9], symbolImageIndices[14],
                                symbolImageIndices[15],  symbolImageIndices[12],  symbolImageIndices[11],  symbolImageIndices[14],  symbolImageIndices[12],
                                symbolImageIndices[10],  symbolImageIndices[16],  symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[11],
                                symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[12],
                                symbolImageIndices[14], symbolImageIndices[10] };

            // Third strip, the longest at 64 entries; positions 0 and 42 each appear 3 times here,
            // more than on any other reel.
            int[] reelStrip2 = { symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[12],
                                symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[42], symbolImageIndices[12],
                                symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15],
                                symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[12],
                                symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[15],
                                symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[14],
                                symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[42],
                                symbolImageIndices[14],  symbolImageIndices[12], symbolImageIndices[8],  symbolImageIndices[16],  symbolImageIndices[15],
                                symbolImageIndices[11],  symbolImageIndices[12],  symbolImageIndices[16],  symbolImageIndices[13], symbolImageIndices[9],
                                symbolImageIndices[42], symbolImageIndices[15], symbolImageIndices[11],  symbolImageIndices[16],  symbolImageIndices[13],
                                symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[15],  symbolImageIndices[0], symbolImageIndices[16],
                                symbolImageIndices[14], symbolImageIndices[15],  symbolImageIndices[10],  symbolImageIndices[13], symbolImageIndices[16],
                                symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[13]
                            };

            // Fourth strip, 62 entries, with positions 0 and 42 each appearing twice.
            int[] reelStrip3 = { symbolImageIndices[42], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[15],
                                symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[8],  symbolImageIndices[13],
                                symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14],  symbolImageIndices[0], symbolImageIndices[13],
                                symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[16],  symbolImageIndices[14], symbolImageIndices[8],
                                symbolImageIndices[42],  symbolImageIndices[14], symbolImageIndices[15],  symbolImageIndices[8], symbolImageIndices[14],
                                symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[9],
                                symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[14],
                                symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[16],  symbolImageIndices[9], symbolImageIndices[14],
                                symbolImageIndices[16], symbolImageIndices[10],  symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[10],
                                symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14],  symbolImageIndices[15],
                                symbolImageIndices[13], symbolImageIndices[9],  symbolImageIndices[15], symbolImageIndices[13],  symbolImageIndices[14],
                                symbolImageIndices[10],  symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[0],  symbolImageIndices[15],
                                symbolImageIndices[16], symbolImageIndices[10]
                            };

            // Fifth strip, 60 entries, with position 0 appearing 3 times (two of them near the
            // end) and position 42 twice.
            int[] reelStrip4 = {symbolImageIndices[13], symbolImageIndices[15],  symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[16],
                            symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[16],
                            symbolImageIndices[12],  symbolImageIndices[9], symbolImageIndices[14],  symbolImageIndices[15], symbolImageIndices[12],
                            symbolImageIndices[42], symbolImageIndices[10],  symbolImageIndices[13], symbolImageIndices[14],  symbolImageIndices[11],
                            symbolImageIndices[15], symbolImageIndices[16],  symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[12],
                            symbolImageIndices[42], symbolImageIndices[10], symbolImageIndices[16],  symbolImageIndices[15],  symbolImageIndices[0],
                            symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12],  symbolImageIndices[11], symbolImageIndices[16],
                            symbolImageIndices[13],  symbolImageIndices[8],  symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[16],
                            symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[16],  symbolImageIndices[8], symbolImageIndices[14],
                            symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[12],  symbolImageIndices[15],  symbolImageIndices[8],
                            symbolImageIndices[12],  symbolImageIndices[14],  symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[13],
                            symbolImageIndices[14],  symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[16],  symbolImageIndices[0]
                        };

            // Each reel receives its strip's own Length because the strips differ in size (60, 62,
            // 64, 62 and 60). slotReels must hold at least five reels, or indexing past the end
            // throws.
            slotReels[0].InitReelStrip(reelStrip0, reelStrip0.Length);
            slotReels[1].InitReelStrip(reelStrip1, reelStrip1.Length);
            slotReels[2].InitReelStrip(reelStrip2, reelStrip2.Length);
            slotReels[3].InitReelStrip(reelStrip3, reelStrip3.Length);
            slotReels[4].InitReelStrip(reelStrip4, reelStrip4.Length);
        }

        /// <summary>
        /// Initializes all of the probabilities for all of the symbols appearing on the reels.
        /// </summary>
        public override void InitReelProbs(SlotReel[] slotReels)
        {
            // Strips must be loaded first so that the positions randomized next refer to the newly
            // loaded strips.
            SetReelProbs(slotReels);
            // Inherited helper; called after SetReelProbs so the starting positions are drawn over
            // the strips just installed.
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Initializes all of the pays (per denomination) for all of the symbols appearing on the reels.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            // Each call gives one symbol five pay values in column order. Column i here is meant
            // to end up at slotGameSymbolPays[symbol, i] through the later GetSymbolPay loop. The
            // leading zero columns mean these symbols pay nothing in the first positions.
            AddSymbolPay(symbolImageIndices[8], 0, 0, 75, 300, 1000);
            AddSymbolPay(symbolImageIndices[9], 0, 0, 50, 200, 1000);
            AddSymbolPay(symbolImageIndices[10], 0, 0, 40, 100, 500);
            AddSymbolPay(symbolImageIndices[11], 0, 0, 30, 60, 200);
            AddSymbolPay(symbolImageIndices[12], 0, 0, 20, 40, 150);
            // Positions 14, 15 and 16 below share the same pay row (10, 25, 100), so they are
            // interchangeable in the pay table and differ only in how often each appears on the
            // strips.
            AddSymbolPay(symbolImageIndices[13], 0, 0, 15, 30, 125);
            AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 25, 100);
            AddSymbolPay(symbolImageIndices[15], 0, 0, 10, 25, 100);
            AddSymbolPay(symbolImageIndices[16], 0, 0, 10, 25, 100);
            // Position 0 is the only symbol with a nonzero second column (10), and its last column
            // (10000) is the largest in the table.
            AddSymbolPay(symbolImageIndices[0], 0, 10, 100, 1000, 10000);
            // Position 42 pays only in the last two columns (10 and 100), later than any other
            // symbol.
            AddSymbolPay(symbolImageIndices[42], 0, 0, 0, 10, 100);

            // All registrations must come before this loop, because the loop copies whatever
            // GetSymbolPay returns at that moment. Every slot below MAX_SYMBOL_COUNT is copied,
            // including symbols never passed to AddSymbolPay.
            for (int s = 0; s < MAX_SYMBOL_COUNT; s++)
            {
                // The inner bound is m_iNumberOfReels, so the caller's array needs at least
                // MAX_SYMBOL_COUNT rows and m_iNumberOfReels columns, or the write throws
                // IndexOutOfRangeException.
                for (int rl = 0; rl < m_iNumberOfReels; rl++)
                {
                    // Indexed by symbol slot s, not by image index, so the row for an image lands
                    // wherever GetSymbolPay stores it under s.
                    slotGameSymbolPays[s, rl] = GetSymbolPay(s, rl);
                }
            }
        }
    }
}
