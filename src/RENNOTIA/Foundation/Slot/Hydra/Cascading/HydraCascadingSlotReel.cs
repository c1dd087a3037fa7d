namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
	/// <summary>
	/// Reel of the cascading games. Winning symbols vanish; the symbols above them then fall into
	/// their places and new symbols fall in from above, drawn from the reel's cascade weight
	/// table, or read on up the strip when the reel has none.
	/// </summary>
	public class HydraCascadingSlotReel : HydraSlotReel
	{
		/// <summary>
		/// Time a vanishing symbol takes to fade out, in milliseconds.
		/// </summary>
		public const float VANISH_DURATION = 400.0f;

		protected PhantomWeightTable pwtCascadeSymbols;
		/// <summary>
		/// Rows (same indices as slotSymbols) whose symbol is vanishing.
		/// </summary>
		protected bool[] bVanishingRows;

		public HydraCascadingSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
			: base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn)
		{
			bVanishingRows = new bool[slotSymbols.Length];
		}

		public void AttachCascadeSymbolWeightTable(PhantomWeightTable pwtTable)
		{
			pwtCascadeSymbols = pwtTable;
		}

		/// <summary>
		/// Fades out the symbol of a visible row from fStartTime and returns when it is gone.
		/// </summary>
		public float SetSymbolToVanish(int iRow, float fStartTime)
		{
			if (iRow < 1 || iRow > iVisibleRowCount)
			{
				return fStartTime;
			}

			bVanishingRows[iRow] = true;

			HydraSymbol pSymbol = slotSymbols[iRow];
			if (pSymbol != null)
			{
				pSymbol.pSprite_Controller.QueueFade(fStartTime, 1.0f, 0.0f, VANISH_DURATION);
			}

			return fStartTime + VANISH_DURATION;
		}

		public bool HasVanishingSymbols()
		{
			for (int i = 0; i < bVanishingRows.Length; i++)
			{
				if (bVanishingRows[i])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes the vanished symbols: those above fall down over the gaps and the emptied top
		/// rows take new symbols. Returns how many symbols fell in.
		/// </summary>
		public int CascadeSymbols()
		{
			int iRemoved = 0;
			int iWriteRow = iVisibleRowCount;

			// From the bottom visible row up, each kept symbol moves down to the lowest free row.
			for (int iRow = iVisibleRowCount; iRow >= 1; iRow--)
			{
				if (bVanishingRows[iRow])
				{
					iRemoved++;
					continue;
				}

				if (iWriteRow != iRow)
				{
					slotSymbolTypes[iWriteRow] = slotSymbolTypes[iRow];
					slotSymbols[iWriteRow] = slotSymbols[iRow];
					if (slotSymbols[iWriteRow] != null)
					{
						slotSymbols[iWriteRow].SymbolPosition = new SlotSymbolPosition(iSlotReelID, iWriteRow);
					}
				}
				iWriteRow--;
			}

			for (int iRow = iWriteRow; iRow >= 1; iRow--)
			{
				int iSymbolID = GetNextCascadeSymbolID();
				slotSymbolTypes[iRow] = iSymbolID;
				slotSymbols[iRow] = CreateSymbolForRow(iSymbolID, iRow);
			}

			for (int i = 0; i < bVanishingRows.Length; i++)
			{
				bVanishingRows[i] = false;
			}

			PositionSymbols();
			return iRemoved;
		}

		/// <summary>
		/// The symbol falling in next: from the cascade table, or the next one up the strip.
		/// </summary>
		protected virtual int GetNextCascadeSymbolID()
		{
			if (pwtCascadeSymbols != null)
			{
				return pwtCascadeSymbols.GetRandomID();
			}

			iCurrentReelPosition = HydraUtil.Mod(iCurrentReelPosition - 1, System.Math.Max(1, iMaxReelStop));
			return GetSymbolIDAtReelStop(iCurrentReelPosition);
		}
	}
}
