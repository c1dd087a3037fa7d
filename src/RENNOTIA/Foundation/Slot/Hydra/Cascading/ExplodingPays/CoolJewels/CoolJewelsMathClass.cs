/*
 * Supplies the reel weight tables, symbol pays and free-spin retrigger awards for a cascading
 * game, reading data through mathLoader under the names "Main" and "Free" into slots 0 and 1 of
 * iReelProbs. CreateReelProbs and CreateFreeSpinReelProbs assign the loaded arrays, while
 * SetReelProbs later copies fresh values into those same arrays, so the create methods must run
 * first. GetNextReelStop returns either the base class's stop or a fixed stop passed in through
 * SetStops, depending on a flag flipped by ToggleSetStopsFromFile.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels
{
     public class CoolJewelsMathClass : HydraExplodingPaysMathClass
     {
         #region variables
         /// <summary>
         /// Starts false, so stops come from the base class until ToggleSetStopsFromFile is called
         /// once.
         /// </summary>
         protected bool bPullStopsFromTextFile;
         #endregion

         /// <summary>
         /// Holds one stop per reel, indexed by reel number, and is used only while
         /// bPullStopsFromTextFile is true.
         /// </summary>
         protected int[] stops;

         public CoolJewelsMathClass()
             : base()
         {
             // Only the outer array exists here; slot 0 (main) and slot 1 (free) stay null until
             // the create methods fill them.
             iReelProbs = new int[2][][];

             stops = new int[6];
         }

         protected override void CreateReelProbs()
         {
             iReelProbs[0] = mathLoader.GetReelProbs("Main");
             GetPayPerSymbolArray();
         }

         protected override void CreateFreeSpinReelProbs()
         {
             iReelProbs[1] = mathLoader.GetReelProbs("Free");
         }

         protected override void SetReelProbs(Boolean bDoingFreeSpins)
         {
             if (bDoingFreeSpins == true)
             {
                 int[][] FreeSpinReelProbs = mathLoader.GetReelProbs("Free");

                 // Copies element by element instead of replacing the array, so any holder of
                 // iReelProbs[1] sees the new weights; each row must be at least as long as the
                 // loaded one.
                 for (int i = 0; i < FreeSpinReelProbs.Length; i++)
                     for (int j = 0; j < FreeSpinReelProbs[i].Length; j++)
                         iReelProbs[1][i][j] = FreeSpinReelProbs[i][j];
             }
             else
             {
                 int[][] MainReelProbs = mathLoader.GetReelProbs("Main");

                 for (int i = 0; i < MainReelProbs.Length; i++)
                     for (int j = 0; j < MainReelProbs[i].Length; j++)
                         iReelProbs[0][i][j] = MainReelProbs[i][j];
             }
         }

         public override void InitSymbolPays(int[][] slotGameSymbolPays)
        {
            int[][] tempPaytable = mathLoader.GetSymbolPayArray(0);

            // Registers pays for the first 14 rows of paytable 0, then copies them into the
            // caller's array, which needs MAX_SYMBOL_COUNT rows of at least m_iNumberOfReels
            // entries.
            for (int i = 0; i < 14; i++)
            {
                AddSymbolPay(i, tempPaytable[i]);
            }

            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                for (int j = 0; j < m_iNumberOfReels; j++)
                {
                    slotGameSymbolPays[i][j] = (int)GetSymbolPay(i, j);
                }
            }
        }
         
         public virtual int[][] GetReelProbsForSet(int iSet) { return iReelProbs[iSet]; }

         public override int GetNextReelStop(int iReelSetId, int iReel)
         {
             // The reel set id is ignored here, so main and free spins share the same fixed stops.
             if (bPullStopsFromTextFile == true)
                 return stops[iReel];
             else
                 return base.GetNextReelStop(iReelSetId, iReel);
         }

         public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
         {
             int nBonus = 0;

             // Counts past seven each add five spins: 9 symbols gives additional 2, so 20 + 2 * 5
             // = 30.
             int additional = (nBonusSymbols > 7) ? (nBonusSymbols - 7) : 0;

             if (nBonusSymbols <= 7)
             {
                 switch (nBonusSymbols)
                 {
                     case 4: nBonus = 8; break;
                     case 5: nBonus = 10; break;
                     case 6: nBonus = 15; break;
                     case 7: nBonus = 20; break;
                     // Fewer than four bonus symbols award nothing, leaving nBonus at 0.
                     default: break;
                 }
             }
             else
                 nBonus = 20 + (additional * 5);

             return nBonus;
         }

         public void SetStops(int[] stops)
         {
             // Keeps the caller's array itself, so later changes by the caller change the stops
             // returned.
             this.stops = stops;
         }

         public void ToggleSetStopsFromFile()
         {
             bPullStopsFromTextFile = !bPullStopsFromTextFile;
         }
     }
}
