namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A combo along a payline, read from the first reel: position i of the line must show the
	/// combo's symbol i, a wild, or anything where the combo has the any symbol.
	/// </summary>
	public class PhantomPaylineCombo : PhantomCombo
	{
		public PhantomPaylineCombo(int comboId, int groupID, long payoutValue) : base()
		{
			this.comboID = comboId;
			this.groupID = groupID;
			this.comboValue = payoutValue;
		}

		public int GetComboListSize()
		{
			return pListSymbols.Size();
		}

		public PhantomMathSymbol GetSymbol(int index)
		{
			return pListSymbols[index];
		}

		public long GetPayoutValue()
		{
			return comboValue;
		}

		public bool Matches(PhantomArrayList<PhantomMathSymbol> lineSymbols)
		{
			if(lineSymbols.Size() < pListSymbols.Size())
			{
				return false;
			}
			for(int i = 0; i < pListSymbols.Size(); i++)
			{
				PhantomMathSymbol wanted = pListSymbols[i];
				if(wanted.IsTheAnySymbol())
				{
					continue;
				}
				PhantomMathSymbol shown = lineSymbols[i];
				if(!shown.Matches(wanted) && !(shown.IsWild() && !shown.IsNull()))
				{
					return false;
				}
			}
			return true;
		}
	}
}
