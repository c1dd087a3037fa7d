namespace RENNOTIA.Foundation.Slot.Goldfish
{
	/// <summary>
	/// Math base of Goldfish: a percentage class fills the reel strips and the paytable, and this
	/// class runs the draws of the fish bonuses over its prize tables.
	/// The gold fish prizes (5, 8, 10, 15 and 20 free spins) and multipliers (2, 3, 5, 7 and 10)
	/// are the ones GoldfishSlotGame shows. The other prize tables (green fish bubbles, red fish
	/// starting values and fish actions, blue fish spins, purple fish values, fish food grid) are
	/// not in this project: they start empty, and an empty table draws no prize (0, or no
	/// action at all).
	/// </summary>
	public abstract class GoldfishMathClass : PhantomMathModel
	{
		/// <summary>
		/// The green fish bubble value that stands for "award all": the player wins every other
		/// bubble. It is below zero, so no credit prize can equal it.
		/// </summary>
		public const int GREEN_FISH_AWARD_ALL = -1;

		/// <summary>
		/// The free spins the five gold fish bubbles hold, one each.
		/// </summary>
		protected int[] iGoldFishPrizes = new int[] { 5, 8, 10, 15, 20 };
		/// <summary>
		/// Multipliers of the gold fish free spins, the ones the game has art for. Their weights are
		/// not in this project, so each is equally likely.
		/// </summary>
		protected PhantomWeightTable pwtGoldFishMultipliers = new PhantomWeightTable();

		/// <summary>
		/// Prize tables whose title data is not in this project; they stay empty.
		/// iGreenFishPrizeValues lists the nine bubble values (one may be GREEN_FISH_AWARD_ALL),
		/// iRedFishStartingValues the three starting prizes, and the red fish action tables the
		/// fish (Symbols) that kiss after the pick with the line-bet multiple each adds.
		/// </summary>
		protected int[] iGreenFishPrizeValues = new int[0];
		protected int[] iRedFishStartingValues = new int[0];
		protected int[] iRedFishInteractionTypes = new int[0];
		protected int[] iRedFishInteractionValues = new int[0];
		protected int iBlueFishNumberOfSpins = 0;
		protected PhantomWeightTable pwtPurpleFishValues = new PhantomWeightTable();
		protected int[] iFishFoodGrid = new int[0];

		// The current draw of each bonus.
		protected int[] iGoldFishBubbles = new int[0];
		protected int[] iGreenFishBubbles = new int[0];
		protected int[] iRedFishBubbles = new int[0];
		protected PhantomArrayList<int> pListInteractionTypes = new PhantomArrayList<int>();
		protected PhantomArrayList<int> pListInteractionValues = new PhantomArrayList<int>();
		protected int iPurpleFishValue = 0;
		protected int[] iFishFoodGridOrder = new int[0];

		protected GoldfishMathClass() : base()
		{
			int[] iMultipliers = new int[] { 2, 3, 5, 7, 10 };
			for(int i = 0; i < iMultipliers.Length; i++)
			{
				pwtGoldFishMultipliers.Add(iMultipliers[i], 1);
			}
			ShuffleGoldFishPrizes();
		}

		public abstract void InitReelProbs(SlotReel[] slotReels);

		public abstract void InitSymbolPays(int[,] slotGameSymbolPays);

		#region Gold fish

		/// <summary>
		/// Deals the five free-spin prizes to the bubbles in a new order.
		/// </summary>
		public void ShuffleGoldFishPrizes()
		{
			iGoldFishBubbles = ShuffledCopy(iGoldFishPrizes);
		}

		/// <summary>
		/// The free spins under bubble iBubble (0 to 4).
		/// </summary>
		public int GetGoldFishBonusPickAt(int iBubble)
		{
			return ValueAt(iGoldFishBubbles, iBubble);
		}

		/// <summary>
		/// The bubble that holds a prize, or -1 when no bubble holds it.
		/// </summary>
		public int GetGoldFishBubblePicked(int iPrize)
		{
			for(int i = 0; i < iGoldFishBubbles.Length; i++)
			{
				if(iGoldFishBubbles[i] == iPrize)
				{
					return i;
				}
			}
			return -1;
		}

		public int GetGoldFishMultiplierRandomID()
		{
			return pwtGoldFishMultipliers.GetRandomID();
		}

		#endregion

		#region Green fish

		public void ShuffleGreenFishPrizeValues()
		{
			iGreenFishBubbles = ShuffledCopy(iGreenFishPrizeValues);
		}

		/// <summary>
		/// Lays the bubbles out in table order, unshuffled, so a tester knows where each prize is.
		/// </summary>
		public void InitGreenFishBonusPrizeValues()
		{
			iGreenFishBubbles = (int[])iGreenFishPrizeValues.Clone();
		}

		public int GetGreenFishBonusPrizeValueAt(int iBubble)
		{
			return ValueAt(iGreenFishBubbles, iBubble);
		}

		public int GetGreenFishBonusAwardAll()
		{
			return GREEN_FISH_AWARD_ALL;
		}

		#endregion

		#region Red fish

		/// <summary>
		/// Deals the three starting prizes to the bubbles in a new order and queues the fish
		/// actions that follow the pick, in table order.
		/// </summary>
		public void ShuffleRedFishPrizeValues()
		{
			iRedFishBubbles = ShuffledCopy(iRedFishStartingValues);

			pListInteractionTypes.Clear();
			pListInteractionValues.Clear();
			for(int i = 0; i < iRedFishInteractionTypes.Length; i++)
			{
				pListInteractionTypes.Add(iRedFishInteractionTypes[i]);
				pListInteractionValues.Add(ValueAt(iRedFishInteractionValues, i));
			}
		}

		public int GetStartingValue(int iBubble)
		{
			return ValueAt(iRedFishBubbles, iBubble);
		}

		public int GetInteractionTypeSize()
		{
			return pListInteractionTypes.Size();
		}

		public int GetInteractionTypeFront()
		{
			return pListInteractionTypes.IsEmpty() ? -1 : pListInteractionTypes.First();
		}

		public void PopInteractionTypeFront()
		{
			if(!pListInteractionTypes.IsEmpty())
			{
				pListInteractionTypes.PopFront();
			}
		}

		public int GetInteractionValueFront()
		{
			return pListInteractionValues.IsEmpty() ? 0 : pListInteractionValues.First();
		}

		public void PopInteractionValueFront()
		{
			if(!pListInteractionValues.IsEmpty())
			{
				pListInteractionValues.PopFront();
			}
		}

		#endregion

		#region Blue, purple and fish food

		public int GetBlueFishNumberOfSpins()
		{
			return iBlueFishNumberOfSpins;
		}

		/// <summary>
		/// With bDrawNewValue a new purple fish prize is drawn; otherwise the last one is given
		/// again. With no table the prize is 0.
		/// </summary>
		public int GetPurpleFishBonusValue(bool bDrawNewValue)
		{
			if(bDrawNewValue)
			{
				iPurpleFishValue = (pwtPurpleFishValues.GetNumberOfItems() > 0) ? pwtPurpleFishValues.GetRandomID() : 0;
			}
			return iPurpleFishValue;
		}

		public void ShuffleFishFoodGrid()
		{
			iFishFoodGridOrder = ShuffledCopy(iFishFoodGrid);
		}

		#endregion

		/// <summary>
		/// A copy of the table in a random order (every order equally likely).
		/// </summary>
		protected static int[] ShuffledCopy(int[] table)
		{
			PhantomArrayList<int> list = new PhantomArrayList<int>(table);
			list.Shuffle();
			return list.ToArray();
		}

		/// <summary>
		/// The entry at index, or 0 past the end of the table.
		/// </summary>
		protected static int ValueAt(int[] table, int index)
		{
			if(index >= 0 && index < table.Length)
			{
				return table[index];
			}
			return 0;
		}
	}
}
