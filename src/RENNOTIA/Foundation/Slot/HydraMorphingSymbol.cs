/// <summary>
/// Container to help with morphing symbols
/// Switches symbols after a certain period of time
/// </summary>
namespace RENNOTIA.Foundation.Slot
{
	public class HydraMorphingSymbol
	{
		/// <summary>
		/// A spinsToSwitch of -1 keeps that symbol forever.
		/// </summary>
		public const int INFINITE_LOOPING = -1;

		protected int i_SpinIndex;
		protected int i_CurSymbol;
		protected PhantomArrayList<MorphingSymbolData> pList_SymbolsInSequence = new PhantomArrayList <MorphingSymbolData> ();

		public HydraMorphingSymbol ()
		{
		}

		/// <summary>
		/// Adds a morphing symbol.
		/// </summary>
		/// <param name="symbol">Index of morphing symbol</param>
		/// <param name="spinsAlive">How long until the symbol morphs into the next symbol</param>
		public void AddMorphingSymbol (int symbol, int spinsAlive)
		{
			MorphingSymbolData msd = new MorphingSymbolData ();
			msd.SetSymbolIndex (symbol);
			msd.SetSpinsToSwitch (spinsAlive);
			pList_SymbolsInSequence.Add (msd);
		}

		protected void AddClonedMorphSymbol (MorphingSymbolData morphData)
		{
			pList_SymbolsInSequence.Add (morphData.Clone ());
		}

		public HydraMorphingSymbol Clone ()
		{
			HydraMorphingSymbol newSymbol = new HydraMorphingSymbol ();
	
			for (int i = 0; i < pList_SymbolsInSequence.Size(); i++) {
				newSymbol.AddClonedMorphSymbol (pList_SymbolsInSequence.At (i).Clone ());
			}

			newSymbol.SetSpins (i_SpinIndex);
			newSymbol.SetCurSymbol (i_CurSymbol);

			return newSymbol;
		}

		/// <summary>
		/// When the current entry's spin count is reached, the sequence moves on and the count
		/// starts again from 0.
		/// </summary>
		public void IncrementSpins ()
		{
			i_SpinIndex++;
	
			// Assumes i_CurSymbol is in range; calling again after the last finite entry has
			// passed would fail.
			if (pList_SymbolsInSequence.At (i_CurSymbol).i_SpinsToSwitch != INFINITE_LOOPING && 
			    pList_SymbolsInSequence.At (i_CurSymbol).i_SpinsToSwitch <= i_SpinIndex) {
				i_CurSymbol++;
				i_SpinIndex = 0;
			}
		}

		public void SetSpins (int spinIndex)
		{
			i_SpinIndex = spinIndex;
		}

		public int GetCurrentSpinCount ()
		{
			return i_SpinIndex;
		}

		/// <summary>
		/// Spins until the symbol stops being morphed
		/// </summary>
		/// <returns>The remaining spin count.</returns>
		public int GetRemainingSpinCount ()
		{
			int spinCount = 0;

			// An infinite entry adds -1 to this sum, so the result is not a real count for
			// sequences that loop forever.
			for (int i = i_CurSymbol; i < pList_SymbolsInSequence.Size(); i++) {
				spinCount += pList_SymbolsInSequence.At (i).i_SpinsToSwitch;
			}
			spinCount -= i_SpinIndex;

			return spinCount;
		}

		public void SetCurSymbol (int newSymbol)
		{
			i_CurSymbol = newSymbol;
		}

		public int GetCurSymbol (int curSymbol)
		{
			return i_CurSymbol;
		}

		/// <summary>
		/// Returns -1 once every finite entry has run out; reels treat -1 as a symbol that should
		/// be removed.
		/// </summary>
		public int GetActiveSymbol ()
		{
			//Return -1 if we have no symbols in our list
			if (pList_SymbolsInSequence.Size () == 0) {
				return -1;
			}
	
			//Return -1 if our current symbols are dead
			if (pList_SymbolsInSequence.Size () <= i_CurSymbol &&
			    pList_SymbolsInSequence.Last ().i_SpinsToSwitch != INFINITE_LOOPING) {
				//This symbol has died off completely
				return -1;
			}
	
			//Return the last symbol in the list if we're enabled forever.
			if (pList_SymbolsInSequence.Size () <= i_CurSymbol &&
			    pList_SymbolsInSequence.Last ().i_SpinsToSwitch == INFINITE_LOOPING) {
				return pList_SymbolsInSequence.Last ().i_SymbolIndex;
			}

			return pList_SymbolsInSequence.At (i_CurSymbol).i_SymbolIndex;
		}
	}
}
