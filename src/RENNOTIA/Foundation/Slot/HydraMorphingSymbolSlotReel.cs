/// <summary>
/// Hydra slot reel that supports morphing symbols
/// </summary>
namespace RENNOTIA.Foundation.Slot
{
	public class HydraMorphingSymbolSlotReel : HydraSlotReel
	{
		/// <summary>
		/// A null entry means no morphing symbol, and the strip's own symbol is used there.
		/// </summary>
		protected HydraMorphingSymbol[] ms_ReelStrip;
		protected HydraMorphingSymbol[] ms_SlotSymbols;
		protected bool b_IncrementActive = true;

		/// <param name="id">Reel Order</param>
		/// <param name="pListSymbolsIn">List containing possible symbols that can appear on reel</param>
		/// <param name="reelProbs">Reel probabilities</param>
		/// <param name="visibleRowCount">How many rows are seen</param>
		/// <param name="clipRectIn">Clip Rectangle on screen</param>
		public HydraMorphingSymbolSlotReel (int id, 
		                            HydraSymbol[] pListSymbolsIn, 
		                            int[] reelProbs, 
		                            int visibleRowCount, 
		                            PhantomRect clipRectIn) : base (id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn)
		{
		}

		public override void Init (int id, 
		                           HydraSymbol[] pListSymbolsIn, 
		                           int[] reelProbs, 
		                           int visibleRowCount, 
		                           PhantomRect clipRectIn)
		{
			base.Init (id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn);

			ms_ReelStrip = new HydraMorphingSymbol[iReelStrip.Length];
			// Two more slots than visible rows, to match the slot symbol buffer of the base reel.
			ms_SlotSymbols = new HydraMorphingSymbol[iVisibleRowCount + 2];
		}

		public override void InitReelStrip (int[] reelStrip, int reelStripSize)
		{
			base.InitReelStrip (reelStrip, reelStripSize);
			ms_ReelStrip = new HydraMorphingSymbol[iReelStrip.Length];
			ms_SlotSymbols = new HydraMorphingSymbol[iVisibleRowCount + 2];
		}

		public void Reset ()
		{
			ms_ReelStrip = new HydraMorphingSymbol[iReelStrip.Length];
			ms_SlotSymbols = new HydraMorphingSymbol[iVisibleRowCount + 2];
		}

		/// <summary>
		/// Populates a starting reel array with the items needed for a stop
		/// Pulls values from the Reel Strip at the needed index.
		/// This function is used to populate values on game log reload
		/// </summary>
		/// <param name="row">Row to clone on</param>
		/// <param name="stripIndex">Reel Strip index to clone from</param>
		public override void CloneSymbolAtPoint (int row, int stripIndex)
		{
			base.CloneSymbolAtPoint (row, stripIndex);

			if (ms_SlotSymbols == null) {
				ms_SlotSymbols = new HydraMorphingSymbol[iVisibleRowCount + 2];
				ms_ReelStrip = new HydraMorphingSymbol[iReelStrip.Length];
			}

			// Each visible slot gets its own clone, so counting spins on the slot does not change
			// the copy on the strip.
			if (ms_ReelStrip [stripIndex] != null) {
				ms_SlotSymbols [row] = ms_ReelStrip [stripIndex].Clone ();
			} else {
				ms_SlotSymbols [row] = null;
			}
		}

		/// <summary>
		/// Shifts the visible morphing symbols along with the slot symbols
		/// </summary>
		/// <param name="forward"></param>
		public override void ShiftSlotSymbols (bool forward)
		{
			base.ShiftSlotSymbols (forward);

			if (ms_SlotSymbols == null) {
				ms_SlotSymbols = new HydraMorphingSymbol[iVisibleRowCount + 2];
				ms_ReelStrip = new HydraMorphingSymbol[iReelStrip.Length];
			}
	
			if (forward) {
				// The loop runs from the end so each slot is copied before it is overwritten.
				for (int i = slotSymbolTypes.Length - 1; i > 0; i--) {
					if (ms_SlotSymbols [i - 1] != null) {
						ms_SlotSymbols [i] = ms_SlotSymbols [i - 1].Clone ();
					} else {
						ms_SlotSymbols [i] = null;
					}
				}
			} else {
				for (int i = 0; i < slotSymbolTypes.Length - 1; i++) {
					if (ms_SlotSymbols [i + 1] != null) {
						ms_SlotSymbols [i] = ms_SlotSymbols [i + 1].Clone ();
					} else {
						ms_SlotSymbols [i] = null;
					}
				}
			}
		}

