namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One reel strip of a configuration-driven math model: its symbols in order, and the stop it
	/// came to on the last spin. Positions wrap around, so any offset from the stop is valid.
	/// </summary>
	public class PhantomReelStrip
	{
		private string str_Identifier;
		private PhantomArrayList<PhantomMathSymbol> pListSymbols = new PhantomArrayList<PhantomMathSymbol>();
		private int iReelStop;

		public PhantomReelStrip(string identifier)
		{
			str_Identifier = identifier;
			iReelStop = 0;
		}

		public PhantomReelStrip(string identifier, PhantomMathSymbol[] symbols)
		{
			str_Identifier = identifier;
			iReelStop = 0;
			for(int i = 0; i < symbols.Length; i++)
			{
				pListSymbols.Add(symbols[i]);
			}
		}

		public string GetIdentifier()
		{
			return str_Identifier;
		}

		public void AddSymbol(PhantomMathSymbol symbol)
		{
			pListSymbols.Add(symbol);
		}

		public int Size()
		{
			return pListSymbols.Size();
		}

		public int GetReelStop()
		{
			return iReelStop;
		}

		public void SetReelStop(int stop)
		{
			iReelStop = Wrap(stop);
		}

		public PhantomMathSymbol GetSymbolAtIndex(int index)
		{
			return pListSymbols[Wrap(index)];
		}

		public int GetSymbolImageIndex(int index)
		{
			return GetSymbolAtIndex(index).GetSymbolImageIndex();
		}

		/// <summary>
		/// Stops the strip at a uniformly drawn position and returns it.
		/// </summary>
		public int Spin()
		{
			iReelStop = Size() > 0 ? UnityEngine.Random.Range(0, Size()) : 0;
			return iReelStop;
		}

		/// <summary>
		/// With bIsCheatSpin the strip stops at iCheatStop; otherwise it spins at random.
		/// </summary>
		public int Spin(bool bIsCheatSpin, int iCheatStop)
		{
			if(!bIsCheatSpin)
			{
				return Spin();
			}
			iReelStop = Wrap(iCheatStop);
			return iReelStop;
		}

		private int Wrap(int index)
		{
			int size = Size();
			if(size == 0)
			{
				return 0;
			}
			int wrapped = index % size;
			return wrapped < 0 ? wrapped + size : wrapped;
		}
	}
}
