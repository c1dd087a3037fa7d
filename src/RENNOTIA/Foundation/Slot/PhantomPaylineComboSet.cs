namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The payline combos of a math configuration. Finding the combos of a line gives every match,
	/// the best paying first.
	/// </summary>
	public class PhantomPaylineComboSet : PhantomComboSet
	{
		private PhantomArrayList<PhantomPaylineCombo> pListCombos = new PhantomArrayList<PhantomPaylineCombo>();

		public PhantomPaylineComboSet()
		{
		}

		public PhantomArrayList<PhantomPaylineCombo> GetListCombos()
		{
			return pListCombos;
		}

		public void AddCombo(PhantomPaylineCombo pCombo)
		{
			pListCombos.Add(pCombo);
		}

		/// <summary>
		/// Adds the combos the line's symbols match to results, keeping results sorted by payout,
		/// highest first. Only the best combo of each group is kept.
		/// </summary>
		public void FindLineCombos(PhantomArrayList<PhantomMathSymbol> lineSymbols, PhantomArrayList<PhantomPaylineCombo> results)
		{
			for(int i = 0; i < pListCombos.Size(); i++)
			{
				PhantomPaylineCombo combo = pListCombos[i];
				if(!combo.Matches(lineSymbols))
				{
					continue;
				}

				int sameGroup = -1;
				for(int j = 0; j < results.Size(); j++)
				{
					if(combo.groupID >= 0 && results[j].groupID == combo.groupID)
					{
						sameGroup = j;
						break;
					}
				}
				if(sameGroup >= 0)
				{
					if(results[sameGroup].GetPayoutValue() >= combo.GetPayoutValue())
					{
						continue;
					}
					results.RemoveAt(sameGroup);
				}

				int insertAt = results.Size();
				for(int j = 0; j < results.Size(); j++)
				{
					if(combo.GetPayoutValue() > results[j].GetPayoutValue())
					{
						insertAt = j;
						break;
					}
				}
				results.Insert(insertAt, combo);
			}
		}
	}
}