		/// <summary>
		/// Sets whether symbols are incremented when the reel spins
		/// </summary>
		/// <param name="newActive">New active.</param>
		public void SetIncrementActive (bool newActive)
		{
			b_IncrementActive = newActive;
		}

		/// <summary>
		/// Adds a morphing symbol to the reel strip and refreshes the visible morphing symbols
		/// </summary>
		/// <param name="newSymbol"> New morphing symbol.</param>
		/// <param name="reelPos"> Reel position to add morphing symbol to.</param>     
		public void AddMorphingSymbol (HydraMorphingSymbol newSymbol, int reelPos)
		{
			ms_ReelStrip [reelPos] = newSymbol;

			for (int i = 0; i < ms_SlotSymbols.Length; i++) {
				// Rebuilds the visible slots from the final stop, wrapping past the end of the
				// strip.
				if (ms_ReelStrip [(iFinalReelStop + i) % iMaxReelStop] != null) {
					ms_SlotSymbols [i] = ms_ReelStrip [(iFinalReelStop + i) % iMaxReelStop].Clone ();
				} else {
					ms_SlotSymbols [i] = null;
				}
			}
		}


		/// <summary>
		/// Gets the morphing reel strip.
		/// </summary>
		/// <returns>The morphing reel strip.</returns>
		public HydraMorphingSymbol[] GetMorphingReelStrip ()
		{
			return ms_ReelStrip;
		}

		/// <summary>
		/// Grabs a morphing symbol, either from the reelstrip or from visible slots,
		/// This is done since we sometimes want symbols to continue to increment even if they have i_SpinsAlive at 0
		/// </summary>
		/// <returns> The morphing symbol on the reel </returns>
		/// <param name="row">Row position to grab from.</param>     
		public HydraMorphingSymbol GetMorphingSymbolOnRow (int row)
		{
			// Rows inside the visible buffer return the slot copy; any other row is mapped onto
			// the strip from the final stop.
			if (row > -1 && row < ms_SlotSymbols.Length) {
				return ms_SlotSymbols [row];
			}
			
			// A row below -iFinalReelStop would give a negative index here.
			int actualIndex = (iFinalReelStop + row) % GetNumberOfStops ();
			return ms_ReelStrip [actualIndex];
		}

		public override int GetSymbolIDAtReelStop (int pos)
		{
			if (ms_ReelStrip == null) {
				return base.GetSymbolIDAtReelStop (pos);
			}

			if (ms_ReelStrip [pos] == null) {
				return base.GetSymbolIDAtReelStop (pos);
			}

			return ms_ReelStrip [pos].GetActiveSymbol ();
		}

		public override void SpinReel (float startTime, 
                        float spinDuration,
                        int reelStopIdx,
                        ReelSpinDirections direction)
		{
			base.SpinReel (startTime, spinDuration, reelStopIdx, direction);

			// Strip and visible copies are advanced separately, and any that die are set to null
			// so the base symbol shows again.
			if (b_IncrementActive) {
				for (int i = 0; i < ms_ReelStrip.Length; i++) {
					if (ms_ReelStrip [i] != null) {
						ms_ReelStrip [i].IncrementSpins ();

						if (ms_ReelStrip [i].GetActiveSymbol () == -1) {
							ms_ReelStrip [i] = null; 
						}
					}
				}

				for (int i = 0; i < ms_SlotSymbols.Length; i++) {
					if (ms_SlotSymbols [i] != null) {
						ms_SlotSymbols [i].IncrementSpins ();

						if (ms_SlotSymbols [i].GetActiveSymbol () == -1) {
							ms_SlotSymbols [i] = null; 
						}
					}
				}
			}
		}
	}
}
