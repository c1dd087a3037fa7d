namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
	/// <summary>
	/// Reel set of the cascading games: winning symbols are set to vanish, then CascadeReels lets
	/// the symbols above fall into the gaps and new ones fall in, ready to be paid again.
	/// </summary>
	public class HydraCascadingReelSet : HydraReelSet
	{
		public HydraCascadingReelSet() : base()
		{
		}

		/// <summary>
		/// Fades out the symbol on a reel and visible row (1-based) from fStartTime; returns when
		/// it is gone.
		/// </summary>
		public float SetSymbolToVanish(int iReel, int iRow, float fStartTime)
		{
			HydraCascadingSlotReel pCascadingReel = GetReel(iReel) as HydraCascadingSlotReel;
			if (pCascadingReel != null)
			{
				return pCascadingReel.SetSymbolToVanish(iRow, fStartTime);
			}

			HydraSymbol pSymbol = GetHydraSymbolImage(iReel, iRow);
			if (pSymbol != null)
			{
				pSymbol.pSprite_Controller.QueueFade(fStartTime, 1.0f, 0.0f, HydraCascadingSlotReel.VANISH_DURATION);
			}
			return fStartTime + HydraCascadingSlotReel.VANISH_DURATION;
		}

		public bool HasVanishingSymbols()
		{
			for (int i = 0; i < GetNumberOfReels(); i++)
			{
				HydraCascadingSlotReel pCascadingReel = GetReel(i) as HydraCascadingSlotReel;
				if (pCascadingReel != null && pCascadingReel.HasVanishingSymbols())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Drops new symbols into every gap; returns how many fell in over all reels.
		/// </summary>
		public int CascadeReels()
		{
			int iFallen = 0;
			for (int i = 0; i < GetNumberOfReels(); i++)
			{
				HydraCascadingSlotReel pCascadingReel = GetReel(i) as HydraCascadingSlotReel;
				if (pCascadingReel != null)
				{
					iFallen += pCascadingReel.CascadeSymbols();
				}
			}
			return iFallen;
		}
	}
}
