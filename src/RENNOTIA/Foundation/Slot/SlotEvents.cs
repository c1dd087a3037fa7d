/*
 * Payload classes that travel through SlotEventDispatcher: each constructor stamps eventType with
 * one SlotEventTypes constant, and listeners registered for that constant cast the SlotEvent back
 * to the class to read its public fields. The fields are plain and writable, so a sender may set
 * one after construction, before Broadcast. Broadcast hands the same instance to every handler in
 * turn, so a handler that changes a field changes it for the handlers after it. Several class
 * names do not match the constant they are sent under, so listeners must register for the constant
 * the constructor sets.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Sent under PAYOUT; SlotCelebrationsManager.HandleSlotEvent casts PAYOUT events to this class
	/// and forwards gameType, creditsPaid, creditsBet, denom and the three flags to
	/// HandleSlotPaidOut.
	/// </summary>
	public class SlotEventPayout : SlotEvent
	{
		public long creditsPaid;
		public long creditsBet;
		/// <summary>
		/// Kept as a plain int; the celebrations cast it to SlotMachineDenominations, and C#
		/// accepts any int in that cast, so nothing checks the value.
		/// </summary>
		public int denom;
		public bool bDreamWorldOdds;
		public bool bDoingFreeSpins;
		public bool bPaidForSpin;
		public int gameType;
		
		
		/// <summary>
		/// Short form: denom is fixed at 500, the odds and free-spin flags are false, bPaidForSpin
		/// is true and gameType is -1.
		/// </summary>
		public SlotEventPayout(long creditsWon, long creditsBet)
		{
			this.eventType = SlotEventTypes.PAYOUT;
			this.creditsPaid = creditsWon;
			this.creditsBet = creditsBet;
			this.denom = 500;
			this.bDreamWorldOdds = false;
			this.bDoingFreeSpins = false;
			this.bPaidForSpin = true;
			this.gameType = -1;
		}
		
		/// <summary>
		/// Sets denomination and flags but still leaves gameType at -1; only the seven-argument
		/// constructor below sets a game type, and SlotEventFinishedPayout always goes through that
		/// one.
		/// </summary>
		public SlotEventPayout(long creditsWon, long creditsBet, int denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			this.eventType = SlotEventTypes.PAYOUT;
			this.creditsPaid = creditsWon;
			this.creditsBet = creditsBet;
			this.denom = denom;
			this.bDreamWorldOdds = bDreamWorld;
			this.bDoingFreeSpins = bDoingFreeSpins;
			this.bPaidForSpin = bPaidForSpin;
			this.gameType = -1;
		}
		
		public SlotEventPayout(int gameType, long creditsWon, long creditsBet, int denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			this.eventType = SlotEventTypes.PAYOUT;
			this.creditsPaid = creditsWon;
			this.creditsBet = creditsBet;
			this.denom = denom;
			this.bDreamWorldOdds = bDreamWorld;
			this.bDoingFreeSpins = bDoingFreeSpins;
			this.bPaidForSpin = bPaidForSpin;
			this.gameType = gameType;
		}

		public override string ToString ()
		{
			return string.Format("[SlotEventPayout]: Credits Paid: {0}, Credits Bet: {1}, Denomination: {2}, Dream World: {3}, Doing Free Spins: {4}, Paid For Spin: {5}, Game Type: {6}", new object[]{creditsPaid.ToString(), creditsBet.ToString(), denom.ToString(), bDreamWorldOdds.ToString(), bDoingFreeSpins.ToString(), bPaidForSpin.ToString(), gameType.ToString()});
		}
	}
	
	/// <summary>
	/// Has SlotEventPayout's payout fields except gameType, but it is a separate class under
	/// START_PAYOUTS, so a listener cannot cast it to SlotEventPayout.
	/// </summary>
	public class SlotEventStartPayouts : SlotEvent
	{
		public long creditsPaid;
		public long creditsBet;
		public int denom;
		public bool bDreamWorldOdds;
		public bool bDoingFreeSpins;
		public bool bPaidForSpin;
		
		public SlotEventStartPayouts(long creditsWon, long creditsBet, int denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			this.eventType = SlotEventTypes.START_PAYOUTS;
			this.creditsPaid = creditsWon;
			this.creditsBet = creditsBet;
			this.denom = denom;
			this.bDreamWorldOdds = bDreamWorld;
			this.bDoingFreeSpins = bDoingFreeSpins;
			this.bPaidForSpin = bPaidForSpin;
		}
	}
	
	/// <summary>
	/// Sent under FREE_SPINS_ENDED; carries a bonusID like SlotEventFreeSpinsStarted does, so a
	/// listener can pair the end with its start.
	/// </summary>
	public class SlotEventFreeSpinsEnded : SlotEvent
	{
		public long creditsPaid;
		public int denom;
		public bool bDreamWorldOdds;
		public int bonusID;
		
		public SlotEventFreeSpinsEnded(long credits, int denom, bool bDreamWorld, int bonusID)
		{
			this.creditsPaid = credits;
			this.denom = denom;
			this.bDreamWorldOdds = bDreamWorld;
			this.bonusID = bonusID;
			this.eventType = SlotEventTypes.FREE_SPINS_ENDED;
		}

		public override string ToString ()
		{
			return string.Format("[SlotEventFreeSpinsEnded]: Credits Paid: {0}, Denomination: {1}, Dream World: {2}, Bonus ID: {3}", new object[]{creditsPaid.ToString(), denom.ToString(), bDreamWorldOdds.ToString(), bonusID.ToString()});
		}
	}
	
	/// <summary>
	/// Bonus counterpart of SlotEventFreeSpinsEnded with bDoingFreeSpins added, sent under
	/// BONUS_ENDED.
	/// </summary>
	public class SlotEventBonusEnded : SlotEvent
	{
		public long creditsPaid;
		public int denom;
		public bool bDreamWorldOdds;
		public bool bDoingFreeSpins;
		public int bonusID;
		
		public SlotEventBonusEnded(long credits, int denom, bool bDreamWorld, bool bDoingFreeSpins, int bonusID)
		{
			this.creditsPaid = credits;
			this.denom = denom;
			this.bDreamWorldOdds = bDreamWorld;
			this.bDoingFreeSpins = bDoingFreeSpins;
			this.bonusID = bonusID;
			this.eventType = SlotEventTypes.BONUS_ENDED;
		}

		public override string ToString ()
		{
			return string.Format("[SlotEventBonusEnded]: Credits Paid: {0}, Denomination: {1}, Dream World: {2}, Doing Free Spins: {3}, Bonus ID: {4}", new object[]{creditsPaid.ToString(), denom.ToString(), bDreamWorldOdds.ToString(), bDoingFreeSpins.ToString(), bonusID.ToString()});
		}
	}
	
	/// <summary>
	/// Paycharts, input, hand pay and loading signals below carry no data; the type constant is the
	/// whole message.
	/// </summary>
	public class SlotEventShowPaycharts : SlotEvent
	{
		public SlotEventShowPaycharts()
		{
			this.eventType = SlotEventTypes.SHOW_PAYCHARTS;
		}
	}
	
	public class SlotEventClosePaycharts : SlotEvent
	{
		public SlotEventClosePaycharts()
		{
			this.eventType = SlotEventTypes.CLOSE_PAYCHARTS;
		}
	}
	
	/// <summary>
	/// Sent under FORCE_PLAYER_HUD_BANKROLL; the bankroll argument is stored as playerRoll, the
	/// name listeners read.
	/// </summary>
	public class SlotEventForcePlayerHUDBankroll : SlotEvent
	{
		public long playerRoll;
		
		public SlotEventForcePlayerHUDBankroll(long bankroll)
		{
			this.eventType = SlotEventTypes.FORCE_PLAYER_HUD_BANKROLL;
			this.playerRoll = bankroll;
		}
	}
	
	/// <summary>
	/// Sent under WARNING_DECISION; betChangeType names which of the four SlotBetChangeTypes the
	/// warning concerned, alongside bChange and newBetValue as given.
	/// </summary>
	public class SlotEventChangeBetWarningDecision : SlotEvent
	{
		public bool bChange;
		public SlotBetChangeTypes betChangeType;
		public long newBetValue;
		
		public SlotEventChangeBetWarningDecision(bool bChange, SlotBetChangeTypes type, long betValue)
		{
			this.eventType = SlotEventTypes.WARNING_DECISION;
			this.bChange = bChange;
			this.betChangeType = type;
			this.newBetValue = betValue;
		}
	}
	
	public class SlotEventEnableInput : SlotEvent
	{
		public SlotEventEnableInput()
		{
			this.eventType = SlotEventTypes.ENABLE_INPUT;
		}
	}
	
	public class SlotEventDisableInput : SlotEvent
	{
		public SlotEventDisableInput()
		{
			this.eventType = SlotEventTypes.DISABLE_INPUT;
		}
	}
	
	public class SlotEventHandPay : SlotEvent
	{
		public SlotEventHandPay()
		{
			this.eventType = SlotEventTypes.HAND_PAY;
		}
	}
	
	/// <summary>
	/// bDoLeaveSlot is not a constructor argument: it starts true from its initializer, so a sender
	/// that wants false must set it after construction and before Broadcast.
	/// </summary>
	public class SlotEventDoCashout : SlotEvent
	{
		public bool bDoLeaveSlot = true;
		public SlotEventDoCashout()
		{
			this.eventType = SlotEventTypes.DO_CASHOUT;
		}

		public override string ToString ()
		{
			return string.Format("[SlotEventDoCashout]: Leave Slot: {0}", this.bDoLeaveSlot.ToString());
		}
	}
	
	public class SlotEventFinishedLoading : SlotEvent
	{
		public SlotEventFinishedLoading()
		{
			this.eventType = SlotEventTypes.FINISHED_LOADING;
		}
	}
	
	/// <summary>
	/// Sent under ADJUST_POWER_MULTIPLIER; amount is stored as given, with no sign or range check.
	/// </summary>
	public class SlotEventAdjustPowerMultiplier : SlotEvent
	{
		public int amount;
		
		public SlotEventAdjustPowerMultiplier(int amount)
		{
			this.eventType = SlotEventTypes.ADJUST_POWER_MULTIPLIER;
			this.amount = amount;
		}
	}
	
	/// <summary>
	/// Sent under HANDLE_POWER_DATA, not a constant named after the class.
	/// </summary>
	public class SlotEventPowerData : SlotEvent
	{
		public bool hyperspinsActive;
		
		public SlotEventPowerData(bool bHyperspins)
		{
			this.eventType = SlotEventTypes.HANDLE_POWER_DATA;
			this.hyperspinsActive = bHyperspins;
		}
	}

	/// <summary>
	/// Both special-data events hold the byte array by reference, not a copy, so a sender that
	/// changes the array before every listener has read it changes what they see.
	/// </summary>
	public class SlotEventSaveSpecialData : SlotEvent
	{
		public byte[] byteArray;

		public SlotEventSaveSpecialData(byte[] byteArray)
		{
			this.eventType = SlotEventTypes.SAVE_SPECIAL_DATA;
			this.byteArray = byteArray;
		}
	}

	public class SlotEventLoadSpecialData : SlotEvent
	{
		public byte[] byteArray;

		public SlotEventLoadSpecialData(byte[] byteArray)
		{
			this.eventType = SlotEventTypes.LOAD_SPECIAL_DATA;
			this.byteArray = byteArray;
		}
	}

	public class SlotEventInsufficientFundsBet : SlotEvent
	{
		public SlotEventInsufficientFundsBet()
		{
			this.eventType = SlotEventTypes.INSUFFICIENT_FUNDS_BET;
		}
	}

	public class SlotEventChangeDenomButtonState : SlotEvent
	{
		public bool visible;
		
		public SlotEventChangeDenomButtonState(bool visible)
		{
			this.eventType = SlotEventTypes.CHANGE_DENOM_BUTTON_STATE;
			this.visible = visible;
		}
	}

	public class SlotEventLevelUp : SlotEvent
	{
		public int newLevel;

		public SlotEventLevelUp(int newLevel)
		{
			this.eventType = SlotEventTypes.LEVEL_UP;
			this.newLevel = newLevel;
		}
	}

	public class SlotEventSetCheatForNextSpin : SlotEvent
	{
		public int[] stops;

		/// <summary>
		/// params lets callers list stops inline: (3, 7, 12) gives a three-entry array and no
		/// arguments gives an empty one; an explicit null array makes stops.Length throw.
		/// </summary>
		public SlotEventSetCheatForNextSpin(params int[] stops)
		{
			this.eventType = SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN;
			// Copied into a new array, so a caller changing its own array afterwards does not
			// change the event; the other array-carrying events here keep the caller's array.
			this.stops = new int[stops.Length];
			for(int i = 0; i < stops.Length; i++)
			{
				this.stops[i] = stops[i];
			}
		}
	}

	public class SlotEventToggleDevelopmentUI : SlotEvent
	{
		public bool bIsVisible;

		public SlotEventToggleDevelopmentUI(bool bShowUI)
		{
			this.eventType = SlotEventTypes.TOGGLE_DEVELOPMENT_UI;
			this.bIsVisible =  bShowUI;
		}
	}

	/// <summary>
	/// Sent under FORCE_REEL_STOPS; reelStops holds one stop list per reel set, and the
	/// constructor's list always becomes entry 0.
	/// </summary>
	public class SlotEventForceReelStops : SlotEvent
	{
		public PhantomArrayList<PhantomArrayList<int>> reelStops = new PhantomArrayList<PhantomArrayList<int>>();
		public SlotEventForceReelStops(PhantomArrayList<int> stops)
		{
			this.eventType = SlotEventTypes.FORCE_REEL_STOPS;
			this.reelStops.Add(stops);
		}
		
		// Handles complex reel stop arrays, since the stop index is not a single int anymore.
		public void SetReelStops(int nReelSets, PhantomArrayList<PhantomArrayList<int>> pList_Stops)
		{
			// Starts at 1 because entry 0 came from the constructor: with nReelSets 3 it appends
			// pList_Stops[0] and [1], three entries in all. nReelSets of 1 or less adds nothing,
			// pList_Stops needs at least nReelSets - 1 entries, and a second call appends again
			// instead of replacing.
			for (int i = 1; i < nReelSets; ++i)
			{
				this.reelStops.Add(pList_Stops[(i - 1)]);
			}
		}
	}
	
	/// <summary>
	/// Sent under REEL_LANDED; reel and row are stored as given, unchecked against any layout.
	/// </summary>
	public class SlotEventReelLanded : SlotEvent
	{
		public int reel;
		public int row;
		
		public SlotEventReelLanded(int reel, int row)
		{
			this.eventType = SlotEventTypes.REEL_LANDED;
			this.reel = reel;
			this.row= row;
		}
	}
	
	/// <summary>
	/// Sent under SHOW_SINGLE_LINE; the list is held by reference, and the index and count are not
	/// checked against its size.
	/// </summary>
	public class SlotEventShowSinglePayline : SlotEvent
	{
		public PhantomArrayList<WinningLineInfo> currentWinningLines;
		public int currentPaylineIndex;
		public int nLinesToShow;
		
		public SlotEventShowSinglePayline(PhantomArrayList<WinningLineInfo> lines, int desiredPaylineToShow, int nLines)
		{
			this.eventType = SlotEventTypes.SHOW_SINGLE_LINE;
			this.currentWinningLines = lines;
			this.currentPaylineIndex = desiredPaylineToShow;
			this.nLinesToShow = nLines;
		}
	}
	
	public class SlotEventShowWinningLine : SlotEvent
	{
		public PhantomArrayList<WinningLineInfo> winningLines;
		public bool bShowAllLines;
		public int currentShowingIndex;
		
		/// <summary>
		/// The argument order differs from the field order: the index comes second and the show-all
		/// flag third.
		/// </summary>
		public SlotEventShowWinningLine(PhantomArrayList<WinningLineInfo> winningLines, int currentShowingLine, bool bShowingAll)
		{
			this.eventType = SlotEventTypes.SHOW_WINNING_LINE;
			this.winningLines = winningLines;
			this.bShowAllLines = bShowingAll;
			this.currentShowingIndex = currentShowingLine;
		}
	}
	
	public class SlotEventClearWinningLines : SlotEvent
	{
		public SlotEventClearWinningLines()
		{
			this.eventType = SlotEventTypes.CLEAR_WINNING_LINES;
		}
	}
	
	/// <summary>
	/// Sent under TOGGLE_SHOW_CASH_CREDITS, yet it carries the wanted state in bShowingCash rather
	/// than asking listeners to flip theirs.
	/// </summary>
	public class SlotEventSetShowCashOrCredits : SlotEvent
	{
		public bool bShowingCash;

		public SlotEventSetShowCashOrCredits(bool bShowCash)
		{
			this.eventType = SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS;
			this.bShowingCash = bShowCash;
		}
	}
	
	public class SlotEventTransitionOutOfFreeSpins : SlotEvent
	{
		public bool bHideHUDItems;
		public float fTransitionTime;
		public int uniqueBonusID;
		public bool bShouldFadeOutFreeSpinsRemainingText;

		/// <summary>
		/// The short form sets bShouldFadeOutFreeSpinsRemainingText to true; pass false through the
		/// four-argument form to turn it off. bonusID is stored as uniqueBonusID.
		/// </summary>
		public SlotEventTransitionOutOfFreeSpins(bool bHideHUDItems, float fOutTime, int bonusID)
		{
			this.eventType = SlotEventTypes.TRANSITION_OUT_OF_FREE_SPINS;
			this.bHideHUDItems = bHideHUDItems;
			this.fTransitionTime = fOutTime;
			this.uniqueBonusID = bonusID;
			this.bShouldFadeOutFreeSpinsRemainingText = true;
		}

		public SlotEventTransitionOutOfFreeSpins(bool bHideHUDItems, float fOutTime, int bonusID, bool shouldFadeFreeSpinsRemainText)
		{
			this.eventType = SlotEventTypes.TRANSITION_OUT_OF_FREE_SPINS;
			this.bHideHUDItems = bHideHUDItems;
			this.fTransitionTime = fOutTime;
			this.uniqueBonusID = bonusID;
			this.bShouldFadeOutFreeSpinsRemainingText = shouldFadeFreeSpinsRemainText;
		}
	}
	
	/// <summary>
	/// Carries all of SlotEventPayout's fields but goes out under FINISHED_PAYOUT, which
	/// SlotCelebrationsManager.HandleSlotEvent routes to StopWinMeterCelebrations, not
	/// HandleSlotPaidOut. A listener testing e is SlotEventPayout matches both classes, so check
	/// eventType instead.
	/// </summary>
	public class SlotEventFinishedPayout : SlotEventPayout
	{
		
		public SlotEventFinishedPayout(int gameType, long credits, long betAmount, int denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin):base(gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin)
		{
			// Runs after the base constructor has set PAYOUT; without it the event would reach
			// PAYOUT listeners and the celebrations would treat it as a payout.
			this.eventType = SlotEventTypes.FINISHED_PAYOUT;
		}
		
	}

	/// <summary>
	/// The ...Internal requests come from the slot's own buttons and the ...External ones below
	/// from outside the slot, each under its matching REQUEST_ constant.
	/// </summary>
	public class SlotEventRequestMaxBetInternal: SlotEvent
	{
		public SlotEventRequestMaxBetInternal()
		{
			this.eventType = SlotEventTypes.REQUEST_MAX_BET_INTERNAL;
		}
	}

	public class SlotEventRequestRepeatBetInternal : SlotEvent
	{
		public SlotEventRequestRepeatBetInternal()
		{
			this.eventType = SlotEventTypes.REQUEST_REPEAT_BET_INTERNAL;
		}
	}

	public class SlotEventRequestLineIncrementInternal : SlotEvent
	{
		public SlotEventRequestLineIncrementInternal()
		{
			this.eventType = SlotEventTypes.REQUEST_LINE_INCREMENT_INTERNAL;
		}
	}

	public class SlotEventRequestBetIncrementInternal : SlotEvent
	{
		public SlotEventRequestBetIncrementInternal()
		{
			this.eventType = SlotEventTypes.REQUEST_BET_INCREMENT_INTERNAL;
		}
	}
	
	public class SlotEventRequestPayglassInternal : SlotEvent
	{
		public SlotEventRequestPayglassInternal()
		{
			this.eventType = SlotEventTypes.REQUEST_PAYGLASS_INTERNAL;
		}
	}

	public class SlotEventRequestMaxBetExternal : SlotEvent
	{
		public SlotEventRequestMaxBetExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_MAX_BET_EXTERNAL;
		}
	}

	public class SlotEventRequestRepeatBetExternal : SlotEvent
	{
		public SlotEventRequestRepeatBetExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL;
		}
	}

	public class SlotEventRequestLineIncrementExternal : SlotEvent
	{
		public SlotEventRequestLineIncrementExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL;
		}
	}

	public class SlotEventRequestLineDecrementExternal : SlotEvent
	{
		public SlotEventRequestLineDecrementExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL;
		}
	}

	public class SlotEventRequestBetIncrementExternal : SlotEvent
	{
		public SlotEventRequestBetIncrementExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL;
		}
	}

	public class SlotEventRequestBetDecrementExternal : SlotEvent
	{
		public SlotEventRequestBetDecrementExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL;
		}
	}
	
	public class SlotEventRequestPayglassExternal : SlotEvent
	{
		public SlotEventRequestPayglassExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL;
		}
	}
	
	/// <summary>
	/// The payglass page classes are declared previous, return, next, but their constants run next
	/// 107, previous 108, return 109; only the constant matters to listeners.
	/// </summary>
	public class SlotEventRequestPayglassPreviousPageExternal : SlotEvent
	{
		public SlotEventRequestPayglassPreviousPageExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL;
		}
	}
	
	public class SlotEventRequestPayglassReturnToGameExternal : SlotEvent
	{
		public SlotEventRequestPayglassReturnToGameExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL;
		}
	}
	
	public class SlotEventRequestPayglassNextPageExternal : SlotEvent
	{
		public SlotEventRequestPayglassNextPageExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL;
		}
	} 
	
	public class SlotEventRequestHotHotExternal : SlotEvent
	{
		public SlotEventRequestHotHotExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_HOTHOT_EXTERNAL;
		}
	}
	
	/// <summary>
	/// Sent under REQUEST_SHOW_INSERT_MONEY_EXTERNAL, a different constant from SHOW_INSERT_MONEY,
	/// which SlotEventShowInsertMoney uses when the slot itself asks for money.
	/// </summary>
	public class SlotEventRequestShowInsertMoneyExternal : SlotEvent
	{
		public SlotEventRequestShowInsertMoneyExternal()
		{
			this.eventType = SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL;
		}
	} 


	/// <summary>
	/// Despite Request in its name, it uses CHANGE_RANK_FOR_THE_PIRATE_CODE, not a REQUEST_
	/// constant.
	/// </summary>
	public class SlotEventRequestChangeRankForThePirateCode : SlotEvent
	{
		public int rank;

		public SlotEventRequestChangeRankForThePirateCode(int rank)
		{
			this.eventType = SlotEventTypes.CHANGE_RANK_FOR_THE_PIRATE_CODE;
			this.rank = rank;
		}
	}

	public class SlotEventToggleCheating : SlotEvent
	{
		public bool bIsCheating;

		public SlotEventToggleCheating(bool bIsCheating)
		{
			this.eventType = SlotEventTypes.TOGGLE_CHEATING;
			this.bIsCheating = bIsCheating;
		}
	}
	
	/// <summary>
	/// Dashboard snapshot under DASH_INFO. SlotBetHelper reads only totalBetAmount: it records the
	/// first value unchecked, and on a later change to a positive amount warns when the bet falls
	/// from at or above a feature's qualifying bet to below it. With a qualifying bet of 100, 150
	/// then 80 warns once; 80 then 60 does not.
	/// </summary>
	public class SlotEventDashInfo : SlotEvent
	{
		public long 	linesSelected;
		public long 	betPerLine;
		public long 	totalBetAmount;
		public long 	creditsInMachine;
		public long 	creditsWon;
		public int 		numberOfFreeSpins;
		public bool 	buttonInputEnabled;
		public bool 	drawingDash;
		public bool 	hothotEnabled;
		public bool 	canSpin;
		public bool 	allowHelpScreen;
		public string 	message;
		public bool 	slotIsSpinning;
		/// <summary>
		/// The thirteen-argument constructor leaves this at 0; only the fourteen-argument one sets
		/// it, so a listener can get 0 here.
		/// </summary>
		public int		numberOfPaylines;
		
		public SlotEventDashInfo(long linesSelected, long betPerLine, long totalBetAmount, long creditsInMachine, long creditsWon, int numberOfFreeSpins, bool buttonInputEnabled, bool drawingDash, bool hothotEnabled, string message, bool canSpin, bool allowHelpScreen, bool slotIsSpinning)
		{
			this.eventType 			= SlotEventTypes.DASH_INFO;
			this.linesSelected 		= linesSelected;
			this.betPerLine 		= betPerLine;
			this.totalBetAmount 	= totalBetAmount;
			this.creditsInMachine 	= creditsInMachine;
			this.creditsWon 		= creditsWon;
			this.numberOfFreeSpins 	= numberOfFreeSpins;
			this.buttonInputEnabled = buttonInputEnabled;
			this.drawingDash 		= drawingDash;
			this.hothotEnabled 		= hothotEnabled;
			this.message 			= message;
			this.canSpin 			= canSpin;
			this.allowHelpScreen	= allowHelpScreen;
			this.slotIsSpinning		= slotIsSpinning;
			this.numberOfPaylines	= 0;
		}

		public SlotEventDashInfo(long linesSelected, long betPerLine, long totalBetAmount, long creditsInMachine, long creditsWon, int numberOfFreeSpins, bool buttonInputEnabled, bool drawingDash, bool hothotEnabled, string message, bool canSpin, bool allowHelpScreen, bool slotIsSpinning, int paylineCount)
		{
			this.eventType 			= SlotEventTypes.DASH_INFO;
			this.linesSelected 		= linesSelected;
			this.betPerLine 		= betPerLine;
			this.totalBetAmount 	= totalBetAmount;
			this.creditsInMachine 	= creditsInMachine;
			this.creditsWon 		= creditsWon;
			this.numberOfFreeSpins 	= numberOfFreeSpins;
			this.buttonInputEnabled = buttonInputEnabled;
			this.drawingDash 		= drawingDash;
			this.hothotEnabled 		= hothotEnabled;
			this.message 			= message;
			this.canSpin 			= canSpin;
			this.allowHelpScreen	= allowHelpScreen;
			this.slotIsSpinning		= slotIsSpinning;
			this.numberOfPaylines	= paylineCount;
		}

		public override string ToString ()
		{
			// Arguments follow the placeholders in order, message being {11}; a null message
			// prints as an empty string instead of throwing.
			return string.Format ("SlotEventDashInfo Lines Selected: {0}, Bet Per Line: {1}, Total Bet Amount: {2}, \nCredits In Machine: {3}, Credits Won: {4}, Number of Free Spins: {5}, Button Input Enabled: {6}, \nDrawing Dash: {7}, HHSR Enabled: {8}, Can Spin: {9}, Allow Help Screen: {10}, Message: {11}, Slot Is Spinning: {12}, \nNumber of Paylines: {13}", linesSelected.ToString (), betPerLine.ToString (), totalBetAmount.ToString (), creditsInMachine.ToString (), creditsWon.ToString (), numberOfFreeSpins.ToString (), buttonInputEnabled.ToString (), drawingDash.ToString (), hothotEnabled.ToString (), canSpin.ToString (), allowHelpScreen.ToString (), (message != null ? message.ToString () : string.Empty), slotIsSpinning.ToString(), numberOfPaylines.ToString());
		}
	}
	
	/// <summary>
	/// Sent under REQUEST_SET_REELS_EXTERNAL; both arrays are kept by reference. slotReels is
	/// jagged, so each reel may have its own length, while symbolPays is rectangular.
	/// </summary>
	public class SlotEventSetReels : SlotEvent
	{
		public int[][]	slotReels;
		public int[,]	symbolPays;
		
		public SlotEventSetReels(int[][] slotReels, int[,] symbolPays)
		{
			this.eventType = SlotEventTypes.REQUEST_SET_REELS_EXTERNAL;
			this.slotReels = slotReels;
			this.symbolPays = symbolPays;
		}
	}
	
	public class SlotEventServerEvent : SlotEvent
	{
		public ServerEventType serverEvent;
		public string error;
		
		/// <summary>
		/// Sets error to string.Empty, so error is null only when a caller passes null to the
		/// two-argument form.
		/// </summary>
		public SlotEventServerEvent(ServerEventType eType)
		{
			this.eventType = SlotEventTypes.SERVER_EVENT;
			this.serverEvent = eType;
			this.error = string.Empty;
		}

		public SlotEventServerEvent(ServerEventType eType, string error)
		{
			this.eventType = SlotEventTypes.SERVER_EVENT;
			this.serverEvent = eType;
			this.error = error;
		}
	}

	public class SlotEventSpecialAward : SlotEvent
	{
		public long awardAmount;
		public SlotEventSpecialAward(long awardAmount)
		{
			this.eventType = SlotEventTypes.SPECIAL_AWARD;
			this.awardAmount = awardAmount;
		}

		public override string ToString ()
		{
			return string.Format ("[SlotEventSpecialAward: " + awardAmount.ToString() + "]");
		}
	}
	
	public class SlotEventSpecialAwardAcknowledged : SlotEvent
	{
		public SlotEventSpecialAwardAcknowledged()
		{
			this.eventType = SlotEventTypes.SPECIAL_AWARD_ACKNOWLEDGED;
		}
	}

	public class SlotEventSetDashText : SlotEvent
	{
		public string str_DashText;
	
		public SlotEventSetDashText(string stringTextInput)
		{
			this.eventType 			= SlotEventTypes.SET_DASH_TEXT;
			this.str_DashText 		= stringTextInput;
		}
	}
	
	/// <summary>
	/// Sent under SET_SUBREGION_RECT; iEventID and fInterp are stored as given, with no range check
	/// on fInterp.
	/// </summary>
	public class SlotEventSetSubRegionRect : SlotEvent
	{
		public int iEventID;
		public float fInterp;
		public SlotEventSetSubRegionRect(int iEventID, float fInterp)
		{
			this.eventType = SlotEventTypes.SET_SUBREGION_RECT;
			this.iEventID = iEventID;
			this.fInterp = fInterp;
		}
	}
}
