namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Deals the indices min to min + numberOfItems - 1 in random order without repeating one
	/// until all have been dealt; a new round never starts with the index that ended the last.
	/// </summary>
	public class HydraRandomWithoutRepeat
	{
		protected int iMinNumber;
		protected int iNumberItems;
		protected int[] iDeck;
		protected int iDealt;
		protected int iLastIndex;

		public HydraRandomWithoutRepeat(int min, int numberOfItems)
		{
			iMinNumber = min;
			iNumberItems = (numberOfItems > 0) ? numberOfItems : 0;
			iDeck = new int[iNumberItems];
			iLastIndex = -1;
			Shuffle();
		}

		protected void Shuffle()
		{
			for (int i = 0; i < iNumberItems; i++)
			{
				iDeck[i] = iMinNumber + i;
			}

			for (int i = iNumberItems - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				int iTemp = iDeck[i];
				iDeck[i] = iDeck[j];
				iDeck[j] = iTemp;
			}

			// Keeps the last index of the previous round from coming straight back.
			if (iNumberItems > 1 && iDeck[0] == iLastIndex)
			{
				int iTemp = iDeck[0];
				iDeck[0] = iDeck[iNumberItems - 1];
				iDeck[iNumberItems - 1] = iTemp;
			}

			iDealt = 0;
		}

		public int GetNextIndex()
		{
			if (iNumberItems == 0)
			{
				return iMinNumber;
			}

			if (iDealt >= iNumberItems)
			{
				Shuffle();
			}

			iLastIndex = iDeck[iDealt];
			iDealt++;
			return iLastIndex;
		}

		public int GetCurrentIndex()
		{
			return iLastIndex;
		}
	}
}
