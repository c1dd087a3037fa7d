namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Symbol-scaling payline renderer for games with a main reel set and colossal reels beside
	/// it: the winning symbols scale towards the main set's point or the colossal set's point,
	/// depending on which reels the line sits on (reels from MAIN_REEL_COUNT on are colossal).
	/// </summary>
	public class HydraColossalJackpotsPaylineRenderer : HydraSymbolScalingPaylineRenderer
	{
		protected const int MAIN_REEL_COUNT = 5;

		protected PhantomPoint pPoint_ReelPlateMin_MainSet;
		protected PhantomPoint pPoint_ReelPlateMin_ColossalSet;

		public HydraColossalJackpotsPaylineRenderer(ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, float fMaxScale, float fScaleDuration,
			PhantomPoint pMinScalePoint_MainSet, PhantomPoint pMinScalePoint_ColossalSet, PhantomTexture shadowTexture, PhantomTexture outlineTexture,
			PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset)
			: base(globalScaleFunc, winstack, fMaxScale, fScaleDuration, pMinScalePoint_MainSet, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
		{
			pPoint_ReelPlateMin_MainSet = pMinScalePoint_MainSet;
			pPoint_ReelPlateMin_ColossalSet = pMinScalePoint_ColossalSet;
		}

		public override void CreatePayline(WinningLineInfo payline)
		{
			pPoint_ReelPlateMin = IsLineOnColossalReels(payline) ? pPoint_ReelPlateMin_ColossalSet : pPoint_ReelPlateMin_MainSet;
			base.CreatePayline(payline);
		}

		/// <summary>
		/// A line is on the colossal reels when its first symbol sits on a reel past the main set.
		/// </summary>
		protected bool IsLineOnColossalReels(WinningLineInfo payline)
		{
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();

			for (int i = 0; i < pSymbols.Size(); i++)
			{
				if (pSymbols.At(i) != null && pSymbols.At(i).SymbolPosition != null)
				{
					return pSymbols.At(i).SymbolPosition.reel >= MAIN_REEL_COUNT;
				}
			}

			return false;
		}
	}
}
