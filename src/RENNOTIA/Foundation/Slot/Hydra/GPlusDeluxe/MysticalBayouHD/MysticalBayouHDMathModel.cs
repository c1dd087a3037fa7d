using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.MysticalBayouHD
{
	/**
	 * Model overlay implementation, reads all model info from math loader.
	 */
	public class MysticalBayouHDMathModel : HydraPhantomMathModel
    {
        //===========================================================
        // CONST STRING KEY DEFINITIONS, must match excel sheet
        // Reel Set Constants
        private const string MAIN = "Main";
        /// <summary>
        /// Keys are built as prefix, reel set and index, for example "Clump_Free_2",
        /// "Spin_Mult_Main_4" and "All_Clump_Same_Main". They must match the table names in the pay
        /// file.
        /// </summary>
        private const string FS = "Free";
        // key for clump weight table
        private const string CLUMP = "Clump";
        // All Symbols are the same for a clump
        private const string ALL_CLUMP_SAME = "All_Clump_Same";
        // Spin Wheel Multiplier maxes at 4
        private const string SPIN_MULT = "Spin_Mult";
        // num free spins
        private const string FS_SPINS = "FS_Num_Spins";
        //-----------------
        // Clump constants
        private const int CLUMP_COUNT = 4; // total types of clumps
        /// <summary>
        /// This gives five multiplier tables per reel set, for wild counts 0 to 4.
        /// GetMultiplierForFullReelWoman throws an index exception for any iCount outside that
        /// range or any reel set other than 0 or 1.
        /// </summary>
        private const int MAX_WILD_COUNT = 4; // max wilds
        /// <summary>
        /// Clump slots 0 to 2 answer clump indices -1, -2 and -3. When the all-same roll hits, slot
        /// 3 is used for all of them instead.
        /// </summary>
        private const int CLUMP_ALL_ID = 3; // Id for when all clumps are same
        // store reel sets to iter through table
        private string[] sReelSets = new string[] { MAIN, FS };
        // Store weight names for rand access
        // keys for clump composition tables e.x. Clump_Main_0
        // NOTE: first dimension is the reel set main/free
        // NOTE: second dimension is the clump id 0-3
        private string[][] sClumpWeightKeys = new string[][]
        {
            new string[CLUMP_COUNT],
            new string[CLUMP_COUNT],
        };

        // Store weight names for rand access
        // keys for epic spin wheel tables e.x. Spin_Mult_Main_0
        // NOTE: second dimension is the wild count 0-4
        private string[][] sMultWeightKeys = new string[][]
        {
            new string[MAX_WILD_COUNT +1],
            new string[MAX_WILD_COUNT +1],
        };

        // all symbols same weights keys for both reels sets
        private string[] sClumpsSame = new string[2];

        // store clump symbol ids for each reel set and clump
        private int[][] iClumps = new int[][] { new int[CLUMP_COUNT], new int[CLUMP_COUNT] };

        // store clump ids
        private int[] iClumpIds = new int[]
        {
            -1,
            -2,
            -3
        };

        //================================================================
        // ***************************************************************
        // **********         Game Specific methods   ********************
        // ***************************************************************
        //================================================================

        // store active reel set for convenience
        int iReelSet;
        // store clump weight for convenience
        int iClumpWeight;
        // store spin weight mult for convenience
        int iMultWeight;
        // store if all clumps are same at the moment
        bool bClumpsAllSame;

        /// <summary>
        /// Constructor stores names of all transition tables
        /// </summary>
		public MysticalBayouHDMathModel() : base()
        {
            // first add all reel sets to base class
            for(iReelSet = 0; iReelSet < sReelSets.Count(); ++iReelSet)
            {
                // store reel set name
                string sCurrentReelSet = sReelSets[iReelSet];
                
                // The order of sReelSets fixes the reel set ids used in every table array: 0 is
                // Main and 1 is Free.
                sReelProbKeys.Add(sCurrentReelSet);

                //-------------------------------------------------
                // ALL Clumps are Same transition table
                //-------------------------------------------------

                // construct full key
                string sFullKey = ALL_CLUMP_SAME + "_" + sCurrentReelSet;

                // store transaction key for when all clumps on this set look to be the same
                sClumpsSame[iReelSet] = sFullKey;
                
                // add to transition list
                sWeightKeys.Add(sFullKey);

                //-------------------------------------------------
                // ADD 4 Clump weight tables to base class
                //-------------------------------------------------
                for(iClumpWeight = 0; iClumpWeight < CLUMP_COUNT; ++iClumpWeight)
                {
                    // construct entire key
                    sFullKey = CLUMP + "_" + sCurrentReelSet + "_" + iClumpWeight;

                    // store full key
                    sClumpWeightKeys[iReelSet][iClumpWeight] = sFullKey;

                    // add to tranistion lists
                    sWeightKeys.Add(sFullKey);
                }// end of clump composition tables


                //-------------------------------------------------
                // ADD Epic spin weight tables to base class
                //-------------------------------------------------

                for(iMultWeight = 0; iMultWeight <= MAX_WILD_COUNT; ++iMultWeight)
                {
                    // construct entire key
                    sFullKey = SPIN_MULT + "_" + sCurrentReelSet + "_" + iMultWeight;

                    // store full key
                    sMultWeightKeys[iReelSet][iMultWeight] = sFullKey;

                    // add to transition list
                    sWeightKeys.Add(sFullKey);
                }

                sFSKeys.Add(FS_SPINS);
            }// end of reel set loop
		}

        /// <summary>
        /// Super class calls this and should in turn call GetHydraClumpSymbol to retrieve correct symbol for current models state
        /// </summary>
        /// <returns>Reel Stop Selection Array that can be plugged in to Phantom Reel container</returns>
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            // This must agree with the order of sReelSets, with free spins mapping to Free.
            iReelSet = bDoingFreeSpins ? 1 : 0;

            // set the all board same bool
            bClumpsAllSame = (GetWeightTable(sClumpsSame[iReelSet]).GetRandomID() == 1);

            // roll 4 clump weight tables and store
            for (iClumpWeight = 0; iClumpWeight < CLUMP_COUNT; ++iClumpWeight)
            { 
                // All four tables are rolled every spin, even when only slot 3 will be read. This
                // must finish before the base call, which reads these values through
                // GetHydraClumpSymbol.
                iClumps[iReelSet][iClumpWeight] = GetWeightTable(sClumpWeightKeys[iReelSet][iClumpWeight]).GetRandomID();
            }

            // finalize
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        //===============================================
        // retrieve clump symbol id for set and iReel
        //===============================================
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            // check if we are look for a clump and grab it
            if (iClumpIndex < 0)
            {
                // A negative index not listed in iClumpIds, such as -4, finds no match and leaves
                // iClump at 3, the all-same slot.
                int iClump;

                // was all clump same chosen
                // NOTE: we always get the ALL_CLUMP_SAME entry
                // then store a bool, this way we keep table flexibility of changing weight probs
                if (bClumpsAllSame)
                {
                    // The all-same result applies to every clump position, so all of them return
                    // the one symbol rolled in slot 3.
                    iClump = CLUMP_ALL_ID;
                }
                else
                {
                    // else we look to the roll by Id for that reel
                    for(iClump = 0; iClump < CLUMP_ALL_ID; ++iClump)
                    {
                        // break when match is found for the states clump id
                        if(iClumpIndex == iClumpIds[iClump])
                            break;
                    }
                }
                // return selected clump
                return iClumps[iReelSetId][iClump];
            }
            else
                // else grab from super class
                return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
        }

        /// <summary>
        /// return a random multiplier using weights when total number of wilds is found
        /// </summary>
        /// <param name="iReelSet">Reel set id</param>
        /// <param name="iCount">Number of wilds on the full reels</param>
        /// <returns>weighted random id from the multiplier table</returns>
        public int GetMultiplierForFullReelWoman(int iReelSet, int iCount)
        {
            // grab a random number stored in weight table 
            // at the intersect of reel set and wild count
           return GetWeightTable(sMultWeightKeys[iReelSet][iCount]).GetRandomID();
        }
    }
}
