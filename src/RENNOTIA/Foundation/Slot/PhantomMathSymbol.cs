namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A symbol of a configuration-driven math model: its name, its value (the symbol ID; 0 is the
	/// "any" symbol that combos use for positions that may hold anything, and a negative value is
	/// no symbol), the image it is drawn with, and whether it is wild.
	/// </summary>
	public class PhantomMathSymbol
	{
		private string str_Name;
		private int iValue;
		private int iImageIndex;
		private bool bIsWild;

		public PhantomMathSymbol(string name, int value, int imageIndex, bool isWild)
		{
			str_Name = name;
			iValue = value;
			iImageIndex = imageIndex;
			bIsWild = isWild;
		}

		public string GetName()
		{
			return str_Name;
		}

		public int GetIntValue()
		{
			return iValue;
		}

		public int GetSymbolImageIndex()
		{
			return iImageIndex;
		}

		public bool IsWild()
		{
			return bIsWild;
		}

		/// <summary>
		/// The placeholder of an empty position (a forced-symbol slot nothing was forced into).
		/// </summary>
		public bool IsNull()
		{
			return iValue < 0;
		}

		public bool IsTheAnySymbol()
		{
			return iValue == 0;
		}

		/// <summary>
		/// True when the two are the same symbol, or either is the any symbol. No symbol matches
		/// nothing.
		/// </summary>
		public bool Matches(PhantomMathSymbol other)
		{
			if(other == null || IsNull() || other.IsNull())
			{
				return false;
			}
			if(IsTheAnySymbol() || other.IsTheAnySymbol())
			{
				return true;
			}
			return iValue == other.iValue;
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(str_Name) ? iValue.ToString() : str_Name;
		}
	}
}
