using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	/// <summary>
	/// Base of the G+ games: a base game reel set (0) and a free spins reel set (1) of
	/// iNumberOfReels reels with iNumberOfRows visible rows, paying on the paylines the game
	/// attaches. Three or more bonus symbols anywhere on the reels start free spins; during free
	/// spins they retrigger. Layouts (5x3, 5x4, Deluxe) add the click to continue prompt, the
	/// retrigger banner, the tally panel and the five of a kind banner in the Init/Update
	/// methods of those bonus steps and call CheckPayoutStatus when a step is done.
	/// </summary>
	public abstract class HydraGPlusSlotGame : HydraReelSlotGame
	{
		protected HydraGPlusAssetMap assetMap_GPlus;
		protected HydraGPlusSoundAssetMap assetMap_GPlusSounds;

		protected int iNumberOfReels = 5;
		protected int iNumberOfRows = 3;
		/// <summary>
		/// Bonus symbols landed so far this spin, counted reel by reel as the reels stop.
		/// </summary>
		protected int iNumberOfBonusSymbolsLanded;
		/// <summary>
		/// Reel set being played: 0 in the base game, 1 from the start of free spins until they
		/// end.
		/// </summary>
		protected int iActiveReelSet = HydraGPlusSlotEnums.REEL_SET_MAIN;
		protected bool bHasRetriggered;

		protected PhantomArrayList<PhantomRect> pList_HydraCelebrationCoords = new PhantomArrayList<PhantomRect>();
		/// <summary>
		/// One anticipation sprite per reel, shown over a reel that is held back because a
		/// trigger is still possible.
		/// </summary>
		protected PhantomSprite[] pSprites_FullReelAnticipation;
		protected RenderTransform rt_ControlSprite = new RenderTransform();

		public HydraReelSet.DelegateHandleReelLandedEvent handler;

		/// <summary>
		/// Bonus symbols needed anywhere on the reels to start or retrigger free spins.
		/// </summary>
		protected const int BONUS_SYMBOLS_TO_TRIGGER = 3;
		/// <summary>
		/// Time between one reel landing and the next one stopping, in milliseconds.
		/// </summary>
		protected const float REEL_STOP_INTERVAL = 150.0f;

		protected HydraGPlusSlotGame() : base()
		{
		}

		#region Initialization

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_GPlus = new HydraGPlusAssetMap(atlas);
			assetMap_GPlus.SetUsesSlimAssets(CONFIG_UsingSlimmedAssets);
			assetMapManager.Add(assetMap_GPlus);

			assetMap_GPlusSounds = new HydraGPlusSoundAssetMap(atlas, CONFIG_UsingSlimmedAssets);
			assetMapManager.Add(assetMap_GPlusSounds);
		}

		protected override void InitCoords()
		{
			base.InitCoords();
			InitCelebrationCoords();
		}

		/// <summary>
		/// Eight placeholder rects: main-area panels for levels 1 to 3 at 0 to 2, win meters at 3
		/// and 4, count-ups for levels 1 to 3 at 5 to 7. Layouts fill in their own.
		/// </summary>
		protected virtual void InitCelebrationCoords()
		{
			pList_HydraCelebrationCoords = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < 8; i++)
			{
				pList_HydraCelebrationCoords.Add(new PhantomRect(0, 0, 0, 0));
			}
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprites_FullReelAnticipation = new PhantomSprite[iNumberOfReels];
			for (int i = 0; i < iNumberOfReels; i++)
			{
				pSprites_FullReelAnticipation[i] = new PhantomSprite(assetMap_GPlus.pAnimTileMap_Anticipation.Clone());
				pSprites_FullReelAnticipation[i].SetFadeLevel(0.0f);
			}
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
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetRectForReel(iSetID, i));
				pReel.SetMinimumScalePosition(GetRectForAllReels(iSetID).Center());
				pReelSet.Add(pReel);
			}

			pReelSet.SetRenderTransformForSymbols(rt_ControlSprite);

			HydraPaylineRenderer pPaylineRenderer = new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
			pPaylineRenderer.SetPaylineThickness(9.0f);
			pReelSet.AttachPaylineRenderer(pPaylineRenderer);

			bool bIsBaseSet = (iSetID == HydraGPlusSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bIsBaseSet);
			pReelSet.SetIsVisible(bIsBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);

			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		#endregion

		#region Reel Sets

		/// <summary>
		/// Reel set to read and spin: the free spins set while free spins run, if the game has one.
		/// </summary>
		protected virtual int GetAppropriateReelSet()
		{
			if (iActiveReelSet >= pListReelSets.Size())
			{
				return HydraGPlusSlotEnums.REEL_SET_MAIN;
			}
			return iActiveReelSet;
		}

		/// <summary>
		/// Makes one reel set the one played, shown and reported; the others are hidden.
		/// </summary>
		protected virtual void SwitchToReelSet(int iSetID)
		{
			if (iSetID >= pListReelSets.Size())
			{
				iSetID = HydraGPlusSlotEnums.REEL_SET_MAIN;
			}

			iActiveReelSet = iSetID;

			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				bool bActive = (i == iSetID);
				pListReelSets.At(i).SetIsActive(bActive);
				pListReelSets.At(i).SetIsVisible(bActive);
				pListReelSets.At(i).SetDoBroadcastLineInfo(bActive);
			}
		}

		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int iSetID)
		{
			handler = HandleReelLandedEventForSet;
			return handler;
		}

		protected virtual void HandleReelLandedEventForSet(int iSetID, int iReelID)
		{
			HandleReelLandedEvent(iSetID, iReelID);
		}

		/// <summary>
		/// Screen rect of one reel. Layouts return their own; this one is the whole screen.
		/// </summary>
		protected virtual PhantomRect GetRectForReel(int iReelSetID, int iReelID)
		{
			return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}

		/// <summary>
		/// From the left edge of the first reel to the right edge of the last, as tall as the first
		/// reel.
		/// </summary>
		protected PhantomRect GetRectForAllReels(int iReelSetID)
		{
			PhantomRect pFirst = GetRectForReel(iReelSetID, 0);
			PhantomRect pLast = GetRectForReel(iReelSetID, iNumberOfReels - 1);

			return new PhantomRect(pFirst.x, pFirst.y, (pLast.x + pLast.w) - pFirst.x, pFirst.h);
		}

		#endregion

		#region Reel Landing And Anticipation

		/// <summary>
		/// Counts the landed bonus symbols, stops the next reel and holds it back with an
		/// anticipation when a trigger is still possible.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			if (m_bDoingAnticipation)
			{
				StopReelAnticipation(iSetID, iReelID);
			}

			int iBonusSymbols = GetNumberOfBonusSymbolsOnReel(iSetID, iReelID);
			if (iBonusSymbols > 0)
			{
				PlayBonusLanding(iSetID, iReelID);
				iNumberOfBonusSymbolsLanded += iBonusSymbols;
			}

			if (iReelID < iNumberOfReels - 1)
			{
				pListReelSets.At(iSetID).StopReel(iReelID + 1, REEL_STOP_INTERVAL);

				if (ShouldAnticipateReel(iSetID, iReelID + 1))
				{
					DoReelAnticipation(iSetID, iReelID + 1);
				}
			}
		}

		/// <summary>
		/// A reel is anticipated when one bonus symbol short of a trigger, or more, has landed.
		/// </summary>
		protected virtual bool ShouldAnticipateReel(int iSetID, int iReelID)
		{
			if (bInstaSpinsEnabled || m_bDoingSkillStop)
			{
				return false;
			}

			return iNumberOfBonusSymbolsLanded >= BONUS_SYMBOLS_TO_TRIGGER - 1;
		}

		protected virtual void PlayBonusLanding(int iSetID, int iReelID)
		{
		}

		/// <summary>
		/// Shows the anticipation over the reel and holds it back by GetAnticipationStopDelay.
		/// </summary>
		protected virtual void DoReelAnticipation(int iSetID, int iReelID)
		{
			if (bInstaSpinsEnabled || m_bDoingSkillStop || iReelID > iNumberOfReels - 1)
			{
				return;
			}

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			m_bDoingAnticipation = true;

			PhantomRect pReelRect = GetRectForReel(iSetID, iReelID);
			pSprites_FullReelAnticipation[iReelID].ClearActionsQueue();
			pSprites_FullReelAnticipation[iReelID].SetMidPositionXY(pReelRect.Center().x, pReelRect.Center().y + GetAnticipationYOffset());
			pSprites_FullReelAnticipation[iReelID].SetYScale(GetAnticipationYScale());
			pSprites_FullReelAnticipation[iReelID].SetFadeLevel(1.0f);
			pSprites_FullReelAnticipation[iReelID].QueueStartAnimation(fTimeMS);

			pListReelSets.At(iSetID).StopReel(iReelID, GetAnticipationStopDelay());

			PlayAnticipationSound();
		}

		/// <summary>
		/// Ends the anticipation of a reel once it has landed.
		/// </summary>
		protected virtual void StopReelAnticipation(int iSetID, int iReelID)
		{
			m_bDoingAnticipation = false;

			if (pSprites_FullReelAnticipation != null && iReelID < pSprites_FullReelAnticipation.Length)
			{
				pSprites_FullReelAnticipation[iReelID].ClearActionsQueue();
				pSprites_FullReelAnticipation[iReelID].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
				pSprites_FullReelAnticipation[iReelID].SetFadeLevel(0.0f);
			}

			StopAllAnticipationSounds();
		}

		protected void PlayAnticipationSound()
		{
			PhantomSample pSample = GetAnticipationSound();
			if (pSample != null)
			{
				pSample.Play();
			}
		}

		protected virtual PhantomSample GetAnticipationSound()
		{
			return assetMap_GPlusSounds.pSample_Anticipation;
		}

		protected virtual void StopAllAnticipationSounds()
		{
			if (assetMap_GPlusSounds != null && assetMap_GPlusSounds.pSample_Anticipation != null)
			{
				assetMap_GPlusSounds.pSample_Anticipation.Stop();
			}
		}

		/// <summary>
		/// How long an anticipated reel keeps spinning after the reel before it lands, in
		/// milliseconds.
		/// </summary>
		protected float GetAnticipationStopDelay()
		{
			return 1500.0f;
		}

		protected float GetAnticipationYOffset()
		{
			return 0.0f;
		}

		protected virtual float GetAnticipationYScale()
		{
			return 1.0f;
		}

		#endregion

		#region Bonus Symbols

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

		/// <summary>
		/// Bonus symbols anywhere in the window of a reel set; they are scattered, so every reel
		/// counts.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			int iCount = 0;
			for (int i = 0; i < iNumberOfReels; i++)
			{
				iCount += GetNumberOfBonusSymbolsOnReel(iSetID, i);
			}
			return iCount;
		}

		protected virtual bool FreeSpinTriggerConditionsMet()
		{
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()) >= BONUS_SYMBOLS_TO_TRIGGER;
		}

		protected virtual int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		protected virtual int GetNumberOfRetriggerSpinsAwarded()
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()));
		}

		/// <summary>
		/// Paylines of the active reel set that this spin wins with a symbol on every reel. The
		/// lines are evaluated without paying, so the count is known before the payout.
		/// </summary>
		protected int GetNumberOfFiveOfAKindPaylines()
		{
			int iCount = 0;
			PhantomArrayList<WinningLineInfo> pLines = pListReelSets.At(GetAppropriateReelSet()).GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);

			for (int i = 0; i < pLines.Size(); i++)
			{
				WinningLineInfo pLine = pLines.At(i);
				if (pLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE && pLine.winningSymbolCount >= iNumberOfReels)
				{
					iCount++;
				}
			}

			return iCount;
		}

		#endregion

		#region Bonus Queue

		/// <summary>
		/// Before payout: a trigger during free spins retriggers, and lines with a symbol on
		/// every reel show the five of a kind banner.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if (m_bDoingFreeSpins && FreeSpinTriggerConditionsMet())
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}

			if (GetNumberOfFiveOfAKindPaylines() > 0)
			{
				AddFiveOfAKindBonusToQueue(theQueue);
			}
		}

		/// <summary>
		/// After payout: a trigger in the base game starts free spins; the last free spin, unless
		/// it retriggered, queues the tally before the way back to the base game.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (!m_bDoingFreeSpins && FreeSpinTriggerConditionsMet())
			{
				AddFreeSpinsBonusToQueue(theQueue);
			}

			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
			{
				AddTallyBonusToQueue(theQueue);
			}
		}

		protected BonusInformation CreateBonusInformation(int iBonusID, BonusRoundTasks eTaskType, bool bShowTriggeredText)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = bShowTriggeredText;
			bonusInfo.eTaskType = eTaskType;
			bonusInfo.iUniqueID = iBonusID;
			bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(iBonusID);
			bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(iBonusID);
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			return bonusInfo;
		}

		/// <summary>
		/// The free spins bonus (BONUS_TRANS_IN) with its click to continue step in its own task
		/// queue, so the prompt runs once free spins have begun.
		/// </summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iSetID = GetAppropriateReelSet();
			BonusInformation bonusInfo = CreateBonusInformation(HydraGPlusSlotEnums.BONUS_TRANS_IN, BonusRoundTasks.FREE_SPINS, true);
			bonusInfo.m_bUsePayoutTaskQueue = true;
			bonusInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(iSetID);

			AddClickToContinueBonusToQueue(bonusInfo.m_TaskQueue);
			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected virtual void AddClickToContinueBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE, BonusRoundTasks.BONUS, false), theQueue);
		}

		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_RETRIGGER, BonusRoundTasks.BONUS, true), theQueue);
		}

		protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_TALLY, BonusRoundTasks.BONUS, false), theQueue);
		}

		protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (!bInstaSpinsEnabled)
			{
				AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_FIVE_OF_A_KIND, BonusRoundTasks.BONUS, false), theQueue);
			}
		}

		/// <summary>
		/// Only the free spins trigger shows its triggered text for a while; the other steps time
		/// themselves.
		/// </summary>
		protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			if (iBonusID == HydraGPlusSlotEnums.BONUS_TRANS_IN && !bInstaSpinsEnabled)
			{
				return 2000.0f;
			}
			return 10.0f;
		}

		protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			return 10.0f;
		}

		/// <summary>
		/// Free spins play on the free spins reel set.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();

			iNumberOfBonusSymbolsLanded = 0;
			SwitchToReelSet(HydraGPlusSlotEnums.REEL_SET_FREE);
		}

		/// <summary>
		/// Back on the base game reels once free spins are over.
		/// </summary>
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();

			SwitchToReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN);
		}

		public override void InitBonus()
		{
			base.InitBonus();

			switch (GetCurrentBonusID())
			{
				case HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE:
					InitFSClickToContinue();
					break;
				case HydraGPlusSlotEnums.BONUS_RETRIGGER:
					InitFSRetrigger();
					break;
				case HydraGPlusSlotEnums.BONUS_TALLY:
					InitFSTallyBonus();
					break;
				case HydraGPlusSlotEnums.BONUS_FIVE_OF_A_KIND:
					InitFiveOfAKind();
					break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			switch (GetCurrentBonusID())
			{
				case HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE:
					UpdateFSClickToContinue();
					break;
				case HydraGPlusSlotEnums.BONUS_RETRIGGER:
					UpdateFSRetrigger();
					break;
				case HydraGPlusSlotEnums.BONUS_TALLY:
					UpdateFSTallyBonus();
					break;
				case HydraGPlusSlotEnums.BONUS_FIVE_OF_A_KIND:
					UpdateFiveOfAKind();
					break;
			}
		}

		protected virtual void InitFSClickToContinue()
		{
		}

		protected virtual void UpdateFSClickToContinue()
		{
		}

		/// <summary>
		/// Adds the retriggered spins; the layout shows the banner.
		/// </summary>
		protected virtual void InitFSRetrigger()
		{
			AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true);
		}

		protected virtual void UpdateFSRetrigger()
		{
		}

		/// <summary>
		/// Payline display ends before the free spins total is shown.
		/// </summary>
		protected virtual void InitFSTallyBonus()
		{
			EndPaylineCycling();
		}

		protected virtual void UpdateFSTallyBonus()
		{
		}

		protected virtual void InitFiveOfAKind()
		{
		}

		protected virtual void UpdateFiveOfAKind()
		{
		}

		/// <summary>
		/// Cuts the five of a kind banner short; layouts hide their sprites and sounds.
		/// </summary>
		protected virtual void DoFiveOfKindClickThrough()
		{
		}

		#endregion

		#region Transitions

		public virtual float GetTransitionIntoFreeSpinsFadeDuration()
		{
			return 500.0f;
		}

		protected virtual float GetTransitionOutOfBonusRoundDuration()
		{
			return 500.0f;
		}


		#endregion

		#region Spin And Render

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			iNumberOfBonusSymbolsLanded = 0;
			bHasRetriggered = false;

			if (pSprites_FullReelAnticipation != null)
			{
				for (int i = 0; i < pSprites_FullReelAnticipation.Length; i++)
				{
					pSprites_FullReelAnticipation[i].ClearActionsQueue();
					pSprites_FullReelAnticipation[i].SetFadeLevel(0.0f);
				}
			}

			m_bDoingAnticipation = false;
			StopAllAnticipationSounds();
		}

		/// <summary>
		/// Anticipation frames go over the reels, under whatever the layout draws after this.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			if (pSprites_FullReelAnticipation != null)
			{
				for (int i = 0; i < pSprites_FullReelAnticipation.Length; i++)
				{
					pSprites_FullReelAnticipation[i].Update();
					pSprites_FullReelAnticipation[i].Draw();
				}
			}
		}

		/// <summary>
		/// The G+ bonus steps (click to continue, five of a kind, tally, retrigger) run over the
		/// game, whose layers keep drawing and updating their timer sprites.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			RenderGameLayers();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			StopAllAnticipationSounds();
		}

		#endregion
	}
}
