/*
 * Runs one frame of the slot game and routes every player request. UpdateGame advances time, then
 * state, then objects, then reports the meters to the host. HandleInput and Draw use the same
 * guard as UpdateGame, so nothing runs until assets are loaded and the math is set. When
 * bShowingPaycharts is set, the paycharts take over input and drawing, and the spin is reported to
 * the host as unavailable. Host events, dashboard buttons and the space key all funnel into
 * FireAction, which turns each action into a spin, a bet change, the paycharts or the end of
 * celebrations.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// The frame (update, input, drawing), the payline display, the paycharts, the slot events and
	/// the player actions.
	/// </summary>
	public partial class HydraReelSlotGame
	{
		#region Frame

		/// <summary>
		/// The base update and HydraTime run on every frame, even before loading finishes, so time
		/// keeps advancing. State is updated before objects so objects see this frame's state, and
		/// dash info goes out last so the host gets this frame's values.
		/// </summary>
		public override void UpdateGame()
		{
			base.UpdateGame();
			HydraTime.Update();
			if (!doneLoadingAssets || bMathIsBlank)
			{
				return;
			}

			UpdateGameState();
			UpdateGameObjects();
			BroadcastDashInfo();
		}

		/// <summary>
		/// Moves every object of the game on one frame.
		/// </summary>
		public virtual void UpdateGameObjects()
		{
			// Reel sets update in list order, so set 0 moves before set 1 within the same frame.
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).Update();
			}
			if (reelsetMoverList != null)
			{
				reelsetMoverList.Update();
			}
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.Update();
			}
			if (pInfotextManager != null)
			{
				pInfotextManager.Update();
			}
			// The meters are written before pDashboard.Update so the dashboard shows this frame's
			// credits, bet and win.
			if (pDashboard != null && CONFIG_UsingInGameDashboard)
			{
				UpdateDashboardMeters();
				pDashboard.Update();
			}
			if (pCheatWindow != null)
			{
				pCheatWindow.Update();
			}
			// The paychart object only advances while it is open, so its animation pauses between
			// openings.
			if (bShowingPaycharts && m_pPaychartObject != null)
			{
				m_pPaychartObject.Update();
			}
			// Layers update after the objects, so layer sprites follow any changes made by the
			// reel sets and managers this frame.
			UpdateGameLayers();
		}

		/// <summary>
		/// The per-frame updates of the drawing layers, in drawing order.
		/// </summary>
		public virtual void UpdateGameLayers()
		{
			UpdateReelPlateLayer();
			UpdateSymbolOverlayLayer();
			UpdateGameOverlayLayer();
		}

		public virtual void UpdateReelPlateLayer()
		{
			// Each sprite is optional. A null sprite is skipped, so a game without a free spin
			// plate, bonus timer or sound sprite needs nothing extra.
			if (spriteReelPlate != null)
			{
				spriteReelPlate.Update();
			}
			if (spriteFreeSpinReelPlate != null)
			{
				spriteFreeSpinReelPlate.Update();
			}
			if (pSprite_BonusTimer != null)
			{
				pSprite_BonusTimer.Update();
			}
			if (pSprite_Sounds != null)
			{
				pSprite_Sounds.Update();
			}
		}

		/// <summary>
		/// These are empty hooks that subclasses override to animate their own layers.
		/// </summary>
		public virtual void UpdateSymbolOverlayLayer()
		{
		}

		public virtual void UpdateGameOverlayLayer()
		{
		}

		/// <summary>
		/// Input of the frame: the paycharts while open, else the spin key (space) and mouse clicks
		/// on the game.
		/// </summary>
		public override void HandleInput()
		{
			base.HandleInput();
			// This is the same guard as UpdateGame, so no key press can fire an action before the
			// game can process it.
			if (!doneLoadingAssets || bMathIsBlank)
			{
				return;
			}
			// While the paycharts are open they get all the input, and the return keeps the space
			// key from spinning the reels behind them.
			if (bShowingPaycharts)
			{
				if (m_pPaychartObject != null)
				{
					m_pPaychartObject.HandleInput();
				}
				return;
			}
			if (Input.GetKeyDown(KeyCode.Space))
			{
				// Space goes through FireAction, the same path as the dashboard spin button and
				// the host's repeat bet requests.
				FireAction(SlotActions.PLAY_REPEAT_BET);
			}
		}

		/// <summary>
		/// Draws the game: the paycharts over (or instead of) it while open, the bonus round while
		/// one runs, else the layers.
		/// </summary>
		public override void Draw()
		{
			base.Draw();
			if (!doneLoadingAssets || bMathIsBlank)
			{
				return;
			}

			if (bShowingPaycharts)
			{
				// The game is drawn first so the paycharts appear on top of it. The return also
				// skips the cheat window while the charts are open.
				if (CONFIG_ShouldRenderGameBehindPaycharts)
				{
					RenderGameLayers();
				}
				RenderPaycharts();
				return;
			}

			// While a bonus round runs, it replaces the base layers entirely. The cheat window is
			// still drawn on top in both cases.
			if (m_eBonusPhase == BONUS_PHASE_RUNNING)
			{
				RenderBonusRound();
			}
			else
			{
				RenderGameLayers();
			}
			if (pCheatWindow != null)
			{
				pCheatWindow.Draw();
			}
		}

		#endregion

		#region Render layers

		/// <summary>
		/// The layers from the back: reel plate, dashboard, logo and banners, under the symbols,
		/// symbols, over the symbols, paylines, over the paylines, meters, dashboard text, skittles,
		/// game overlay, celebrations, the change bet warning.
		/// </summary>
		protected virtual void RenderGameLayers()
		{
			RenderReelPlateLayer();
			RenderDashboard();
			RenderGameLogoAndInfoBanners();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
			RenderCelebrations();
			RenderChangeBetWarningInterface();
			RenderBorderLayer();
		}

		public virtual void RenderReelPlateLayer()
		{
			if (spriteReelPlate != null && reelPlateDrawable != null)
			{
				spriteReelPlate.Draw();
			}
			// The free spin plate is drawn over the base plate only while its fade level is above
			// zero, so a fully faded plate draws nothing.
			if (spriteFreeSpinReelPlate != null && freeSpinReelPlateDrawable != null && spriteFreeSpinReelPlate.GetFadeLevel() > 0.0f)
			{
				spriteFreeSpinReelPlate.Draw();
			}
		}

		public void RenderDashboard()
		{
			if (pDashboard != null && CONFIG_UsingInGameDashboard)
			{
				pDashboard.Draw();
			}
		}

		public virtual void RenderGameLogoAndInfoBanners()
		{
		}

		public virtual void RenderPreSymbolLayer()
		{
		}

		public virtual void RenderSymbolsLayer()
		{
			// Every reel set's symbols are drawn before any payline, so one set's symbols can't
			// cover another set's lines.
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).Render();
			}
		}

		public virtual void RenderSymbolOverlayLayer()
		{
		}

		public void RenderPaylineLayer()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).RenderPaylines();
			}
		}

		public void RenderPaylineOverlayLayer()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).RenderMessage();
			}
		}

		public void RenderCreditAndBetInformation()
		{
			// The win meter celebrations sit above the paylines but under the info text and the
			// main area celebrations.
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.DrawWinMeterCelebrations();
			}
		}

		public virtual void RenderDashboardInformationText()
		{
			if (pInfotextManager != null)
			{
				pInfotextManager.Draw();
			}
		}

		public void RenderSkittles()
		{
		}

		public virtual void RenderGameOverlay()
		{
		}

		public void RenderCelebrations()
		{
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.DrawMainAreaCelebrations();
			}
		}

		public void RenderChangeBetWarningInterface()
		{
		}

		/// <summary>
		/// A frame drawn over everything (titles with a border).
		/// </summary>
		public virtual void RenderBorderLayer()
		{
		}

		/// <summary>
		/// The paycharts (in the help screen region when the host gives one), with the dashboard
		/// when it drives them.
		/// </summary>
		public virtual void RenderPaycharts()
		{
			if (m_pPaychartObject == null)
			{
				return;
			}
			// The current draw region is saved so it can be put back after the paycharts are
			// drawn. If a host region was set, it is restored; if none was set, the region is
			// unset, and the 0,0,1,1 placeholder is never applied.
			bool bRegion = CONFIG_UseHelpScreenSubregion;
			bool bHadRegion = DrawUtils.IsDrawRegionSet();
			PhantomRect pSavedRegion = bHadRegion ? DrawUtils.GetDrawRegionRect() : new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			if (bRegion)
			{
				DrawUtils.SetDrawRegion(CONFIG_HelpScreenSubregion);
			}
			m_pPaychartObject.Draw();
			if (bRegion)
			{
				if (bHadRegion)
				{
					DrawUtils.SetDrawRegion(pSavedRegion);
				}
				else
				{
					DrawUtils.UnSetDrawRegion();
				}
			}
			// The dashboard is drawn after the paycharts so its buttons stay on top and can still
			// be used to move through the charts.
			if (CONFIG_DashboardControlsPaycharts)
			{
				RenderDashboard();
			}
		}

		#endregion

		#region Paylines

		/// <summary>
		/// Time each winning line is shown, in ms.
		/// </summary>
		public virtual float GetPaylineCycleInterval()
		{
			// Subclasses can override this to show lines faster or slower, for example during free
			// spins. The base returns the value stored by SetBasePaylineCycleRate.
			return fBasePaylineCycleRate;
		}

		public void SetBasePaylineCycleRate(float fRate)
		{
			fBasePaylineCycleRate = fRate;
		}

		protected virtual void StartPaylineCycling(int iSetID)
		{
			// An unknown set ID returns null, and then nothing starts.
			HydraReelSet pSet = GetReelSet(iSetID);
			if (pSet != null)
			{
				pSet.SetPaylinesToCycle(GetPaylineCycleInterval());
			}
		}

		/// <summary>
		/// Stops showing the winning lines (they stay recorded until cleared).
		/// </summary>
		protected virtual void EndPaylineCycling()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				// Passing false only stops the cycle. ClearWinningLines passes true to also drop
				// the recorded lines.
				pListReelSets.At(i).EndPaylineCycle(false);
			}
		}

		/// <summary>
		/// Forgets the winning lines of every reel set.
		/// </summary>
		public void ClearWinningLines()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).EndPaylineCycle(true);
			}
			// Only the full clear tells listeners. ClearWinningLinesOnActiveSets sends no event
			// and leaves inactive sets untouched.
			SlotEventDispatcher.Broadcast(new SlotEventClearWinningLines());
		}

		public void ClearWinningLinesOnActiveSets()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive())
				{
					pListReelSets.At(i).EndPaylineCycle(true);
				}
			}
		}

		/// <summary>
		/// A reel set shows a winning line (SHOW_WINNING_LINE): once the last one of the cycle has
		/// shown, every line has been seen.
		/// </summary>
		protected virtual void HandleShowWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine pLine = e as SlotEventShowWinningLine;
			if (pLine == null || pLine.winningLines == null)
			{
				return;
			}
			// With three winning lines, indices run 0 to 2, so index 2 meets 2 >= 3-1 and sets the
			// flag. With an empty list, 0 >= -1 also holds and the flag is set at once. This
			// handler only ever sets the flag to true.
			if (pLine.bShowAllLines || pLine.currentShowingIndex >= pLine.winningLines.Size() - 1)
			{
				m_bShownAllWinningPaylines = true;
			}
		}

		#endregion

		#region Paycharts

		/// <summary>
		/// The paycharts open over the game (asked for by the host or the dashboard).
		/// </summary>
		public virtual void HandleOpenPaycharts()
		{
			// The line cycle is stopped so it doesn't keep running under the open charts.
			// Subclasses that override this should keep that call.
			EndPaylineCycling();
		}

		protected void OpenPaycharts()
		{
			// Repeated requests while the charts are open are ignored, as are requests made before
			// loading finishes or with no chart object.
			if (bShowingPaycharts || m_pPaychartObject == null || !doneLoadingAssets || bMathIsBlank)
			{
				return;
			}
			// The charts open only between spins, while bets are being placed and no bonus is
			// pending.
			if (m_eGameState != GameStates.PLACING_BETS || (m_CurrentBonusStack.Size() > 0))
			{
				return;
			}
			// The flag is set before the hook and the broadcast, so anything reacting to
			// SHOW_PAYCHARTS already sees the charts as open.
			bShowingPaycharts = true;
			HandleOpenPaycharts();
			SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
		}

		protected void HandleRequestPaycharts(SlotEvent e)
		{
			OpenPaycharts();
		}

		protected void HandlePaychartsClosed(SlotEvent e)
		{
			// Closing only clears the flag. Payline cycling is not restarted here.
			bShowingPaycharts = false;
		}

		public virtual void HandleNextPaychart(SlotEvent e)
		{
		}

		public virtual void HandlePreviousPaychart(SlotEvent e)
		{
		}

		public virtual void HandleReturnToGamePaychart(SlotEvent e)
		{
		}

		#endregion

		#region Slot events

		/// <summary>
		/// Follows what the host and the slot bar send: money, cash-out, spins, bets, paycharts, cheats.
		/// </summary>
		public virtual void AddSlotEventListeners()
		{
			if (pSlotCelebrationManager != null)
			{
				// The celebration manager registers its own listeners before the game's listeners.
				pSlotCelebrationManager.AddSlotEventListeners();
			}
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSERT_MONEY, HandleInsertMoney);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DO_CASHOUT, HandleDoCashout);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
			// The external and internal variants of each request map to the same handler, so host
			// and game requests behave the same way.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, HandleRequestRepeatBet);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_INTERNAL, HandleRequestRepeatBet);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_MAX_BET_EXTERNAL, HandleRequestMaxBet);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_MAX_BET_INTERNAL, HandleRequestMaxBet);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL, HandleRequestBetIncrement);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_INTERNAL, HandleRequestBetIncrement);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL, HandleRequestBetDecrement);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL, HandleRequestLineIncrement);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_LINE_INCREMENT_INTERNAL, HandleRequestLineIncrement);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL, HandleRequestLineDecrement);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleRequestPaycharts);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_INTERNAL, HandleRequestPaycharts);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandlePaychartsClosed);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleNextPaychart);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandlePreviousPaychart);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleReturnToGamePaychart);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN, HandleSetCheatForNextSpin);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FORCE_REEL_STOPS, HandleForceReelStops);
		}

		public virtual void RemoveSlotEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.INSERT_MONEY, HandleInsertMoney);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DO_CASHOUT, HandleDoCashout);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, HandleRequestRepeatBet);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_INTERNAL, HandleRequestRepeatBet);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_MAX_BET_EXTERNAL, HandleRequestMaxBet);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_MAX_BET_INTERNAL, HandleRequestMaxBet);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL, HandleRequestBetIncrement);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_INTERNAL, HandleRequestBetIncrement);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL, HandleRequestBetDecrement);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL, HandleRequestLineIncrement);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_LINE_INCREMENT_INTERNAL, HandleRequestLineIncrement);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL, HandleRequestLineDecrement);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleRequestPaycharts);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_INTERNAL, HandleRequestPaycharts);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandlePaychartsClosed);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleNextPaychart);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandlePreviousPaychart);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleReturnToGamePaychart);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN, HandleSetCheatForNextSpin);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FORCE_REEL_STOPS, HandleForceReelStops);
		}

		/// <summary>
		/// The host has put the player's bankroll in the machine.
		/// </summary>
		protected void HandleInsertMoney(SlotEvent e)
		{
			// An event of another type is ignored. The credit count is replaced, not added to.
			SlotEventInsertMoney pMoney = e as SlotEventInsertMoney;
			if (pMoney == null)
			{
				return;
			}
			m_iCredits = pMoney.credits;
			m_eCurrentDenomination = pMoney.denom;
			bDreamWorld = pMoney.bDreamWorldOdds;
			m_bShowAsCash = pMoney.bShowAsCash;
			// The dash info goes out immediately, so the slot bar shows the new bankroll without
			// waiting for the next frame.
			BroadcastDashInfo();
		}

		/// <summary>
		/// The slot bar or a QA step cashes out: CASH_OUT tells the host how many credits leave the
		/// machine and whether the player leaves the slot.
		/// </summary>
		protected void HandleDoCashout(SlotEvent e)
		{
			// This is a direct cast, unlike the other handlers, so it expects a
			// SlotEventDoCashout. The credits sent are the current m_iCredits; this handler does
			// not change them.
			SlotEventDoCashout pCashout = (SlotEventDoCashout)e;
			SlotEventDispatcher.Broadcast(new SlotEventCashOut(m_iCredits, pCashout.bDoLeaveSlot));
		}

		/// <summary>
		/// A spin has started (SPIN_STARTED).
		/// </summary>
		public virtual void HandleSpinStarted(SlotEvent e)
		{
		}

		protected void HandleRequestRepeatBet(SlotEvent e)
		{
			FireAction(SlotActions.PLAY_REPEAT_BET);
		}

		protected void HandleRequestMaxBet(SlotEvent e)
		{
			FireAction(SlotActions.MAX_BET);
		}

		protected void HandleRequestBetIncrement(SlotEvent e)
		{
			FireAction(SlotActions.BET_ONE_CREDIT);
		}

		protected void HandleRequestBetDecrement(SlotEvent e)
		{
			FireAction(SlotActions.BET_ONE_LESS_CREDIT);
		}

		protected void HandleRequestLineIncrement(SlotEvent e)
		{
			FireAction(SlotActions.BET_ONE_PAYLINE);
		}

		protected void HandleRequestLineDecrement(SlotEvent e)
		{
			FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
		}

		/// <summary>
		/// Cheat: the next spin of the first reel set lands on these stops (cheating builds only).
		/// </summary>
		protected void HandleSetCheatForNextSpin(SlotEvent e)
		{
			SlotEventSetCheatForNextSpin pCheat = e as SlotEventSetCheatForNextSpin;
			// The cheat needs at least one reel set, because only set 0 receives the stops.
			if (pCheat == null || !PhantomGame.CONFIG_IsCheatingEnabled || pListReelSets.Size() == 0)
			{
				return;
			}
			pListReelSets.At(0).CheatAllReels(pCheat.stops);
		}

		/// <summary>
		/// Cheat: stops for the next spin of each reel set (cheating builds only).
		/// </summary>
		protected void HandleForceReelStops(SlotEvent e)
		{
			SlotEventForceReelStops pForce = e as SlotEventForceReelStops;
			if (pForce == null || !PhantomGame.CONFIG_IsCheatingEnabled)
			{
				return;
			}
			// The loop stops at the shorter of the two lists. With three stop arrays and two reel
			// sets, only the first two arrays are applied.
			for (int i = 0; i < pForce.reelStops.Size() && i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).CheatAllReels(pForce.reelStops.At(i).ToArray());
			}
		}

		/// <summary>
		/// A player action (from the dashboard, the slot bar or the game itself).
		/// </summary>
		public virtual void FireAction(SlotActions action)
		{
			// Any action not listed here does nothing.
			switch (action)
			{
				case SlotActions.PLAY_REPEAT_BET:
					RequestSpin();
					break;
				case SlotActions.MAX_BET:
					DoMaxBet();
					break;
				case SlotActions.BET_ONE_CREDIT:
					ChangeBetPerLine(true, true);
					break;
				case SlotActions.BET_ONE_LESS_CREDIT:
					ChangeBetPerLine(false, false);
					break;
				case SlotActions.BET_ONE_PAYLINE:
					ChangeLinesBet(true);
					break;
				case SlotActions.BET_ONE_LESS_PAYLINE:
					ChangeLinesBet(false);
					break;
				case SlotActions.SHOW_PAYCHART:
					OpenPaycharts();
					break;
				case SlotActions.FINISH_PAYOUTS:
					// FINISH_PAYOUTS ends the running celebrations, which cuts short the win
					// display.
					if (pSlotCelebrationManager != null)
					{
						pSlotCelebrationManager.StopCelebrations();
					}
					break;
			}
		}

		/// <summary>
		/// The in-game dashboard's buttons.
		/// </summary>
		protected void HandleDashboardButtonEvent(ButtonEvent e)
		{
			// Unlisted button IDs are ignored. The menu button goes through SHOW_PAYCHART, so it
			// is subject to every OpenPaycharts guard.
			switch (e.eventID)
			{
				case HydraDashboard.BUTTON_SPIN:
					FireAction(SlotActions.PLAY_REPEAT_BET);
					break;
				case HydraDashboard.BUTTON_MAX_BET:
					FireAction(SlotActions.MAX_BET);
					break;
				case HydraDashboard.BUTTON_MENU:
					FireAction(SlotActions.SHOW_PAYCHART);
					break;
				case HydraDashboard.BUTTON_LINES_UP:
					FireAction(SlotActions.BET_ONE_PAYLINE);
					break;
				case HydraDashboard.BUTTON_LINES_DOWN:
					FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
					break;
				case HydraDashboard.BUTTON_BET_UP:
					FireAction(SlotActions.BET_ONE_CREDIT);
					break;
				case HydraDashboard.BUTTON_BET_DOWN:
					FireAction(SlotActions.BET_ONE_LESS_CREDIT);
					break;
			}
		}

		#endregion

		#region Dashboard information

		protected string GetCreditsText(long lCredits)
		{
			// The second-to-last argument is true while the bet per line is below 100. For
			// example, a bet of 50 gives true and a bet of 100 gives false.
			return PhantomSlotUtil.GetCreditsString(lCredits, (SlotMachineDenominations)m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine);
		}

		/// <summary>
		/// The meters of the in-game dashboard.
		/// </summary>
		protected void UpdateDashboardMeters()
		{
			// The layout is chosen on every frame from the free spin flag, and all meters below
			// are written to that layout.
			int iLayout = m_bDoingFreeSpins ? HydraDashboard.DASHBOARD_FREE_SPINS : HydraDashboard.DASHBOARD_BASE;
			pDashboard.SetActiveDashboard(iLayout);
			long lWin = (pSlotCelebrationManager != null) ? pSlotCelebrationManager.GetCurrentValue() : 0;
			pDashboard.SetMeterText(iLayout, HydraDashboard.METER_CREDITS, GetCreditsText(m_iCredits));
			pDashboard.SetMeterText(iLayout, HydraDashboard.METER_BET_PER_LINE, GetCreditsText(m_iBetPerLine));
			pDashboard.SetMeterText(iLayout, HydraDashboard.METER_TOTAL_BET, GetCreditsText(GetTotalBetAmount(true)));
			// The win meter is left blank while the celebration value is zero, so no stale win
			// shows between spins.
			pDashboard.SetMeterText(iLayout, HydraDashboard.METER_WIN, (lWin > 0) ? GetCreditsText(lWin) : string.Empty);
			pDashboard.SetMeterText(iLayout, HydraDashboard.METER_FREE_SPINS_REMAINING, m_iNumberOfFreeSpins.ToString());
		}

		/// <summary>
		/// Tells the host's slot bar the meters and whether the game takes a spin (DASH_INFO): every
		/// frame, and at once when the game changes them.
		/// </summary>
		protected void BroadcastDashInfo()
		{
			// This checks loading only, not bMathIsBlank. With blank math it still broadcasts,
			// with bCanSpin false.
			if (!doneLoadingAssets)
			{
				return;
			}
			long lWon = (pSlotCelebrationManager != null) ? pSlotCelebrationManager.GetCurrentValue() : 0;
			// Every condition must hold. For example, placing bets with the paycharts open gives
			// false, so the host's spin control is disabled.
			bool bCanSpin = !bMathIsBlank && m_eGameState == GameStates.PLACING_BETS && !m_bDoingFreeSpins && m_CurrentBonusStack.Size() == 0 && !bShowingPaycharts;
			bool bSpinning = m_eGameState == GameStates.SPINNING_REELS;

			// The availability argument is bCanSpin || bSpinning, so it stays true during a spin.
			// The last argument reports the spin itself.
			SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, m_iBetPerLine, GetTotalBetAmount(true), m_iCredits, lWon, m_iNumberOfFreeSpins, bCanSpin || bSpinning, CONFIG_UsingInGameDashboard, false, string.Empty, bCanSpin, bCanSpin, bSpinning));
		}

		#endregion

		#region Music

		/// <summary>
		/// The base game music, faded in as play starts.
		/// </summary>
		public virtual void StartStoryboardMusic(float fFadeInTime)
		{
			// Storyboard music stays off during free spins.
			if (m_bDoingFreeSpins || m_pSampleStoryBoardMusic == null)
			{
				return;
			}
			// If the music is not playing, it fades in to 100. If it is playing below 100, it
			// fades up from its current level, for example from 40 to 100. At 100 it is left
			// alone.
			if (!m_pSampleStoryBoardMusic.IsPlaying())
			{
				m_pSampleStoryBoardMusic.FadeIn(fFadeInTime, true, 100.0f);
			}
			else if (m_pSampleStoryBoardMusic.GetVolume() < 100.0f)
			{
				m_pSampleStoryBoardMusic.SetFade(fFadeInTime, m_pSampleStoryBoardMusic.GetVolume(), 100.0f);
			}
			// The intro is faded out over the same time the storyboard music fades in.
			FadeOutIntro(fFadeInTime);
		}

		public virtual void StopStoryboardMusic(float fFadeOutTime)
		{
			// Only music that is playing is faded out.
			if (m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying())
			{
				m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime);
			}
		}

		/// <summary>
		/// The music played as the game opens.
		/// </summary>
		public virtual PhantomSample GetIntroMusic()
		{
			return m_pSampleIntro;
		}

		protected virtual void FadeOutIntro(float fFadeTime)
		{
			// The intro is fetched through GetIntroMusic, so a subclass that overrides the intro
			// gets its own sample faded out.
			PhantomSample pIntro = GetIntroMusic();
			if (pIntro != null && pIntro.IsPlaying())
			{
				pIntro.SetFadeOut(fFadeTime);
			}
		}

		protected virtual void StopAllAmbientSounds()
		{
			// Both samples stop immediately with no fade, unlike the fade out in
			// StopStoryboardMusic.
			if (m_pSampleStoryBoardMusic != null)
			{
				m_pSampleStoryBoardMusic.Stop();
			}
			if (m_pSampleIntro != null)
			{
				m_pSampleIntro.Stop();
			}
		}

		#endregion
	}
}
