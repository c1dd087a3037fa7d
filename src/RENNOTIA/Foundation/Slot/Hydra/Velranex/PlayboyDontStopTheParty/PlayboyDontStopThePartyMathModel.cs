using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Math of Playboy Don't Stop The Party, read from the title's math data
	/// (PlayboyDontStopThePartyAssetMap.pMaths, "PlayboyDontStopThePartyNN"): four math reel sets
	/// (0 base, 1 free games, then the blue and pink gig strips, PlayboyReelFrameColors.BLUE and
	/// PINK), the scatter pays, the free games awards, the wild feature of a spin (Wild Bunny
	/// wilds or Mr WorldWide wild reels) and the gigs with their reel set multipliers.
	/// Every gig reel set the game builds spins on one of the two gig math sets; the game names it
	/// through SetReelStopSubstituteForGigReelset.
	/// The title's math data is not in this project, so every table is empty and the game
	/// stays a blank placeholder.
	/// </summary>
	public class PlayboyDontStopThePartyMathModel : HydraPhantomMathModel
	{
		protected const string SCATTER_PAYS = "Scatter_Pays";
		protected const string FREE_SPINS_INITIAL = "FS_Initial";
		protected const string FREE_SPINS_RETRIGGER = "FS_Retrigger";
		protected const string WILD_FEATURE_BASE = "Wild_Feature_Base";
		protected const string WILD_FEATURE_FREE = "Wild_Feature_Free";
		protected const string WILD_BUNNY_COUNT = "Wild_Bunny_Count";
		protected const string MR_WORLDWIDE_REEL_COUNT = "Mr_WorldWide_Reel_Count";
		protected const string GIG_TYPE = "Gig_Type";
		protected const string GIG_MULTIPLIER = "Gig_Multiplier";

		/// <summary>
		/// Weight table id meaning "no wild feature this spin".
		/// </summary>
		public const int NO_WILD_FEATURE = -1;

		protected const int NUMBER_OF_REELS = 5;
		protected const int NUMBER_OF_VISIBLE_ROWS = 4;

		/// <summary>
		/// Game reel set ID to the math reel set its strips and stops come from.
		/// </summary>
		protected Dictionary<int, int> pDict_ReelSetSubstitutes;

		/// <summary>
		/// Multipliers of the gig reel sets still to be handed out, in reel set order.
		/// </summary>
		protected List<int> pList_GigMultipliers;

		protected int iCurrentGigId;

		public PlayboyDontStopThePartyMathModel() : base()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			sReelProbKeys.Add("Gig_Blue");
			sReelProbKeys.Add("Gig_Pink");

			sFSKeys.Add(FREE_SPINS_INITIAL);
			sFSKeys.Add(FREE_SPINS_RETRIGGER);

			pDict_ReelSetSubstitutes = new Dictionary<int, int>();
			pList_GigMultipliers = new List<int>();
			iCurrentGigId = (int)PlayboyGigIds.GIG_FOUR_GIG;
		}

		#region Reels

		/// <summary>
		/// Game reel set iReelSetId spins on the strips of math reel set iMathReelSetId (the gig
		/// reel sets come after the math's own sets, so their IDs are not math IDs).
		/// </summary>
		public void SetReelStopSubstituteForGigReelset(int iReelSetId, int iMathReelSetId)
		{
			pDict_ReelSetSubstitutes[iReelSetId] = iMathReelSetId;
		}

		protected int GetMathReelSetId(int iReelSetId)
		{
			int iMathReelSetId;
			if (pDict_ReelSetSubstitutes.TryGetValue(iReelSetId, out iMathReelSetId))
			{
				return iMathReelSetId;
			}
			return iReelSetId;
		}

		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			return base.GetNextReelStop(GetMathReelSetId(iReelSetId), iReel);
		}

		/// <summary>
		/// The strips of a spin, indexed by game reel set: the base and free sets as the math lists
		/// them, then every gig reel set on the strips of its math set.
		/// </summary>
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			int[][][] iMathStrips = base.SetHydraClumpSymbols(bDoingFreeSpins);
			int iSets = iMathStrips.Length;
			foreach (int iReelSetId in pDict_ReelSetSubstitutes.Keys)
			{
				if (iReelSetId + 1 > iSets)
				{
					iSets = iReelSetId + 1;
				}
			}

			int[][][] iStrips = new int[iSets][][];
			for (int i = 0; i < iSets; i++)
			{
				int iMathReelSetId = GetMathReelSetId(i);
				iStrips[i] = (iMathReelSetId >= 0 && iMathReelSetId < iMathStrips.Length) ? iMathStrips[iMathReelSetId] : new int[0][];
			}
			return iStrips;
		}

		#endregion

		#region Pays and free games

		/// <summary>
		/// Pays of the scatter symbol for its SetSymbolPay: pays[n] is the pay for n scatters (the
		/// math lists it at n - 1).
		/// </summary>
		public int[] GetScatterPayArray()
		{
			PhantomArrayList<int> pPays = GetArrayList(SCATTER_PAYS);
			int[] iPays = new int[pPays.Size() + 1];
			for (int i = 0; i < pPays.Size(); i++)
			{
				iPays[i + 1] = pPays.At(i);
			}
			return iPays;
		}

		#endregion

		#region Wild features

		/// <summary>
		/// The wild feature of this spin, drawn from the base or free games feature weights: Wild
		/// Bunny wilds (one position per wild, reel and visible row) or Mr WorldWide wild reels
		/// (one entry per reel, row -1). Every entry carries the feature's WILD_TYPES value; the
		/// list is empty when the spin has no wild feature.
		/// </summary>
		public PhantomPrizeList<TypedSymbolPosition> GetWildList(bool bDoingFreeSpins)
		{
			PhantomPrizeList<TypedSymbolPosition> pplWilds = new PhantomPrizeList<TypedSymbolPosition>();
			PhantomWeightTable pFeatures = GetWeightTable(bDoingFreeSpins ? WILD_FEATURE_FREE : WILD_FEATURE_BASE);
			if (pFeatures.GetNumberOfItems() == 0)
			{
				return pplWilds;
			}

			int iFeature = pFeatures.GetRandomID();
			if (iFeature == (int)WILD_TYPES.WILD_PINK_BUNNY)
			{
				AddWildBunnyPositions(pplWilds, GetWeightTable(WILD_BUNNY_COUNT).GetRandomID());
			}
			else if (iFeature == (int)WILD_TYPES.WILD_MR_WORLDWIDE)
			{
				AddMrWorldWideReels(pplWilds, GetWeightTable(MR_WORLDWIDE_REEL_COUNT).GetRandomID());
			}
			return pplWilds;
		}

		/// <summary>
		/// iCount different positions on the visible rows of the main reels.
		/// </summary>
		protected void AddWildBunnyPositions(PhantomPrizeList<TypedSymbolPosition> pplWilds, int iCount)
		{
			List<int> pList_Cells = new List<int>();
			for (int i = 0; i < NUMBER_OF_REELS * NUMBER_OF_VISIBLE_ROWS; i++)
			{
				pList_Cells.Add(i);
			}

			for (int i = 0; i < iCount && pList_Cells.Count > 0; i++)
			{
				int iPick = UnityEngine.Random.Range(0, pList_Cells.Count);
				int iCell = pList_Cells[iPick];
				pList_Cells.RemoveAt(iPick);
				pplWilds.Add(new TypedSymbolPosition((int)WILD_TYPES.WILD_PINK_BUNNY, iCell / NUMBER_OF_VISIBLE_ROWS, (int)PlayboyReelRows.ROW_1 + iCell % NUMBER_OF_VISIBLE_ROWS));
			}
		}

		/// <summary>
		/// iCount different main reels, each made wild as a whole.
		/// </summary>
		protected void AddMrWorldWideReels(PhantomPrizeList<TypedSymbolPosition> pplWilds, int iCount)
		{
			List<int> pList_Reels = new List<int>();
			for (int i = 0; i < NUMBER_OF_REELS; i++)
			{
				pList_Reels.Add(i);
			}

			for (int i = 0; i < iCount && pList_Reels.Count > 0; i++)
			{
				int iPick = UnityEngine.Random.Range(0, pList_Reels.Count);
				pplWilds.Add(new TypedSymbolPosition((int)WILD_TYPES.WILD_MR_WORLDWIDE, pList_Reels[iPick], -1));
				pList_Reels.RemoveAt(iPick);
			}
		}

		#endregion

		#region Gigs

		/// <summary>
		/// Draws the gig the gig symbols start (a PlayboyGigIds value) and returns it; the
		/// multipliers of its reel sets are drawn as the game asks for them.
		/// </summary>
		public int SetupGigSpins()
		{
			pList_GigMultipliers.Clear();
			PhantomWeightTable pGigs = GetWeightTable(GIG_TYPE);
			iCurrentGigId = (pGigs.GetNumberOfItems() > 0) ? pGigs.GetRandomID() : (int)PlayboyGigIds.GIG_FOUR_GIG;
			return iCurrentGigId;
		}

		/// <summary>
		/// Plays gig iGigId with these reel set multipliers, in reel set order (the cheat
		/// window's picks), and returns the gig.
		/// </summary>
		public int TriggerSpecificGigWithMultipliers(int iGigId, List<int> pList_Multipliers)
		{
			pList_GigMultipliers.Clear();
			if (pList_Multipliers != null)
			{
				pList_GigMultipliers.AddRange(pList_Multipliers);
			}
			iCurrentGigId = iGigId;
			return iCurrentGigId;
		}

		/// <summary>
		/// Multiplier of the next gig reel set (PlayboyGigMultipliers: 2, 3 or 4): the given ones
		/// first, then drawn from the gig multiplier weights (2 when the math has none).
		/// </summary>
		public int GetNextMultiplierForGigSpin()
		{
			if (pList_GigMultipliers.Count > 0)
			{
				int iMultiplier = pList_GigMultipliers[0];
				pList_GigMultipliers.RemoveAt(0);
				return iMultiplier;
			}

			PhantomWeightTable pMultipliers = GetWeightTable(GIG_MULTIPLIER);
			return (pMultipliers.GetNumberOfItems() > 0) ? pMultipliers.GetRandomID() : (int)PlayboyGigMultipliers.GIG_2X;
		}

		#endregion
	}
}
