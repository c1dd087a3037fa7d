/*
 * Supplies the random draws and fixed lookup values for a slot game with three reel sets, a wheel
 * feature, treasure and video bonuses, a multi-state negotiation bonus and free-spin multipliers.
 * CreateReelProbs loads the reel strips through mathLoader and keeps a deep copy of them.
 * SetReelProbs writes that copy back before play. InitValueTables and InitWeightTables load or
 * build every other table. Each table field starts as null, so the getters need those Init methods
 * to have run first. The negotiation getters switch on an InfinityBNeg game state, pick that
 * state's table, and fall back to a fixed default when the state has none.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars
{
	public class PawnStarsMathModel : PhantomMathModel
	{
		protected bool bPullStopsFromTextFile;
		
	    /// <summary>
	    /// Starts as a six-slot array from the constructor, but SetStops replaces it with the
	    /// caller's array, so after that its length is whatever the caller passed.
	    /// </summary>
	    protected int[] stops;

        #region WeightTables and Lists
        /// <summary>
        /// The only protected table, so derived models can reach it; its drawn ID is the wheel
        /// segment.
        /// </summary>
        protected PhantomWeightTable pwtWheelWeights                    = null;
        
        private      PhantomWeightTable pwtTreasureBonusValues          = null;
        private      PhantomWeightTable pwtVideoBonusValues             = null;

        private      PhantomWeightTable pwtNegBonusStartValues          = null;
        private      PhantomWeightTable pwtNegBonusSelection            = null;
        private      PhantomWeightTable pwtNegBonusCallExpertResult     = null;
        private      PhantomWeightTable pwtNegBonusStartsHighGameOfferIndex = null;
        private      PhantomWeightTable pwtNegBonusCounterHighGameOfferIndex = null;
        private      PhantomWeightTable pwtNegBonusStartsMediumGameOfferIndex = null;
        private      PhantomWeightTable pwtNegBonusCounterMediumGameOfferIndex = null;
        private      PhantomWeightTable pwtNegBonusStartsLowGameOfferIndex = null;

        private      PhantomWeightTable pwtFreeSpinMultiplier           = null;

        /// <summary>
        /// The int selection lists are loaded from the math data, while the double multiplier lists
        /// are built in code in InitValueTables.
        /// </summary>
        private      PhantomArrayList<int>    palItems                      = null;
        private      PhantomArrayList<double> palNegBonusHighValues         = null;
        private      PhantomArrayList<int>    palNegBonusHighSelection      = null;
        private      PhantomArrayList<double> palNegBonusCounterHighValues  = null;
        private      PhantomArrayList<int>    palNegBonusCounterHighSelection = null;
        private      PhantomArrayList<double> palNegBonusMediumValues       = null;
        private      PhantomArrayList<int>    palNegBonusMediumSelection    = null;
        private      PhantomArrayList<double> palNegBonusCounterMediumValues  = null;
        private      PhantomArrayList<int>    palNegBonusCounterMediumSelection = null;
        private      PhantomArrayList<double> palNegBonusLowValues          = null;
        private      PhantomArrayList<int>    palNegBonusLowSelection       = null;
        private      PhantomArrayList<double> palFullNegotiationStartMultipliers = null;
        #endregion WeightTables and Lists

        public PawnStarsMathModel()
			: base()
		{
			// Outer arrays hold three reel sets, indexed 0 Main, 1 Free and 2 Item by
			// CreateReelProbs; the copy keeps the loaded strips for SetReelProbs to restore.
			iReelProbs      = new int[3][][];
			iReelProbsCopy = new int[3][][];
			stops           = new int[6];		
		}
		
        protected override void CreateReelProbs()
		{
			string[] reelNames = { "Main", "Free", "Item" };
			int iNumReelSets = 3;
			int i;
			int j;
			int k;
			int iNumReels = 0;
			
			// For each set, loads its strips and then copies every strip element by element into
			// freshly allocated arrays, so the copy shares no array with iReelProbs.
			for (i = 0; i < iNumReelSets; i++)
			{
				iReelProbs[i] = mathLoader.GetReelProbs(reelNames[i]);
				iNumReels = iReelProbs[i].Length;
				iReelProbsCopy[i] = new int[iNumReels][];
				
				for (j = 0; j < iReelProbs[i].Length; j++)
				{
					// iNumReels is reused here as the length of one strip, not a count of reels.
					iNumReels = iReelProbs[i][j].Length;
					iReelProbsCopy[i][j] = new int[iNumReels];
					
					for (k = 0; k < iReelProbs[i][j].Length; k++)
					{	
						iReelProbsCopy[i][j][k] = iReelProbs[i][j][k];
					}	
				}
			}	
		}

        #region InitFunctions
        public override void InitValueTables()
        {
            palItems = new PhantomArrayList<int>();
            palItems = mathLoader.GetValueTable("ItemSelection");

            palNegBonusHighSelection = mathLoader.GetValueTable("NegBonusHighSelection");

            palNegBonusCounterHighSelection = mathLoader.GetValueTable("NegBonusCounterHighSelection");

            palNegBonusMediumSelection = mathLoader.GetValueTable("NegBonusMedSelection");

            palNegBonusCounterMediumSelection = mathLoader.GetValueTable("NegBonusCounterMedSelection");

            palNegBonusLowSelection = mathLoader.GetValueTable("NegBonusLowSelection");

            // starting multipliers for high selections
            palNegBonusHighValues = new PhantomArrayList<double>();
            // Read by GetNegotiationMultiplier with the caller's idx; five entries, so a high
            // offer takes idx 0 to 4, e.g. idx 1 gives 4.6.
            palNegBonusHighValues.Add(0.6);
            palNegBonusHighValues.Add(4.6);
            palNegBonusHighValues.Add(1.4);
            palNegBonusHighValues.Add(0.7);
            palNegBonusHighValues.Add(1.4);

            // counter offer multipliers for high selections 
            palNegBonusCounterHighValues = new PhantomArrayList<double>();
            // Three entries, so counter offers take idx 0 to 2.
            palNegBonusCounterHighValues.Add(0.7);
            palNegBonusCounterHighValues.Add(0.9);
            palNegBonusCounterHighValues.Add(0.9);

            // starting multipliers for medium selections
            palNegBonusMediumValues = new PhantomArrayList<double>();
            palNegBonusMediumValues.Add(0.6);
            palNegBonusMediumValues.Add(4.6);
            palNegBonusMediumValues.Add(1.0);
            palNegBonusMediumValues.Add(0.7);
            palNegBonusMediumValues.Add(1.0);

            // counter offer multipliers for medium selections 
            palNegBonusCounterMediumValues = new PhantomArrayList<double>();
            palNegBonusCounterMediumValues.Add(0.7);
            palNegBonusCounterMediumValues.Add(0.8);
            palNegBonusCounterMediumValues.Add(0.8);

            // starting multipliers for low selections
            palNegBonusLowValues = new PhantomArrayList<double>();
            // Only two entries, so a low offer takes idx 0 or 1, giving 0.6 or 4.6.
            palNegBonusLowValues.Add(0.6);
            palNegBonusLowValues.Add(4.6);

            // Read by GetFullNegotiationStartingMultiplier at fixed positions: 0 for high (1.4), 1
            // for medium (1.0) and 2 for low (0.6).
            palFullNegotiationStartMultipliers = new PhantomArrayList<double>();
            palFullNegotiationStartMultipliers.Add(1.4);
            palFullNegotiationStartMultipliers.Add(1.0);
            palFullNegotiationStartMultipliers.Add(0.6);
        }

        /// <summary>
        /// Looks up each weighted table by its name in the math data; the string keys must match
        /// those names exactly, as nothing checks what comes back.
        /// </summary>
        public override void InitWeightTables()
        {
            pwtWheelWeights = new PhantomWeightTable();
            pwtWheelWeights = mathLoader.GetWeightTable("WheelSpinFeature");

            pwtTreasureBonusValues = mathLoader.GetWeightTable("TreasureBonusWeights");
            pwtVideoBonusValues = mathLoader.GetWeightTable("VideoBonusWeights");

            pwtNegBonusStartValues = mathLoader.GetWeightTable("NegBonusStartValue");
            pwtNegBonusSelection = mathLoader.GetWeightTable("NegBonusSelection");

            pwtNegBonusCallExpertResult = mathLoader.GetWeightTable("NegBonusCallExpertResult");

            pwtNegBonusStartsHighGameOfferIndex = mathLoader.GetWeightTable("NegBonusStartsHighGameOfferIndex");
            pwtNegBonusCounterHighGameOfferIndex = mathLoader.GetWeightTable("NegBonusCounterHighGameOfferIndex");
            pwtNegBonusStartsMediumGameOfferIndex = mathLoader.GetWeightTable("NegBonusStartsMedGameOfferIndex");
            pwtNegBonusCounterMediumGameOfferIndex = mathLoader.GetWeightTable("NegBonusCounterMedGameOfferIndex");
            pwtNegBonusStartsLowGameOfferIndex = mathLoader.GetWeightTable("NegBonusStartsLowGameOfferIndex");

            pwtFreeSpinMultiplier = mathLoader.GetWeightTable("FreeSpinMultiplier");
        }
        #endregion InitFunctions

        #region ModelMethods

        /// <summary>
        /// Writes the saved copy back into the existing strip arrays in place, which relies on
        /// CreateReelProbs having built both with the same shape.
        /// </summary>
        protected override void SetReelProbs(bool bDoingFreeSpins)
		{
            // Restore the reelstrips from the saved copy
            for (int i = 0; i < iReelProbsCopy.Length; i++)
            {
                for (int j = 0; j < iReelProbsCopy[i].Length; j++)
                {
                    // && binds tighter than ||, so the break fires for set 1 in normal play and
                    // for sets 0 and 2 in free spins; it fires at j = 0 and skips the whole set.
                    // Normal play restores Main and Item, and free spins restore only Free.
                    if (i == 1 && !bDoingFreeSpins || bDoingFreeSpins &&
                       i != 1) break;
                    else
                        for (int k = 0; k < iReelProbsCopy[i][j].Length; k++)
                            iReelProbs[i][j][k] = iReelProbsCopy[i][j][k];
                }
            }
		}

        public int GetWheelSegmentToLand()
        {
            // Returns the drawn ID from the WheelSpinFeature table directly as the segment.
            return pwtWheelWeights.GetRandomID();
        }

        /// <summary>
        /// Returns the model's own list, not a copy, so changes made by a caller show up in the
        /// model.
        /// </summary>
        public PhantomArrayList<int> GetItemSelectionList()
        {
            return palItems;
        }

        /// <summary>
        /// Returns the live strips for set 0, 1 or 2; writes through them change iReelProbs until
        /// SetReelProbs restores them from the copy.
        /// </summary>
        public virtual int[][] GetReelProbsForSet(int iSet)
        {
            return iReelProbs[iSet];
        }

	    /// <summary>
	    /// Keeps the caller's array by reference with no length check.
	    /// </summary>
	    public void SetStops(int[] stops)
        {
            this.stops = stops;
        }

        public int GetTreasureBonusPayout()
        {
            // The drawn ID itself is the payout, so the IDs in the TreasureBonusWeights table act
            // as payout values; GetVideoBonusPayout works the same way.
            return pwtTreasureBonusValues.GetRandomID();
        }

        public int GetVideoBonusPayout()
        {
            return pwtVideoBonusValues.GetRandomID();
        }

        public int GetGameOffer(int iGameState)
        {
            int iGameOfferIndex = -1;

            // Five offer states each draw from their own weighted table; GAME_STATE_START and any
            // other state return -1.
            switch (iGameState)
            {
                case InfinityBNeg.GAME_STATE_HIGH_NORMAL_OFFER:
                    iGameOfferIndex = pwtNegBonusStartsHighGameOfferIndex.GetRandomID();
                    break;

                case InfinityBNeg.GAME_STATE_MEDIUM_NORMAL_OFFER:
                    iGameOfferIndex = pwtNegBonusStartsMediumGameOfferIndex.GetRandomID();
                    break;

                case InfinityBNeg.GAME_STATE_LOW_NORMAL_OFFER:
                    iGameOfferIndex = pwtNegBonusStartsLowGameOfferIndex.GetRandomID();
                    break;

                case InfinityBNeg.GAME_STATE_HIGH_COUNTER_OFFER:
                    iGameOfferIndex = pwtNegBonusCounterHighGameOfferIndex.GetRandomID();
                    break;

                case InfinityBNeg.GAME_STATE_MEDIUM_COUNTER_OFFER:
                    iGameOfferIndex = pwtNegBonusCounterMediumGameOfferIndex.GetRandomID();
                    break;
            }

            return iGameOfferIndex;
        }


        public int GetNegotiationType(int iGameState, int idx)
        {
            int iNegType = -1;

            // Only GAME_STATE_START is random, a weighted draw; the offer states read a fixed type
            // at position idx in their loaded selection list, and idx must lie within that list.
            // Any other state returns -1.
            switch (iGameState)
            {
                case InfinityBNeg.GAME_STATE_START:
                    iNegType = pwtNegBonusSelection.GetRandomID();
                    break;
                case InfinityBNeg.GAME_STATE_HIGH_NORMAL_OFFER:
                    iNegType = palNegBonusHighSelection.At(idx);
                    break;
                case InfinityBNeg.GAME_STATE_MEDIUM_NORMAL_OFFER:
                    iNegType = palNegBonusMediumSelection.At(idx);
                    break;
                case InfinityBNeg.GAME_STATE_LOW_NORMAL_OFFER:
                    iNegType = palNegBonusLowSelection.At(idx);
                    break;
                case InfinityBNeg.GAME_STATE_HIGH_COUNTER_OFFER:
                    iNegType = palNegBonusCounterHighSelection.At(idx);
                    break;
                case InfinityBNeg.GAME_STATE_MEDIUM_COUNTER_OFFER:
                    iNegType = palNegBonusCounterMediumSelection.At(idx);
                    break;
            }
            return iNegType;
        }

        public double GetNegotiationMultiplier(int iGameState, int idx)
        {
            double dX = 0.0;

            // Reads the hand-built list for the state at idx, e.g. a medium counter offer with idx
            // 2 gives 0.8. GAME_STATE_START and any other state return 0.0, which zeroes any value
            // multiplied by it.
            switch (iGameState)
            {
                case InfinityBNeg.GAME_STATE_HIGH_NORMAL_OFFER:
                    dX = palNegBonusHighValues.At(idx);
                    break;
                case InfinityBNeg.GAME_STATE_MEDIUM_NORMAL_OFFER:
                    dX = palNegBonusMediumValues.At(idx);
                    break;
                case InfinityBNeg.GAME_STATE_HIGH_COUNTER_OFFER:
                    dX = palNegBonusCounterHighValues.At(idx);
                    break;
                case InfinityBNeg.GAME_STATE_MEDIUM_COUNTER_OFFER:
                    dX = palNegBonusCounterMediumValues.At(idx);
                    break;
                case InfinityBNeg.GAME_STATE_LOW_NORMAL_OFFER:
                    dX = palNegBonusLowValues.At(idx);
                    break;
            }

            return dX;
        }

        public int GetMultiplierForCallAnExpert()
        {
            // The drawn ID is returned as the multiplier, so the IDs in NegBonusCallExpertResult
            // serve as multiplier values.
            return pwtNegBonusCallExpertResult.GetRandomID();
        }

        public int GetNegotiationStartValue()
        {
            // The drawn ID is returned as the start value itself.
            return pwtNegBonusStartValues.GetRandomID();
        }

        public double GetFullNegotiationStartingMultiplier(int iGameState)
        {
            // Defaults to 1.0, so counter-offer states and GAME_STATE_START leave a value
            // unchanged; only the three normal-offer states get 1.4, 1.0 or 0.6.
            double dX = 1.0;

            switch (iGameState)
            {
                case InfinityBNeg.GAME_STATE_HIGH_NORMAL_OFFER:
                    dX = palFullNegotiationStartMultipliers.At(0);
                    break;

                case InfinityBNeg.GAME_STATE_MEDIUM_NORMAL_OFFER:
                    dX = palFullNegotiationStartMultipliers.At(1);
                    break;

                case InfinityBNeg.GAME_STATE_LOW_NORMAL_OFFER:
                    dX = palFullNegotiationStartMultipliers.At(2);
                    break;
            }

            return dX;
        }

        public int GetMultiplierForFreeSpins()
        {
            // The drawn ID from FreeSpinMultiplier is returned directly as the free-spin
            // multiplier.
            return pwtFreeSpinMultiplier.GetRandomID();
        }
        #endregion ModelMethods
    }
}
