namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Base of the Money Burst, Double Money Burst and Blade games: a base game reel set (0) and a
	/// free spins reel set (1) of iNumberOfReels reels showing iNumberOfRows rows, built from the
	/// math's strips and stopped left to right. Free spins play on set 1 (CalibrateFreeSpins) and
	/// the base game on set 0 (CalibrateNormalSpins). The families keep their CONFIG switches; the
	/// titles bring their features, trigger rules and layout.
	/// </summary>
	public abstract class HydraDualReelSetSlotGame : HydraReelSlotGame
	{
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;

		protected int iNumberOfReels = 5;
		protected int iNumberOfRows = 3;
		/// <summary>
		/// Reel set being played: REEL_SET_MAIN, or REEL_SET_FREE while free spins run.
		/// </summary>
		protected int iActiveReelSet = REEL_SET_MAIN;

		public HydraReelSet.DelegateHandleReelLandedEvent handler;

		/// <summary>
		/// Time between one reel landing and the next one stopping, in milliseconds.
		/// </summary>
		protected const float REEL_STOP_INTERVAL = 150.0f;

		protected HydraDualReelSetSlotGame() : base()
		{
		}

		/// <summary>
		/// Builds reel set iSetID from the strips in reelProbs, one per reel. Set 0 starts active
		/// and visible; any other set waits hidden for free spins.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			for (int i = 0; i < iNumberOfReels; i++)
			{
				pReelSet.Add(new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetRectForReel(iSetID, i)));
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));

			bool bIsBaseSet = (iSetID == REEL_SET_MAIN);
			pReelSet.SetIsActive(bIsBaseSet);
			pReelSet.SetIsVisible(bIsBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);

			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int iSetID)
		{
			handler = HandleReelLandedEvent;
			return handler;
		}

		/// <summary>
		/// Screen rect of one reel. Titles return their own; this one is the whole screen.
		/// </summary>
		protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}

		/// <summary>
		/// The reels stop left to right, each one REEL_STOP_INTERVAL after the one before lands.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			if (iReelID < iNumberOfReels - 1)
			{
				pListReelSets.At(iSetID).StopReel(iReelID + 1, REEL_STOP_INTERVAL);
			}
		}

		protected virtual int GetAppropriateReelSet()
		{
			return (iActiveReelSet < pListReelSets.Size()) ? iActiveReelSet : REEL_SET_MAIN;
		}

		/// <summary>
		/// Makes one reel set the one played, shown and reported; the others are hidden.
		/// </summary>
		protected virtual void SwitchToReelSet(int iSetID)
		{
			iActiveReelSet = (iSetID < pListReelSets.Size()) ? iSetID : REEL_SET_MAIN;

			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				bool bActive = (i == iActiveReelSet);
				pListReelSets.At(i).SetIsActive(bActive);
				pListReelSets.At(i).SetIsVisible(bActive);
				pListReelSets.At(i).SetDoBroadcastLineInfo(bActive);
			}
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SwitchToReelSet(REEL_SET_FREE);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchToReelSet(REEL_SET_MAIN);
		}

		/// <summary>
		/// Bonus symbols in the visible rows (1 to iNumberOfRows) of one reel.
		/// </summary>
		protected int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			int iCount = 0;
			HydraReelSet pSet = pListReelSets.At(iSetID);

			for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
			{
				HydraSymbol pSymbol = pSet.GetHydraSymbolImage(iReelID, iRow);
				if (pSymbol != null && pSymbol.IsBonusSymbol())
				{
					iCount++;
				}
			}

			return iCount;
		}
	}
}
