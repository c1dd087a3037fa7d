namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Math of Epic Monopoly, read from the title's math data
	/// (EpicMonopolyAssetMap.ml_EpicMonopoly): the five reel sets (EpicMonopolyGameIDs.SET_*), the
	/// wheel (twelve stops, each with a prize: credits, or a code for board rolls, a chance card,
	/// free spins or a wheel multiplier), the chance card prizes, and the on-reel feature of a spin
	/// (Epic Wild Reels with the reels they make wild, or Epic Monopoly Money with a multiplier per
	/// reel set). The math data is not in this project, so every table is empty and the game
	/// stays a blank placeholder.
	/// </summary>
	public class EpicMonopolyMathModel : HydraPhantomMathModel
	{
		protected const string WHEEL_STOPS = "Wheel_Stops";
		protected const string WHEEL_PRIZES = "Wheel_Prizes";
		protected const string CHANCE_PRIZES = "Chance_Prizes";
		protected const string MID_SPIN_FEATURE = "Mid_Spin_Feature";
		protected const string EPIC_WILD_REELS = "Epic_Wild_Reels";
		protected const string EPIC_MONEY_MULTIPLIERS = "Epic_Money_Multipliers";

		public const int NUM_WHEEL_STOPS = 12;
		public const int NUM_CHANCE_CARDS = 5;

		/// <summary>
		/// [reel set][reel]: the reels the Epic Wild Reels feature makes wild this spin.
		/// </summary>
		protected bool[][] bEpicWildArrays;
		/// <summary>
		/// Payout multiplier of each reel set this spin (1 when no Epic Monopoly Money).
		/// </summary>
		protected int[] iMultipliersForSets;
		protected int iFeatureState;
		/// <summary>
		/// Wheel stops already landed in the current wheel chain, which it will not land on again.
		/// </summary>
		protected bool[] bWheelStopsUsed;

		public EpicMonopolyMathModel() : base()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			sReelProbKeys.Add("Multiplier");
			sReelProbKeys.Add("MiniMultiplier");
			sReelProbKeys.Add("Miniplier");

			bEpicWildArrays = new bool[EpicMonopolyGameIDs.SET_COUNT][];
			for (int i = 0; i < bEpicWildArrays.Length; i++)
			{
				bEpicWildArrays[i] = new bool[EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS];
			}
			iMultipliersForSets = new int[EpicMonopolyGameIDs.SET_COUNT];
			bWheelStopsUsed = new bool[NUM_WHEEL_STOPS];

			ResetMidSpinVariables();
			ResetWheel();
		}

		#region Wheel

		/// <summary>
		/// A new wheel chain: every stop can be landed on again.
		/// </summary>
		public void ResetWheel()
		{
			for (int i = 0; i < bWheelStopsUsed.Length; i++)
			{
				bWheelStopsUsed[i] = false;
			}
		}

		/// <summary>
		/// Draws the stop the wheel lands on from the wheel weights, leaving out the stops already
		/// landed in this chain (all of them again once every stop has been landed).
		/// </summary>
		public int GetNextWheelStopID()
		{
			PhantomWeightTable pWeights = GetWeightTable(WHEEL_STOPS);
			PhantomWeightTable pRemaining = new PhantomWeightTable();
			int i;

			for (i = 0; i < NUM_WHEEL_STOPS; i++)
			{
				if (!bWheelStopsUsed[i] && pWeights.GetWeightForUniqueID(i) > 0)
				{
					pRemaining.Add(i, pWeights.GetWeightForUniqueID(i));
				}
			}

			if (pRemaining.GetTotalWeight() == 0)
			{
				ResetWheel();
				pRemaining = pWeights;
			}

			if (pRemaining.GetTotalWeight() == 0)
			{
				return 0;
			}

			int iStop = pRemaining.GetRandomID();
			if (iStop >= 0 && iStop < NUM_WHEEL_STOPS)
			{
				bWheelStopsUsed[iStop] = true;
			}
			return iStop;
		}

		/// <summary>
		/// The prize on a wheel stop: credits (per line bet) when positive, otherwise the prize
		/// code (HydraWheelResults).
		/// </summary>
		public long GetPrizeForWheelStop(int iStop)
		{
			return GetArrayListValueAt(WHEEL_PRIZES, iStop);
		}

		#endregion

		#region Chance cards

		/// <summary>
		/// The prizes of the chance cards, in the order they are revealed: drawn one per card from
		/// the chance prize weights (multipliers 2, 3 and 5 let the player pick again; 200, 300
		/// and 500 are credits; -110 board rolls; -25 free spins).
		/// </summary>
		public PhantomArrayList<int> GetChancePickList()
		{
			PhantomArrayList<int> pList = new PhantomArrayList<int>();
			PhantomWeightTable pWeights = GetWeightTable(CHANCE_PRIZES);

			if (pWeights.GetTotalWeight() == 0)
			{
				return pList;
			}

			for (int i = 0; i < NUM_CHANCE_CARDS; i++)
			{
				pList.Add(pWeights.GetRandomID());
			}
			return pList;
		}

		#endregion

		#region On-reel features

		public void ResetMidSpinVariables()
		{
			iFeatureState = (int)MonopolyMidSpinBonusTypes.NONE;
			for (int i = 0; i < bEpicWildArrays.Length; i++)
			{
				for (int j = 0; j < bEpicWildArrays[i].Length; j++)
				{
					bEpicWildArrays[i][j] = false;
				}
				iMultipliersForSets[i] = 1;
			}
		}

		/// <summary>
		/// Sets up the on-reel feature of the coming spin: the given one, or for THREE_CHOICES one
		/// drawn from the feature weights (none, wild reels or money). Epic Wild Reels draws for
		/// every reel of every set whether it turns wild; Epic Monopoly Money draws a multiplier
		/// for every set.
		/// </summary>
		public void SetupMidSpinBonus(int iFeatureType)
		{
			ResetMidSpinVariables();

			if (iFeatureType == (int)MonopolyMidSpinBonusTypes.THREE_CHOICES)
			{
				PhantomWeightTable pFeatures = GetWeightTable(MID_SPIN_FEATURE);
				iFeatureType = (pFeatures.GetTotalWeight() > 0) ? pFeatures.GetRandomID() : (int)MonopolyMidSpinBonusTypes.NONE;
			}

			iFeatureState = iFeatureType;

			if (iFeatureState == (int)MonopolyMidSpinBonusTypes.EPIC_WILD_REELS)
			{
				PhantomWeightTable pWildReels = GetWeightTable(EPIC_WILD_REELS);
				for (int i = 0; i < bEpicWildArrays.Length; i++)
				{
					if (i == EpicMonopolyGameIDs.SET_FREESPINS)
					{
						continue;
					}
					for (int j = 0; j < bEpicWildArrays[i].Length; j++)
					{
						bEpicWildArrays[i][j] = pWildReels.GetTotalWeight() > 0 && pWildReels.GetRandomID() == 1;
					}
				}
			}
			else if (iFeatureState == (int)MonopolyMidSpinBonusTypes.EPIC_MONOPOLY_MONEY)
			{
				PhantomWeightTable pMultipliers = GetWeightTable(EPIC_MONEY_MULTIPLIERS);
				for (int i = 0; i < iMultipliersForSets.Length; i++)
				{
					iMultipliersForSets[i] = (pMultipliers.GetTotalWeight() > 0) ? System.Math.Max(1, pMultipliers.GetRandomID()) : 1;
				}
			}
		}

		public int GetFeatureState()
		{
			return iFeatureState;
		}

		public bool[][] GetEpicWildArrays()
		{
			return bEpicWildArrays;
		}

		public int[] GetMultipliersForSets()
		{
			return iMultipliersForSets;
		}

		#endregion
	}
}
