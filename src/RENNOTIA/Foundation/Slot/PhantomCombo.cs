namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A winning combination of a configuration-driven math model: one symbol per reel (the any
	/// symbol where the reel does not matter), the credits it pays, and the group it belongs to.
	/// </summary>
	public class PhantomCombo
	{
		public int comboID;
		public int groupID;
		public long comboValue;
		public PhantomArrayList<PhantomMathSymbol> pListSymbols;

		public PhantomCombo()
		{
			comboID = -1;
			groupID = -1;
			comboValue = 0;
			pListSymbols = new PhantomArrayList<PhantomMathSymbol>();
		}

		public void AddSymbol(PhantomMathSymbol symbol)
		{
			pListSymbols.Add(symbol);
		}
	}
}
