/*
 * Builds the reel sets and runs the wheel-centred bonus flow of a slot game. InitReelSet creates
 * each reel set with its land handler, dashboard rect and speed scaling, then stores it in
 * pListReelSets. InitBonus and UpdateBonus dispatch on the current bonus plate ID to paired Init
 * and Update routines. These mostly queue timed sprite fades and sounds, then poll
 * pSprite_DummyTimer.ActionsComplete() to step an iSubstateID state machine before calling
 * CheckPayoutStatus. Unless the cheat flag is set, InitEpicWheelBonus computes the wheel stops and
 * prizes up front, and UpdateEpicWheelBonus plays them back one spin at a time, handing off to a
 * queued board, chance or free-spin bonus when such a prize lands.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
	{
	public partial class EpicMonopolySlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Maps a set ID to the reel-landed callback wired into that set; IDs not listed fall
		/// through to the main-set handler assigned first.
		/// </summary>
		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet (int iSetID)
		{
			HydraReelSet.DelegateHandleReelLandedEvent theRetFunc = new HydraReelSet.DelegateHandleReelLandedEvent (HandleReelLandedEventForMainSet);

			switch (iSetID)
			{
				case EpicMonopolyGameIDs.SET_FREESPINS:
					theRetFunc = new HydraReelSet.DelegateHandleReelLandedEvent (HandleReelLandedEventForFreeSet);
					break;
				// The multiplier, mini-multiplier and miniplier sets all share the small-set
				// handler, so a change there affects all three.
				case EpicMonopolyGameIDs.SET_MINIMULTIPLIER:
					theRetFunc = new HydraReelSet.DelegateHandleReelLandedEvent (HandleReelLandedEventForSmallSet);
					break;
				case EpicMonopolyGameIDs.SET_MULTIPLIER:
					theRetFunc = new HydraReelSet.DelegateHandleReelLandedEvent (HandleReelLandedEventForSmallSet);
					break;
				case EpicMonopolyGameIDs.SET_MINIPLIER:
					theRetFunc = new HydraReelSet.DelegateHandleReelLandedEvent (HandleReelLandedEventForSmallSet);
					break;
				case EpicMonopolyGameIDs.SET_BASEGAME:
					theRetFunc = new HydraReelSet.DelegateHandleReelLandedEvent (HandleReelLandedEventForMainSet);
					break;
			}

			return theRetFunc;
		}

		/// <summary>
		/// The main-set and free-set handlers both forward straight to HandleReelLandedEvent; they
		/// exist as separate targets so one set type can change without touching the other.
		/// </summary>
		protected void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			HandleReelLandedEvent (iSetID, iReelID);
		}

		protected void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
		{
			HandleReelLandedEvent (iSetID, iReelID);
		}

		/// <summary>
		/// Builds one reel set for iSetID and appends it to pListReelSets. The shared payline
		/// renderer, dashboard message and speed trims are set after Init, and some flags set
		/// before Init are overridden afterwards for small sets.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet  theReelSet;
			HydraSlotReel theReel;

			//------------------------------------------//
			int iCurrentReel				= 0;
			// Applied to both payline and highlighter thickness; small sets later drop their
			// payline thickness to 4.
			float fFatLineSize				= 9f;
			// Scales small-reel motion; a spin speed of 1000 becomes 550.
			float fSmallReelScale			= 0.55f;

			//------------------------------------------//
			//	CREATE THE REEL SET
			//------------------------------------------//
			theReelSet = new HydraReelSet();
			theReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
			// A second attach at the end of this method passes the per-set function from
			// MyMultiplierFunction(iSetID).
			theReelSet.AttachGetMultiplierForPayoutDelegate (GetMultiplierForPayout);
			theReelSet.SetReelSetID(iSetID);

			theReelSet.AttachPaylineShapes(paylines);
			theReelSet.AttachPaylineColors(paylineColors);

			theReelSet.SetBetPerLine(betPerLine);
			theReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			//------------------------------------------//
			//	CREATE THE REELS
			//------------------------------------------//
			for (iCurrentReel = 0; iCurrentReel < iNumberOfReels; ++iCurrentReel)
			{
				//	Make reel
				theReel = new HydraSlotReel(iCurrentReel, symbols, reelProbs[iCurrentReel], iNumberOfRows, GetRectForReel(iSetID, iCurrentReel));
				// Every reel scales toward the centre of the bounding box of the whole set,
				// computed by GetRectForAllReels.
				theReel.SetMinimumScalePosition(GetRectForAllReels(iSetID).Center());
				theReelSet.Add(theReel);
			}

			//	CONFIGURE THE HIGHLIGHTER...
			HydraPaylineRenderer theRenderer = GetPaylineRenderer();
			theRenderer.SetPaylineThickness(fFatLineSize);
			theRenderer.SetHighlighterThickness(fFatLineSize);

			//	ATTACH THIS RENDERER TO THE REEL SET...
			theReelSet.AttachPaylineRenderer(theRenderer);

			//------------------------------------------//
			//	Configure reel set to init!
			//------------------------------------------//
			if (iSetID == EpicMonopolyGameIDs.SET_FREESPINS)
			{
				// The free spin set is built inactive, hidden and not broadcasting line info;
				// every other set starts active and visible.
				theReelSet.SetIsActive(false);
				theReelSet.SetIsVisible(false);
				theReelSet.SetDoBroadcastLineInfo(false);
			}
			else
			{
				theReelSet.SetIsActive(true);
				theReelSet.SetIsVisible(true);
				theReelSet.SetDoBroadcastLineInfo(true);
			}
			// Init runs after the active, visible and broadcast flags, so it sees the starting
			// state chosen above.
			theReelSet.Init();

			//	PUT IT IN SET LIST...
			pListReelSets.Add(theReelSet);

			//------------------------------------------//
			//	SET MSG DASHBOARD FOR BASE AND SMALL REELS...
			//------------------------------------------//
			bool bDoMessageDash									= true;
			bool isFreeSpinSet                                  = ( iSetID == EpicMonopolyGameIDs.SET_FREESPINS );
			// Only the free spin set can lose its message dashboard, and only when
			// CONFIG_UsingInGameDashboard is false; every other set keeps it.
			bDoMessageDash							        	= !isFreeSpinSet || HydraReelSlotGame.CONFIG_UsingInGameDashboard;

			PhantomRect dashboardRect;
			int	     iDashboardConfigID 						= -1;

			// Sets that are neither base nor free spins are the small sets: they broadcast line
			// info and draw thinner paylines than the 9 used above.
			if (iSetID != EpicMonopolyGameIDs.SET_BASEGAME && iSetID != EpicMonopolyGameIDs.SET_FREESPINS)
			{
				theReelSet.SetDoBroadcastLineInfo(true);
				theReelSet.GetPaylineRenderer().SetPaylineThickness(4f);
			}

			switch (iSetID)
			{
				case EpicMonopolyGameIDs.SET_BASEGAME:
					iDashboardConfigID = 36;
					break;
				case EpicMonopolyGameIDs.SET_MULTIPLIER:
					iDashboardConfigID = 37;
					break;
				case EpicMonopolyGameIDs.SET_MINIMULTIPLIER:
					iDashboardConfigID = 38;
					break;
				case EpicMonopolyGameIDs.SET_MINIPLIER:
					iDashboardConfigID = 39;
					break;
				case EpicMonopolyGameIDs.SET_FREESPINS:
					iDashboardConfigID = 36;
					break;
			}

			// The dashboard rect comes from the coordinate table by config ID; base and free spin
			// sets share the same rect.
			dashboardRect = assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(iDashboardConfigID);
			theReelSet.SetMessageFont(assetMap_EpicMonopoly.pFont_ReelFrameMessage);
			theReelSet.SetDashboardMessageRect(dashboardRect);
			// Message text is limited to the dashboard rect's width.
			theReelSet.SetMessageDrawWithinWidth(dashboardRect.w);
			theReelSet.SetUseCustomMessageColor(true, new PhantomColor(1f, 1f, 1f, 1f));
			theReelSet.AttachGetMultiplierForPayoutDelegate(MyMultiplierFunction(iSetID));

			//------------------------------------------//
			//	MULTIPLIER SMALL REEL SETTINGS
			//------------------------------------------//
			for (iCurrentReel = 0; iCurrentReel < theReelSet.GetNumberOfReels(); ++iCurrentReel)
			{
				//	TRIM THE REEL SPEEDS FOR SMALL REELS
				theReel = theReelSet.GetReel(iCurrentReel);

				theReel.SetDoesReelWindUpBeforeSpinning(false);

				// This range test relies on the three small-set IDs running contiguously from
				// SET_MULTIPLIER to SET_MINIPLIER.
				if (iSetID >= EpicMonopolyGameIDs.SET_MULTIPLIER && iSetID <= EpicMonopolyGameIDs.SET_MINIPLIER )
				{
					theReel.fStandardReelSpinSpeed		*= fSmallReelScale;
					theReel.fSpinPixelsPerSecond		*= fSmallReelScale;
					theReel.fBounceHeight[0]			*= fSmallReelScale;
					theReel.fBounceHeight[1]			*= fSmallReelScale;
					theReel.fBounceHeight[2]			*= fSmallReelScale;
					theReel.fBouncePixelsPerSecond		*= fSmallReelScale;
				}
			}

			// Message text is turned off last, after font and rect have been set.
			if (bDoMessageDash == false)
				theReelSet.DisableMessageText();
		}

		/// <summary>
		/// Bounding box from the top-left corner of reel 0 to the bottom-right corner of the last
		/// reel. For example, reel 0 at (100,50) and a last reel at (500,50) with w 80 and h 300
		/// give x 100, y 50, w 480, h 300. This assumes reel 0 sits top-left and the last reel
		/// bottom-right.
		/// </summary>
		protected PhantomRect GetRectForAllReels(int iSetID)
		{
			PhantomPoint theTopLeft		= new PhantomPoint(GetRectForReel(iSetID, 0).x, GetRectForReel(iSetID, 0).y);
			PhantomPoint theBottom		= new PhantomPoint(GetRectForReel(iSetID, iNumberOfReels-1).x + GetRectForReel(iSetID, iNumberOfReels-1).w, GetRectForReel(iSetID, iNumberOfReels-1).y + GetRectForReel(iSetID, iNumberOfReels-1).h);

			PhantomRect theRect = new PhantomRect();
			theRect.x		= theTopLeft.x;
			theRect.y		= theTopLeft.y;
			theRect.w		= theBottom.x - theTopLeft.x;
			theRect.h		= theBottom.y - theTopLeft.y;

			return theRect;
		}

		/// <summary>
		/// Calls InitReelSet twice. The first build is taken off pListReelSets and returned to the
		/// caller, while the list keeps the second build.
		/// </summary>
		private HydraReelSet DoubleInitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			//------------------------------------------//
			//	CALL INIT REEL SET TWICE - WE NEED SOME TRICKERY TO GET THE PROPER MSG DASH...
			//------------------------------------------//
			InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			HydraReelSet theTempSet									= pListReelSets.Last();

			//------------------------------------------//
			//	PULL IT OFF THE LIST AND RE-INIT SO IT GETS THE CORRECT INFO
			//------------------------------------------//
			pListReelSets.RemoveAt(pListReelSets.Size() - 1);
			InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			return theTempSet;
		}

		/// <summary>
		/// Refreshes bHasTriggeredBonus for every set index below SET_COUNT except the free spin
		/// set, whose flag is left as it was.
		/// </summary>
		protected virtual void SetupTriggeredSets()
		{
			for (int i = 0; i < EpicMonopolyGameIDs.SET_COUNT; ++i)
			{
				if (i != EpicMonopolyGameIDs.SET_FREESPINS)
				{
					if (HasTriggeredBonusOnSet (i))
						bHasTriggeredBonus [i] = true;
					else
						bHasTriggeredBonus [i] = false;
				}
			}
		}

		protected PhantomSample GetTriggeredBellSample()
		{
			return assetMap_EpicMonopoly.pSample_TrumpetsUp;
		}

		/// <summary>
		/// Runs after the base trigger setup. It plays the trumpet sample on free-spin retrigger or
		/// spin kickoff. On the first wheel kickoff (iSpin 0), it highlights trigger symbols and
		/// starts the wheel music chain.
		/// </summary>
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			
			//	INIT CONTROL VARIABLES
			float fTime								= PhantomUtil.PhantomGetTimeMS();
			int   iCurrentBonusID					= GetCurrentBonusID ();

			int   iCurrentReel						= 0;
			int   iSymbol							= 0;
			int   iCurrentSet						= 0;

			//	FIRST CHECK FOR THE BIG rings
			if (GetCurrentBonusID() == HydraBonusIDs.PLATE_FREESPINRETRIGGER || GetCurrentBonusID() == HydraBonusIDs.PLATE_SPINKICKOFF)
			{
				// GetTriggeredBellSample is called again to play, so the null check guards that
				// same sample.
				if (GetTriggeredBellSample () != null)
					GetTriggeredBellSample ().Play ();
			}

			//	ONLY DO THIS IF YOU'RE THE TRIGGER KICK-OFF
			if (iCurrentBonusID == HydraBonusIDs.PLATE_BONUSKICKOFF &&
				iSpin == 0)
			{
				//------------------------------------------//
				//	HIGHLIGHT THE TRIGGERED SYMBOLS AND DO WIN DISPLAY
				//------------------------------------------//
				//	STEP 1: FIGURE OUT WHERE THESE SYMBOLS ARE AT
				for (iCurrentSet = 0; iCurrentSet < pListReelSets.Size(); ++iCurrentSet)
				{
					// The free spin set is skipped; every other set is scanned for trigger
					// symbols, counted on the reels.
					if (iCurrentSet != EpicMonopolyGameIDs.SET_FREESPINS)
					{
						HydraReelSet theSet = GetReelSet(iCurrentSet);

						// A set only counts as triggering with three or more trigger symbols.
						if (theSet.GetTotalNumberOfSymbolsOnReels(EpicMonopolyGameIDs.SYMBOL_BONUS_TRIGGER, true) > 2)
						{
							//------------------------------------------//
							//	ANIMATE THE TRIGGERED SYMBOLS
							//------------------------------------------//
							for (iCurrentReel = 0; iCurrentReel < HydraSlotGameConstants.STANDARD_REEL_COUNT; ++iCurrentReel)
							{
								// Particles are added only to reels holding at least one trigger
								// symbol, while the row loop below animates each trigger symbol on
								// every reel.
								if (theSet.GetNumberOfSymbolsOnReel (iCurrentReel, EpicMonopolyGameIDs.SYMBOL_BONUS_TRIGGER) > HydraSlotGameConstants.EMPTY) 
								{
									AddBonusTriggerParticles (iCurrentSet, iCurrentReel);
								}

								//	Start animating the join symbols.
								for (iSymbol = HydraSlotGameConstants.SYMBOL_STOP_ID_BOTTOM; iSymbol <= HydraSlotGameConstants.SYMBOL_STOP_ID_TOP; ++iSymbol)
								{
									// Scans each visible stop from bottom to top and animates only
									// stops whose symbol index is the trigger symbol.
									if (theSet.GetReel (iCurrentReel).GetReelSymbol (iSymbol).GetIndex () == EpicMonopolyGameIDs.SYMBOL_BONUS_TRIGGER) 
									{
										theSet.GetReel (iCurrentReel).GetReelSymbol (iSymbol).StartAnimation (WinningLineTypes.NORMAL_PAYLINE);
									}
								}
							}
						}
					}
				}

				//------------------------------------------//
				//	START THE SPINACTIVATE SOUND
				//------------------------------------------//
				assetMap_EpicMonopoly.pSample_WheelMusic1.Play();
				// The storyboard music fades out over 250 while the first wheel track plays.
				pSprite_SoundTimer.QueueFadeOutSound(fTime, 250f, m_pSampleStoryBoardMusic, true);
				// The second wheel track is queued to start exactly when the first one's sample
				// length has elapsed, so the two play back to back.
				pSprite_FakePlate.QueuePlaySound(fTime + assetMap_EpicMonopoly.pSample_WheelMusic1.GetSampleLength(), assetMap_EpicMonopoly.pSample_WheelMusic2, true);
			}
		}

		/// <summary>
		/// Both free-spin exit timings return the same fixed value of 10.
		/// </summary>
		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 10f;
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 10f;
		}

		/// <summary>
		/// Base setup runs first, then the routine matching the current bonus plate runs. Plates
		/// without a case here, such as the free-spin after-tally plate, get no extra init.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			int   iCurrentBonusID = GetCurrentBonusID ();

			switch (iCurrentBonusID)
			{
				case HydraBonusIDs.PLATE_BONUSKICKOFF:
					// iSpin 0 marks a fresh wheel chain; a non-zero iSpin means the wheel is
					// re-entered after a bonus it handed off to.
					if (iSpin == 0)	
						InitEpicWheelBonus();							//	KICK OFF
					else
					{
						// While the loading screen is still rendering, the re-entry is parked in
						// substate 3 instead of reinitialising the wheel.
						if (!bRenderLoadingScreen)
							ReInitEpicWheelBonus();							//	RE-ENTRY
						else
							iSubstateID = 3;
					}
					break;
				case HydraBonusIDs.PLATE_BONUSRESPIN:
					InitEpicChanceBonus();
					break;
				case HydraBonusIDs.PLATE_AROUNDTHEBOARD:
					InitAroundTheBoardBonus();
					break;
				case HydraBonusIDs.PLATE_BONUSPAYOUT:
					InitPayoutBonus();
					break;
				case HydraBonusIDs.PLATE_FREESPINSKICKOFF:
					InitFreeSpinsIntro ();
					break;
				case HydraBonusIDs.PLATE_FREESPINRETRIGGER:
					InitFSRetrigger ();
					break;
				case HydraBonusIDs.PLATE_FREESPINEND:
					InitFSTransOut ();
					break;
				case HydraBonusIDs.PLATE_FSAFTERTRANSITIONS:
					InitAfterTransitionBonus ();
					break;
			}
		}

		/// <summary>
		/// Runs every frame during a bonus: base update, shared layer update, then the routine for
		/// the current plate.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			int iCurrentBonusID = GetCurrentBonusID ();

			//	DO COMMON UPDATE
			UpdateGameLayers();

			switch (iCurrentBonusID)
			{
				case HydraBonusIDs.PLATE_BONUSKICKOFF:
					// The wheel, chance and board plates keep the celebration accumulator ticking;
					// the board plate does nothing else here.
					pSlotCelebrationManager.UpdateAccumulator();
					UpdateEpicWheelBonus();
					break;
				case HydraBonusIDs.PLATE_BONUSRESPIN:
					pSlotCelebrationManager.UpdateAccumulator();
					UpdateEpicChanceBonus();
					break;
				case HydraBonusIDs.PLATE_AROUNDTHEBOARD:
					pSlotCelebrationManager.UpdateAccumulator();
					break;
				case HydraBonusIDs.PLATE_BONUSPAYOUT:
					UpdatePayoutBonus();
					break;
				case HydraBonusIDs.PLATE_FREESPINSKICKOFF:
					UpdateFreeSpinsIntro ();
					break;
				case HydraBonusIDs.PLATE_FREESPINRETRIGGER:
					UpdateFSRetrigger ();
					break;
				case HydraBonusIDs.PLATE_FREESPINEND:
					UpdateFSTransOut ();
					break;
				case HydraBonusIDs.PLATE_FSAFTERTALLY:
					UpdateFSTallyBonus ();
					break;
				case HydraBonusIDs.PLATE_FSAFTERTRANSITIONS:
					UpdateAfterTransitionBonus ();
					break;
			}
		}

		/// <summary>
		/// Shows the retrigger plate and sets the awarded spin count on its font. The spins
		/// themselves are added in UpdateFSRetrigger once the three-second timer completes.
		/// </summary>
		protected void InitFSRetrigger()
		{
			//	INIT CONTROL VARIABLES
			float fTime				= PhantomUtil.PhantomGetTimeMS();
			int   iCurrentReel		= 0;
			int   iSymbol			= 0;

			//	GRAB CURRENT SET
			HydraReelSet theSet		= GetReelSet(EpicMonopolyGameIDs.SET_FREESPINS);

			//------------------------------------------//
			//	SHOW THE TRIGGER PLATE AND HIGHLIGHT CURRENT TRIGGERED SYMBOLS
			//------------------------------------------//
			if (!bInstaSpinsEnabled)
			{
				pSprite_Retrigger.SetFadeLevel(1f);
				pSprite_Retrigger.SetCurrentTile(0);
				pSprite_Retrigger.QueueStartAnimation(fTime);
				// The plate stays fully shown for two seconds, then fades out over one second.
				pSprite_Retrigger.QueueFade(fTime + 2f * CONST_FLOAT_ONE_SECOND, 1f, 0f, CONST_FLOAT_ONE_SECOND);

				// Particles are added on every standard reel of the free spin set, not only on
				// reels holding a trigger symbol.
				for (iCurrentReel = 0; iCurrentReel < HydraSlotGameConstants.STANDARD_REEL_COUNT; ++iCurrentReel)
				{
					AddBonusTriggerParticles(EpicMonopolyGameIDs.SET_FREESPINS, iCurrentReel);

					//	Start animating the join symbols.
					for (iSymbol = HydraSlotGameConstants.SYMBOL_STOP_ID_BOTTOM; iSymbol <= HydraSlotGameConstants.SYMBOL_STOP_ID_TOP; ++iSymbol)
					{
						if (theSet.GetReel (iCurrentReel).GetReelSymbol (iSymbol).GetIndex () == EpicMonopolyGameIDs.SYMBOL_BONUS_TRIGGER) 
							theSet.GetReel (iCurrentReel).GetReelSymbol (iSymbol).StartAnimation (WinningLineTypes.NORMAL_PAYLINE);
					}
				}
			}

			//------------------------------------------//
			//	POPULATE INFORMATION IN THE FONT AND WAIT
			//------------------------------------------//
			int iRetriggerSpins = GetNumberOfRetriggerSpinsAwarded();

			// In insta-spin mode no text or timer is queued, so the update can move on as soon as
			// the timer reports complete.
			if (!bInstaSpinsEnabled)
			{
				pSprite_FontForRetrigger.SetText(iRetriggerSpins.ToString());
				pSprite_DummyTimer.QueueDummyAction(fTime, 3f * CONST_FLOAT_ONE_SECOND);
			}
		}

		/// <summary>
		/// Each time the timer is complete, this adds the retrigger spins to m_iNumberOfFreeSpins
		/// and then lets CheckPayoutStatus move the bonus on.
		/// </summary>
		protected void UpdateFSRetrigger()
		{
			//	WAIT ON RETRIGGER SUMMARY TO FINISH
			if (pSprite_DummyTimer.ActionsComplete())
			{
				//------------------------------------------//
				//	ADD THE RETRIGGER SPINS ONTO THE FREE SPIN COUNT
				//------------------------------------------//
				m_iNumberOfFreeSpins += GetNumberOfRetriggerSpinsAwarded();

				//	MOVE ON WITH LIFE
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Resets the win offset, computes the free spin count and sets m_bDoingFreeSpins before
		/// any visuals. This means the flag is set even in insta-spin mode, where the animation
		/// block is skipped.
		/// </summary>
		private void InitFreeSpinsIntro()
		{
			//	INIT CONTROL VARIABLES
			float fTime					= PhantomUtil.PhantomGetTimeMS();
			int   iCurrentReel			= 0;

			//------------------------------------------//
			//	RESET THE WIN OFFSET
			//------------------------------------------//
			pSlotCelebrationManager.ResetWinOffset();

			//------------------------------------------//
			//	CALCULATE FREE SPINS
			//------------------------------------------//
			CalibrateFreeSpins ();

			//------------------------------------------//
			//	INITIALIZE BONUS PARAMETERS
			//------------------------------------------//
			m_bDoingFreeSpins = true;

			//------------------------------------------//
			//	LOAD IN THE SPINS: PLAY MUSIC
			//------------------------------------------//
			if (!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.StartFreeSpinMusic();

				pSprite_FreeSpinsIntro.SetCurrentTile(0);
				pSprite_FreeSpinsIntro.QueueStartAnimation(fTime);
				pSprite_FreeSpinsIntro.SetFadeLevel(1.0f);

				//------------------------------------------//
				//	SHOW THE FREE SPINS MESSAGE
				//------------------------------------------//
				pSprite_FakePlate.QueueFade(fTime + 2f * CONST_FLOAT_ONE_SECOND, 1f, 0f, 0f);

				//------------------------------------------//
				//	INIT REEL SETS TO FREE SPIN STATE: ONLY THE FREE SPIN FRAME IS VISIBLE
				//------------------------------------------//
				pSprites_ReelFrame[EpicMonopolyGameIDs.SET_FREESPINS].SetFadeLevel(0f);

				// The loop variable walks reel set indices, not reels, and fades each set's frame.
				for (iCurrentReel = 0; iCurrentReel < EpicMonopolyGameIDs.SET_COUNT; ++iCurrentReel)
				{
					pSprites_ReelFrame[iCurrentReel].ClearActionsQueue();

					if (iCurrentReel == EpicMonopolyGameIDs.SET_FREESPINS)
					{
						// Inside this non-insta block the ternary always yields 0, so each frame
						// snaps to its new level 2.1 seconds in. The free spin frame goes from 0
						// to 1; the others go from their current level to 0.
						pSprites_ReelFrame[iCurrentReel].QueueFade(fTime + 2100f, pSprites_ReelFrame [iCurrentReel].GetFadeLevel (), 1f, (bInstaSpinsEnabled) ? 5f : 0f);
					}
					else
					{
						pSprites_ReelFrame[iCurrentReel].QueueFade(fTime + 2100f, pSprites_ReelFrame [iCurrentReel].GetFadeLevel (), 0f, (bInstaSpinsEnabled) ? 5f : 0f);
					}
				}

				// UpdateFreeSpinsIntro waits on this four-second timer.
				pSprite_DummyTimer.QueueDummyAction(fTime, 4f * CONST_FLOAT_ONE_SECOND);
			}
		}

		private void UpdateFreeSpinsIntro()
		{
			//	INIT CONTROL VARIABLES
			float fTime					= PhantomUtil.PhantomGetTimeMS();

			//	WAIT ON ACTIONS TO COMPLETE
			if (pSprite_DummyTimer.ActionsComplete())
			{
				//	IF WE HAVE FREE SPIN MULTIPLIER MSG, THEN SHOW PLATE
				if (GetMultiplierForFreeSpins() > 1)
				{
					// Shown only when the free-spin multiplier exceeds 1; a multiplier of 3
					// displays as "3x".
					pSprite_FSMultiplierFont.SetText(GetMultiplierForFreeSpins().ToString() + "x");
					pSprite_FSMultiplierFont.QueueFade(fTime, 0f, 1f, 500f);
					pSprite_FSMultiplierText.QueueFade(fTime, 0f, 1f, 500f);
				}

				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Only resets the substate; UpdatePayoutBonus does the work.
		/// </summary>
		private void InitPayoutBonus()
		{
			//	INIT EPIC WHEEL PAYOUT CONTROLS
			iSubstateID = 0;			
		}

		/// <summary>
		/// Three-step tally state machine, gated on the dummy timer. Step 0 shows the wheel chain
		/// total, step 1 brings the base reels back, and step 2 sets winning lines and finishes.
		/// </summary>
		private void UpdatePayoutBonus()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			int iCurrentReel = 0;

			if (pSprite_DummyTimer.ActionsComplete())
			{
				// Step 0 also waits for the loading screen to finish, so the tally is not shown
				// over it.
				if (iSubstateID == 0 && !bRenderLoadingScreen)
				{
					if (!bInstaSpinsEnabled)
					{
						pSlotCelebrationManager.ResetWinOffset();
						pSlotCelebrationManager.ResetWinAmount();
					}

					// The bonus win becomes the total accumulated across the whole wheel chain,
					// not just the last spin.
					m_i64BonusWinAmount = lTotalWinFromWheelChain;

					if (!bInstaSpinsEnabled)
					{
						pSprite_Tally.SetCurrentTile(0);
						pSprite_Tally.QueueStartAnimation(fCurrentTime);
						pSprite_Tally.QueueFade(fCurrentTime, 0f, 1f, 250f);

						// The third argument is true when the bet per line is 100 or more.
						pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64BonusWinAmount, true, m_iBetPerLine >= 100, true, 1));
						pSprite_TallyFont.QueueFade(fCurrentTime, 0f, 1f, 250f);
						assetMap_EpicMonopoly.pSample_WildReelAppear.Play();
						assetMap_EpicMonopoly.pSample_Coinsplosion2.Play();
					}

					iSubstateID = 1;

					if (!bInstaSpinsEnabled)
						pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 3f * CONST_FLOAT_ONE_SECOND);
				}
				else if (iSubstateID == 1)
				{
					FadeInBaseReels (bInstaSpinsEnabled ? 5f : 500f);

					// Reactivates set indices 0 to 4 except index 1, and makes them visible.
					for (iCurrentReel = 0; iCurrentReel < 5; ++iCurrentReel)
					{
						if (iCurrentReel != 1)
						{
							GetReelSet(iCurrentReel).SetIsActive(true);
							GetReelSet(iCurrentReel).SetIsVisible(true);
							GetReelSet(iCurrentReel).SetDoBroadcastLineInfo(true);
						}
					}

					if (!bInstaSpinsEnabled)
					{
						pSprite_Tally.QueueFade(fCurrentTime, 1f, 0f, 500f);
						pSprite_TallyFont.QueueFade(fCurrentTime, 1f, 0f, 500f);

						pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 0.5f * CONST_FLOAT_ONE_SECOND);
					}

					iSubstateID = 2;

				}
				else if (iSubstateID == 2)
				{
					//	HANDLE TALLY DISPLAY
					SetWinningLinesForBonusOnAllSets(m_CurrentBonusStack.First());
					CheckPayoutStatus();
				}
			}
		}

		/// <summary>
		/// Resumes a wheel chain after a handed-off bonus. It keeps the prizes computed earlier and
		/// only resets multiplier state, the wheel model, the voice-over and the visuals.
		/// </summary>
		private void ReInitEpicWheelBonus()
		{
			//	INIT CONTROL VARIABLES
			float fCurrentTime									= PhantomUtil.PhantomGetTimeMS();
			// Starts from the number of spins left minus one, then subtracts one for each
			// multiplier stop still ahead. For example, with 5 spins won, iSpin 1 and one
			// remaining multiplier stop, it is 5-1-1-1 = 2.
			int   iCurrentIdex									= iMacroSpinsWon - iSpin - 1;
			int   iCurrentWheelIndex                            = 0;

			//	CREATE EPIC MODEL
			EpicMonopolyMathModel epicModel						= mathModel as EpicMonopolyMathModel;

			//	SET MULTIPLIERS FOR RETRIGGER
			iWheelMultiplier									= 1;

			epicModel.ResetWheel ();

			for (iCurrentWheelIndex = iSpin; iCurrentWheelIndex < iMacroSpinsWon; ++iCurrentWheelIndex)
			{
				if (iWheelPrizes [iCurrentWheelIndex] == HydraWheelResults.PLATE_WHEELADDX || iWheelPrizes [iCurrentWheelIndex] == HydraWheelResults.PLATE_WHEELMULTX)
					iCurrentIdex -= 1;
			}

			// Only indices 2 and 3 use the numbered voice-over array; any other value plays the
			// generic spin line.
			if (iCurrentIdex > 1 && iCurrentIdex < 4)
				pSprite_SoundTimer.QueuePlaySound (fCurrentTime + 750f, assetMap_EpicMonopoly.pSamples_VOWheelSpins [iCurrentIdex]);
			else 
				pSprite_SoundTimer.QueuePlaySound (fCurrentTime + 750f, assetMap_EpicMonopoly.pSample_en_US_WheelLetsSpin);

			iEpicChanceBonusMultiplier							= 1;

			//	FADE IN THE WHEEL
			FadeInWheel(500f);

			//	FADE OUT OF REEL FRAME
			FadeOutBaseReels(500f, fCurrentTime);

			//	RESET ROTATOR TO BASELINE
			pSprite_WheelRotator.SetRotation(0f);
			// The rotator returns to 0 and the rotation is marked unchosen, so substate 0 waits
			// for a fresh click.
			bChosenRotation = false;

			//	ADD A DELAY BEFORE ALLOWING CLICK
			iSubstateID = 0;
			pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 500f);
		}

		/// <summary>
		/// Starts a new wheel chain. It picks the voice-over from the spin count as first won,
		/// resets the wheel visuals, and, without the cheat flag, draws every stop and scales every
		/// prize up front.
		/// </summary>
		private void InitEpicWheelBonus()
		{
			//	INIT CONTROL VARIABLES
			float fCurrentTime									= PhantomUtil.PhantomGetTimeMS();

			//	CREATE EPIC MODEL
			EpicMonopolyMathModel epicModel						= mathModel as EpicMonopolyMathModel;

			//	RESET WHEEL
			epicModel.ResetWheel();

			iEpicChanceBonusMultiplier							= 1;

			pSprite_SoundTimer.ClearActionsQueue();

			// The voice-over is chosen before the loop below adds spins for multiplier stops, so
			// it reflects the count first won.
			if (iMacroSpinsWon == 1)
				pSprite_SoundTimer.QueuePlaySound (fCurrentTime + 750f, assetMap_EpicMonopoly.pSample_en_US_WheelLetsSpin);
			else 
				pSprite_SoundTimer.QueuePlaySound (fCurrentTime + 750f, assetMap_EpicMonopoly.pSamples_VOWheelSpins [iMacroSpinsWon - 1]);


			//	FADE OUT OF REEL FRAME
			FadeOutBaseReels(bInstaSpinsEnabled ? 5f : 500f, fCurrentTime);

			//	FADE IN THE WHEEL
			FadeInWheel(bInstaSpinsEnabled ? 5f : 500f);

			//	RESET ROTATOR TO BASELINE
			pSprite_WheelRotator.SetRotation(0f);
			bChosenRotation = false;

			//	SET SPIN TO 0
			iSpin = 0;
			iWheelMultiplier									= 1;

			//------------------------------------------//
			//	CHEAT
			//------------------------------------------//
			if (!bCheatEpicWheel)
			{
				//	LOOP THROUGH EACH SPIN AND PULL IT...
				for (int i = 0; i < iMacroSpinsWon; ++i)
				{
					// Each stop comes from the math model, and its prize is looked up from that
					// stop.
					iWheelIndices [i] = epicModel.GetNextWheelStopID ();
					iWheelPrizes [i] = epicModel.GetPrizeForWheelStop (iWheelIndices [i]);

					//	KEEP GOING IF THIS IS A MULTIPLIER...
					if (iWheelPrizes[i] == HydraWheelResults.PLATE_WHEELADDX || iWheelPrizes[i] == HydraWheelResults.PLATE_WHEELMULTX)
					{
						iWheelMultiplier *= 2;
						// A multiplier stop grants one extra spin by raising iMacroSpinsWon, so
						// the loop runs on until the chain ends in non-multiplier stops.
						iMacroSpinsWon++;
					}

					//	ADD MULTIPLIER + BET
					if (iWheelPrizes [i] > HydraSlotGameConstants.EMPTY)
					{
						// A positive prize is rewritten in place as money: prize times the running
						// multiplier times the bet per line. For example, if two multiplier stops
						// (not above EMPTY) come before a prize P, P is stored as
						// P*4*m_iBetPerLine. Later code treats iWheelPrizes as these scaled
						// amounts.
						iWheelPrizes [i] *= iWheelMultiplier * m_iBetPerLine;
						m_i64BonusWinAmount += iWheelPrizes [i];

						//	RESET WHEEL MULTIPLIER AGAIN...
						epicModel.ResetWheel();
						iWheelMultiplier								 = 1;
					}
					else if (iWheelPrizes[i] != HydraWheelResults.PLATE_WHEELADDX && iWheelPrizes[i] != HydraWheelResults.PLATE_WHEELMULTX)
					{
						//	RESET WIN MULTIPLIER IF ANY OTHER PRIZE CAME UP...
						epicModel.ResetWheel();
						iWheelMultiplier = 1;
					}
				}

				// Reset after precomputation; UpdateEpicWheelBonus rebuilds the multiplier as
				// stops are revealed.
				iWheelMultiplier								= 1;
			}

			iSubstateID									= 0;

			//	ADD A DELAY BEFORE ALLOWING CLICK
			if (!bInstaSpinsEnabled)
				pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 500f);
		}

		/// <summary>
		/// Plays the precomputed spins. Substate 0 waits for a click, or proceeds at once in
		/// insta-spin mode. Substate 1 waits for the wheel to reach its target and handles the
		/// prize. Substate 2 closes the wheel. Substate 4 banks the win and hands control to
		/// CheckPayoutStatus.
		/// </summary>
		private void UpdateEpicWheelBonus()
		{
			//	INIT CONTROL VARIABLES
			float fCurrentTime								= PhantomUtil.PhantomGetTimeMS();
			bool bIsExternalBonus                           = false;

			if (pSprite_DummyTimer.ActionsComplete())
			{
				//	WHEEL SPIN CONDITION // 1/2 = INIT A CLICK IF MOUSE IS DOWN...
				if (iSubstateID == 0)
				{
					//	CHECK FOR USER INPUT...
					if (PhantomUtil.IsMouseButtonDown() || bInstaSpinsEnabled)
					{
						//	GET RID OF MAIN GAME AND WIN TALLY SETS
						GetReelSet(EpicMonopolyGameIDs.SET_BASEGAME).SetIsActive(false);
						// The base and small sets are deactivated once the wheel actually spins,
						// not when the bonus starts.
						GetReelSet(EpicMonopolyGameIDs.SET_MULTIPLIER).SetIsActive(false);
						GetReelSet(EpicMonopolyGameIDs.SET_MINIMULTIPLIER).SetIsActive(false);
						GetReelSet(EpicMonopolyGameIDs.SET_MINIPLIER).SetIsActive(false);

						//	INIT SPIN PROCESS
						iSubstateID									= 1;
						// Wrapping the current rotation into one turn keeps the target computed
						// below within a bounded range.
						pSprite_WheelRotator.SetRotation(pSprite_WheelRotator.GetRotation () % 360);
						bChosenRotation								= true;
						fRotationVelocity							= 0f;

						//	CHECK FOR CHEAT
						if (bCheatEpicWheel)
							GenerateEpicWheelResultsBasedOnCheat();

						//	1. GENERATE CHOICE
						int   iEpicChancePlateStop;
						// The stop for this spin was fixed in advance; the spin only animates
						// toward it.
						iEpicChancePlateStop						= iWheelIndices[iSpin];

						//	2. SPIN TO SAID CHOICE!
						if (!bInstaSpinsEnabled)
						{
							//	MOVE EVERYTHING TO THE WHEEL
							fStoredSpinTime								= GetWheelSpinTime();
							// GetRandomRotationToIndex subtracts the start rotation and this line
							// adds it back, so the target is four turns plus an angle inside the
							// chosen segment.
							fFinalRotation								= GetRandomRotationToIndex(pSprite_WheelRotator.GetRotation(), iEpicChancePlateStop) + pSprite_WheelRotator.GetRotation();
							fStoredDistance								= fFinalRotation - pSprite_WheelRotator.GetRotation();

							pSprite_SoundTimer.ClearActionsQueue ();
							pSprite_FakePlate.ClearActionsQueue ();

							assetMap_EpicMonopoly.pSample_WheelMusic2.Stop ();
							assetMap_EpicMonopoly.pSample_WheelMusic1.Stop ();
							assetMap_EpicMonopoly.pSample_WheelSpinMusic.Play ();

							pSprite_WheelBanner.QueueFade(fCurrentTime, 1, 0, 250);
							// Both the rotator and the dummy timer wait the same random 10 to 15
							// seconds.
							pSprite_WheelRotator.QueueDummyAction(fCurrentTime, fStoredSpinTime);
							pSprite_DummyTimer.QueueDummyAction(fCurrentTime, fStoredSpinTime);
						}
					}
				}
				else if (iSubstateID == 1)
				{
					//------------------------------------------//
					//	SPINNING //
					//------------------------------------------//
					if (fFinalRotation <= pSprite_WheelRotator.GetRotation())
					{
						//	OK IF WE WANT TO DO MULTIPLIER, THIS IS THE TIME TO EXECUTE IT...
						if (iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELADDX || iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELMULTX)
						{
							// With the cheat flag set, the multiplier is left as the cheat results
							// set it and is not doubled here.
							if (!bCheatEpicWheel)
								iWheelMultiplier *= 2;
						}

						if (!bInstaSpinsEnabled)
						{
							// The returned time sits after the flasher sequence, so the banner and
							// replacement fades below start once flashing ends.
							fCurrentTime = PlaySoundAndAnimationsForPrize(iWheelPrizes[iSpin], fCurrentTime, iWheelIndices[iSpin]);
							assetMap_EpicMonopoly.pSample_WheelSpinMusic.Stop ();
						}

						//	3. HANDLE PRIZE!
						if (iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELADDX || iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELMULTX)
						{
							// A multiplier stop shows its own replacement sprite and returns to
							// substate 0, so the next precomputed spin needs another click.
							if (!bInstaSpinsEnabled)
							{
								//	SHOW THE APPROPRIATE REPLACEMENT
								pSprite_WheelBanner.QueueFade(fCurrentTime, 0, 1, 250);

								if (iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELADDX)
									pSprite_WheelBotReplacement.QueueFade(fCurrentTime, 0, 1, 250);
								else
									pSprite_WheelTopReplacement.QueueFade(fCurrentTime, 0, 1, 250);

								pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 250f);
							}

							iSpin++;
							iSubstateID									= 0;
						}
						else if (iSpin < (iMacroSpinsWon - 1))
						{
							// For a spin that is not the last one, an external-bonus prize leaves
							// the wheel and queues that bonus.
							bIsExternalBonus = IsExternalBonusPrize(iWheelPrizes[iSpin]);

							if (bIsExternalBonus)
							{
								//	INIT THE WHEEL OUT
								FadeOutWheel (bInstaSpinsEnabled ? PhantomUtil.PhantomGetTimeMS () : fCurrentTime, bInstaSpinsEnabled ? 5f : 500f);

								//	DO THE TRANSITION...
								HandleWheelSpinBonusOut (fCurrentTime);

								// iSpin is advanced only after HandleWheelSpinBonusOut, which must
								// read this spin's prize; return skips the substate reset, since
								// the handler already set substate 4.
								iSpin++;
								return;
							}

							//	DO PRE PAY COUNTUP IF THERE'S PRIZE WON
							if (iWheelPrizes[iSpin] > 0 && !bInstaSpinsEnabled)
								pSlotCelebrationManager.DoPrePayCountup(iWheelPrizes[iSpin], 500f, fCurrentTime);

							// A plain prize on a non-final spin banks its countup, advances the
							// spin, resets the wheel model and, without the cheat flag, the
							// multiplier.
							iSpin++;

							if (!bInstaSpinsEnabled)
							{
								//	AWARD PRIZE FOR THAT PARTICULAR SPIN
								pSprite_WheelBanner.QueueFade(fCurrentTime, 0, 1, 250);
								pSprite_WheelTopReplacement.QueueFadeFromCurrent(fCurrentTime, 0f, 250);
								pSprite_WheelBotReplacement.QueueFadeFromCurrent(fCurrentTime, 0f, 250);
								pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 250f);
							}

							EpicMonopolyMathModel epicModel = mathModel as EpicMonopolyMathModel;
							epicModel.ResetWheel();

							if (!bCheatEpicWheel)
								iWheelMultiplier = 1;

							iSubstateID									= 0;
						}
						else
						{
							//	DO PRE PAY COUNTUP
							if (iWheelPrizes[iSpin] > 0 && !bInstaSpinsEnabled)
								pSlotCelebrationManager.DoPrePayCountup(iWheelPrizes[iSpin], 500f, fCurrentTime);

							//	FINAL SPIN WHEEL IS HANDLED DIFFERENTLY: THERE'S NO BACKING OUT FROM WHAT YOU'VE WON
							if (!bInstaSpinsEnabled)
								pSprite_DummyTimer.QueueDummyAction(fCurrentTime, AwardWheelPrizeForAllSpins());

							// The final spin keeps whatever it won and moves to substate 2 after
							// the award wait.
							iSubstateID									= 2;
						}
					}
				}
				else if (iSubstateID == 2)
				{
					//------------------------------------------//
					//	3/3	WAIT TO FINISH WHEEL BONUS
					//------------------------------------------//
					//	SPIN IS COMPLETED
					bChosenRotation									= false;

					//	HIDE THE WHEEL
					FadeOutWheel (bInstaSpinsEnabled ? PhantomUtil.PhantomGetTimeMS () : fCurrentTime, bInstaSpinsEnabled ? 5f : 500f);

					//	DO THE TRANSITION...
					HandleWheelSpinBonusOut (fCurrentTime);

					// HandleWheelSpinBonusOut already sets substate 4; setting it again here keeps
					// this branch correct regardless.
					iSubstateID									= 4;

					if (!bInstaSpinsEnabled)
						pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 500f);
				}
				else if (iSubstateID == 4)
				{
					//	CHECK OUT THIS PAYOUT STATUS
					lTotalWinFromWheelChain							+= m_i64BonusWinAmount;
					// Adds this bonus's win to the chain total that InitPayoutBonus later
					// displays, then lets CheckPayoutStatus decide what comes next.
					CheckPayoutStatus();
				}
			}
		}

		/// <summary>
		/// Closes the wheel. If spins remain, it queues a wheel re-entry, then queues the bonus
		/// matching the current spin's prize. iSpin must still point at the spin that won.
		/// </summary>
		private void HandleWheelSpinBonusOut(float fTime)
		{
			int iRollCount = 0;

			//	GO TO SPIN END TIMER
			iSubstateID										= 4;

			// Applies to spin index iSpin before the caller increments it, so at least one later
			// spin must remain for the re-entry to be queued.
			if (!bInstaSpinsEnabled)
				pSprite_DummyTimer.QueueDummyAction(fTime, 500f);

			//	IF WE HAVE MORE SPINS, REGROUP AFTER TRANSITION AND PREPARE FOR MORE PUNISHMENT...
			if (iSpin < (iMacroSpinsWon - 1))
				AddReinitWheelBonusToQueue(theSavedQueue);

			//	HANDLE AROUND THE BOARD BONUS
			if (iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEEL10ROLLS ||
				iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEEL5ROLLS ||
				iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEEL2ROLLS)
			{
				//	INIT AROUND THE BOARD BONUS
				AddAroundTheBoardBonus(theSavedQueue);

				//	SET CORRECT NUMBER OF ROLLS PER ID
				iRollCount											= GetNumberOfRollsFromPrizeID(iWheelPrizes[iSpin]);
				// The roll count for the board bonus comes from the prize ID and is sent to the
				// board controller.
				boardController.SendNumSpins(iRollCount);
			}

			//	INIT CHANCE BONUS?
			else if (iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELCHANCE)
			{
				//	IF SO...
				AddEpicChanceBonusToQueue(theSavedQueue);
			}
			else if (iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELFREESPIN10 ||
				iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELFREESPIN25 ||
				iWheelPrizes[iSpin] == HydraWheelResults.PLATE_WHEELFREESPIN5)
			{
				//	IF SO...
				iStoredFreeSpins = (int) UnityEngine.Mathf.Abs(iWheelPrizes[iSpin]);
				// The free spin count is the absolute value of the prize ID.
				AddFreeSpinsBonusToQueue(theSavedQueue);
			}
		}

		/// <summary>
		/// Must list the same prize IDs that HandleWheelSpinBonusOut queues a bonus for; a prize
		/// listed in one but not the other would be handled inconsistently.
		/// </summary>
		private bool IsExternalBonusPrize(long iPrizeID)
		{
			//	AROUND THE BOARD BONUS 
			if (iPrizeID == HydraWheelResults.PLATE_WHEEL10ROLLS ||
				iPrizeID == HydraWheelResults.PLATE_WHEEL5ROLLS ||
				iPrizeID == HydraWheelResults.PLATE_WHEEL2ROLLS)
				return true;

			//	CHANCE BONUS?
			else if (iPrizeID == HydraWheelResults.PLATE_WHEELCHANCE)
				return true;

			//	FREE SPINS
			else if (iPrizeID == HydraWheelResults.PLATE_WHEELFREESPIN10 ||
				iPrizeID == HydraWheelResults.PLATE_WHEELFREESPIN25 ||
				iPrizeID == HydraWheelResults.PLATE_WHEELFREESPIN5)
				return true;

			return false;
		}

		/// <summary>
		/// Swaps asset maps behind a loading screen before the board bonus; insta-spin mode skips
		/// the loading and goes straight to the loaded state.
		/// </summary>
		private void InitAroundTheBoardBonus()
		{
			if (!bInstaSpinsEnabled)
			{
				//------------------------------------------//
				//	RENDER A LOADING SCREEN UNTIL WE GET ALL THE EXTRA ASSETS LOADED...
				//------------------------------------------//
				RenderAndUpdateLoadingScreen();
				assetManagerRemovables.UnloadAssetMaps();
				assetManagerAroundTheBoard.LoadAssetMaps();
				SetLoaderWaitInfo(EpicMonopolyManagerIDs.BOARD_MANAGER);
				bRenderLoadingScreen								= true;
			}
			else
				AllAroundTheBoardLoaded ();
		}

		/// <summary>
		/// Records which manager is loading, sets a minimum wait of 1.5 seconds from now, and
		/// clears the loaded flag so the wait starts over.
		/// </summary>
		private void SetLoaderWaitInfo(int iLoaded)
		{
			iManagerLoading = iLoaded;
			fTimeToEndLoading = PhantomUtil.PhantomGetTimeMS() + 1.5f * CONST_FLOAT_ONE_SECOND;
			bLoadedManager = false;
		}

		private float GetWheelSpinTime()
		{
			//	10-15 SECONDS
			return 10f * CONST_FLOAT_ONE_SECOND + UnityEngine.Random.Range(0f, 5f * CONST_FLOAT_ONE_SECOND);
		}

		/// <summary>
		/// Flashes the segment marker four times. Each flash fades in then out and advances the
		/// time by half a second per step, so the returned time is four seconds later than fTime.
		/// </summary>
		private float PlaySoundAndAnimationsForPrize(long iPrize, float fTime, int iIndex)
		{
			//	INIT CONTROL VARIABLES
			int iNumberOfFlashes				= 4;
			int iCurrentFlash					= 0;
			float fFadeInterval					= 0.5f * CONST_FLOAT_ONE_SECOND;
			float fFlashTime					= CONST_FLOAT_REEL_STOP_DELAY;

			//	SILLY AUDIO!
			assetMap_EpicMonopoly.pSample_SFX_High_x.Play();

			//	DO VO
			pSprite_WheelFlasher.QueuePlaySound(fTime + 2 * CONST_FLOAT_ONE_SECOND, GetVoiceOverForPrize(iPrize));

			//	ROTATE FLASHER TO INDICATE THE POSITION...
			pSprite_WheelFlasher.SetRotation(pSprite_WheelRotator.GetRotation() % 30 - 30);

			//	SET IT TO THE CORRECT OFFSET
			pSprite_WheelFlasher.SetMidPosition(assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(49).Add(pPoint_FlasherOffset[iIndex]));

			//	DO ANIMATIONS...
			for (iCurrentFlash = 0; iCurrentFlash < iNumberOfFlashes; ++iCurrentFlash)
			{
				// Each flash's fade duration is CONST_FLOAT_REEL_STOP_DELAY, while the gap between
				// fade starts is fFadeInterval.
				pSprite_WheelFlasher.QueueFade(fTime, 0, 1, fFlashTime);
				fTime += fFadeInterval;
				pSprite_WheelFlasher.QueueFade(fTime, 1, 0, fFlashTime);
				fTime += fFadeInterval;
			}

			return fTime;
		}

		/// <summary>
		/// Uses the absolute value, so the sign of the ID does not matter; an ID of -105 gives 5.
		/// The int cast truncates any fraction.
		/// </summary>
		private int GetNumberOfRollsFromPrizeID(long iID)
		{
			//	CONVERT: -110 = 10 ROLLS
			return (int) (UnityEngine.Mathf.Abs(iID) - 100f);
		}

		/// <summary>
		/// Awards nothing itself; it returns a fixed two-second wait, which the final spin queues
		/// on the dummy timer.
		/// </summary>
		private float AwardWheelPrizeForAllSpins()
		{
			float fWaitTime										= 2f * CONST_FLOAT_ONE_SECOND;
			return fWaitTime;
		}

		private float GetRandomRotationToIndex(float fStartRotation, int iIndex)
		{
			//	ALGORITH = (360*4) + [[(index+1)*30] - 360 + [5 to 29]]
			float fBaseline = UnityEngine.Mathf.Abs((iIndex + 1) * 30 - 360);
			int iRevolutions = 4 * 360;
			// For index 2 and start rotation 100, the baseline is |90-360| = 270. The result is
			// 1440 plus a random value from 275 to 299, minus 100, for example 1620. The caller
			// adds the start back, giving a target of 1720.
			float fRotation = iRevolutions + UnityEngine.Random.Range(fBaseline + 5f, fBaseline + 29f) - (fStartRotation);
			return fRotation;
		}

		private void FadeOutBaseReels(float fTimeToFade, float fStartTime)
		{
			// Hides the base reels by fading pSprite_FakePlate from its current level up to 1;
			// FadeInBaseReels fades it back toward 0.
			pSprite_FakePlate.QueueFadeFromCurrent(fStartTime, 1f, fTimeToFade);
		}

		private void FadeInBaseReels(float fTimeToFade)
		{
			float fCurrentTime								= PhantomUtil.PhantomGetTimeMS();
			pSprite_FakePlate.QueueFadeFromCurrent(fCurrentTime, 0f, fTimeToFade);
		}

		/// <summary>
		/// Also fades out both replacement sprites, which FadeInWheel does not bring back; they
		/// only appear when a multiplier prize shows them.
		/// </summary>
		private void FadeOutWheel(float fTimeToStartFade, float fTimeToFade)
		{
			pSprite_WheelBanner.QueueFadeFromCurrent(fTimeToStartFade, 0f, fTimeToFade);
			pSprite_WheelBorder.QueueFadeFromCurrent(fTimeToStartFade, 0f, fTimeToFade);
			pSprite_WheelRotator.QueueFadeFromCurrent(fTimeToStartFade, 0f, fTimeToFade);
			pSprite_WheelPointer.QueueFadeFromCurrent(fTimeToStartFade, 0f, fTimeToFade);
			pSprite_WheelTopReplacement.QueueFadeFromCurrent(fTimeToStartFade, 0f, fTimeToFade);
			pSprite_WheelBotReplacement.QueueFadeFromCurrent(fTimeToStartFade, 0f, fTimeToFade);
		}

		/// <summary>
		/// Each wheel sprite fades from 0 regardless of its current level.
		/// </summary>
		private void FadeInWheel(float fTimeToFade)
		{
			float fCurrentTime								= PhantomUtil.PhantomGetTimeMS();
			pSprite_WheelBanner.QueueFade(fCurrentTime, 0f, 1f, fTimeToFade);
			pSprite_WheelBorder.QueueFade(fCurrentTime, 0f, 1f, fTimeToFade);
			pSprite_WheelRotator.QueueFade(fCurrentTime, 0f, 1f, fTimeToFade);
			pSprite_WheelPointer.QueueFade(fCurrentTime, 0f, 1f, fTimeToFade);
		}

		/// <summary>
		/// Returns true when the running multiplier is exactly 2 or when the next spin's prize is a
		/// multiplier stop. It reads iWheelPrizes at iCurSpin+1, so callers must keep that index
		/// within the array.
		/// </summary>
		private bool ThisPrizeIsFirstMultiplier(int iCurSpin)
		{
			if (iWheelMultiplier == 2)
				return true;
			else
			{
				int iNextSpin						= iCurSpin + 1;

				if (iWheelPrizes[iNextSpin] == HydraWheelResults.PLATE_WHEELADDX ||
					iWheelPrizes[iNextSpin] == HydraWheelResults.PLATE_WHEELMULTX)
				{
					return true;
				}
				else
					return false;
			}
		}
	}
}
