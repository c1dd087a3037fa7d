/*
 * Builds and queues the bonus steps that a spin of this slot game triggers, and starts each step
 * when it becomes the current bonus. Each queue builder fills a BonusInformation with display
 * flags, timing and a numeric id. Many also mark the triggering symbols on a winning line of a
 * reel set, then hand the result to AddBonusToQueue; some nest child steps in the new bonus's own
 * m_TaskQueue. After payout, AddPostPayBonusRoundsToQueue uses the current bonus id and reel-set
 * state to choose which transition steps follow. InitBonusTriggered and InitBonus then dispatch on
 * GetCurrentBonusID to the matching start routine and pass unmatched ids to the base class, with
 * shared fields such as nCurrentReelSet, bInstaSpinsEnabled and m_bDoingFreeSpins steering both
 * halves.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
public partial class Clue2SlotGame : HydraReelSlotGame
{
    #region SingleSpin BeginPayout
    /// <summary>
    /// Queues a step with id 101, which InitBonus routes to InitIndividualReelsetTransInBonus; the
    /// caller passes a parent bonus's m_TaskQueue, so this step is nested inside that parent rather
    /// than queued at top level.
    /// </summary>
    private void AddIndividualTransInBonusForSingleSpins(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation pNewBonusInformation;

        pNewBonusInformation = new BonusInformation();
        pNewBonusInformation.bHideHUDItems = false;
        pNewBonusInformation.bNeedsToShowPaylineInfo = true;
        pNewBonusInformation.bNeedToShowTriggeredText = true;
        pNewBonusInformation.eTaskType = BonusRoundTasks.BONUS;
        pNewBonusInformation.fTimeToShowTriggered = 0.0f;
        pNewBonusInformation.fTimeToTransitionOutOf = 0.0f;
        pNewBonusInformation.iUniqueID = 101;

        AddBonusToQueue(pNewBonusInformation, theQueue);
    }

    /// <summary>
    /// Queues a one-spin free-spins bonus for the room chosen by nBonusId, highlights the symbol
    /// that triggered it on pSet, and adds a second line showing the trigger pay. Example: nBonusId
    /// 103 maps to reel 1 and symbol 13, so the rows of reel 1 are scanned for symbol 13.
    /// </summary>
    private void AddRoomSingleSpinBonusToQueue(HydraReelSet pSet, PhantomArrayList<BonusInformation> theQueue, int nBonusId)
    {
        int nRow;
        HydraSymbol pSymbol = null;
        BonusInformation  pNewBonusInformation;
        int nReelToSearchForSymbol;
        int nSymbolIdToSearchFor;
        PhantomArrayList<HydraSymbol> pSingleSymbolList;
        long i64TriggerPay;
        string sTriggerPayText;
        WinningLineInfo triggerPayLine;

        pNewBonusInformation = new BonusInformation();
        pNewBonusInformation.bHideHUDItems = false;
        pNewBonusInformation.bNeedsToShowPaylineInfo = true;
        pNewBonusInformation.bNeedToShowTriggeredText = true;
        pNewBonusInformation.eTaskType = BonusRoundTasks.FREE_SPINS;
        pNewBonusInformation.fTimeToShowTriggered = 0.0f;
        pNewBonusInformation.fTimeToTransitionOutOf = 0.0f;
        // Each room bonus grants exactly one free spin.
        pNewBonusInformation.iFreeSpinCount = 1;
        pNewBonusInformation.iUniqueID = nBonusId;
        // Turns on this bonus's own task queue, which the next call fills with the id 101 trans-in
        // step.
        pNewBonusInformation.m_bUsePayoutTaskQueue = true;

        AddIndividualTransInBonusForSingleSpins(pNewBonusInformation.m_TaskQueue);

        nReelToSearchForSymbol = GetReelToSearchForSymbolFromBonusId(nBonusId);
        nSymbolIdToSearchFor = GetSymbolIdToSearchForFromBonusId(nBonusId);

        pSingleSymbolList = new PhantomArrayList<HydraSymbol>();
        // Rows are 1-based, running from 1 up to and including the visible row count of the reel.
        // The break stops at the first match, so at most one symbol is collected and nRow keeps
        // the matching row for the symbol of interest below.
        for(nRow = 1; nRow <= pSet.GetNumberOfVisibleRowsForReel(nReelToSearchForSymbol); nRow++)
        {
            
            pSymbol = pSet.GetHydraSymbolImage(nReelToSearchForSymbol, nRow);
            if(pSymbol.GetIndex() == nSymbolIdToSearchFor)
            {
                pSingleSymbolList.Add(pSymbol);
                break;
            }
        }

        pNewBonusInformation.line.AddSymbolOfInterest(nReelToSearchForSymbol, nRow);
        pNewBonusInformation.line.SetWinningHydraSymbol(pSymbol);
        // The count is the list size, so 1 when the symbol was found.
        pNewBonusInformation.line.winningSymbolCount = pSingleSymbolList.Size();
        pNewBonusInformation.line.SetSymbolsInPayline(pSingleSymbolList);
        // The flag is set to true above, so in this method the line is always added to pSet.
        if(pNewBonusInformation.bNeedsToShowPaylineInfo)
        {
            pSet.AddWinningLine(pNewBonusInformation.line);
        }        

        AddBonusToQueue(pNewBonusInformation, theQueue);

        //add a line showing our trigger payout
        i64TriggerPay = GetTriggerPayForSingleRoomSpin();
        // Converts the trigger pay from pennies into display text; the third argument depends on
        // whether m_iBetPerLine is at least 100.
        sTriggerPayText = HydraUtil.GetMoneyStringFromPennies(i64TriggerPay, true, m_iBetPerLine >= 100, false, 1);
        // The trigger pay appears as a separate winning line built from the room line, carrying
        // its own credit amount and label.
        triggerPayLine = pNewBonusInformation.line.Clone();
        triggerPayLine.creditsWon = i64TriggerPay;
        triggerPayLine.text = sTriggerPaysText + sTriggerPayText;
        pSet.AddWinningLine(triggerPayLine);

        // Running total over every room single spin queued this way; this method only adds to it.
        i64TotalSingleSpinTriggerPays += i64TriggerPay;

    }

    /// <summary>
    /// Runs the base post-pay steps first, then appends this game's transitions. After a room
    /// single spin, the reelset trans-out (110) is always added, and the room trans-out (109)
    /// follows only once no triggered room spins remain. During the actual free spins (bonus 108),
    /// either a reel shift or the tally and trans-out step is added.
    /// </summary>
    protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        base.AddPostPayBonusRoundsToQueue(theQueue);

        if (IsCurrentBonusASingleRoomSpin())
        {
            AddIndividualReelsetTransOutBonusToQueue(theQueue);

            // An empty triggered list means the room spin that just paid was the last one.
            if (!DoAnyOtherSingleRoomSpinsRemain())
            {
                AddRoomSingleSpinTransOutBonusToQueue(theQueue);
            }
        }

		if (DoingTheActualFreeSpins())
		{
			// DidTransitionToNewFreeSpinsReelset and AreFreeSpinsOver cannot both be true, because
			// AreFreeSpinsOver requires no transition, so at most one of these two steps is added
			// per spin.
			if (DidTransitionToNewFreeSpinsReelset())
			{
                AddFreeSpinsTransitionToNewReelsetBonusToQueue(theQueue);
			}
			if (AreFreeSpinsOver())
			{
				AddFreeSpinsTransOutBonusToQueue(theQueue);
			}
		}
    }

    /// <summary>
    /// True only when the free-spin count has reached 0 and this spin showed no transition.
    /// Example: a transition on a spin that leaves the count at 0 makes this false, so the caller
    /// queues the reel shift instead of the tally.
    /// </summary>
    private bool AreFreeSpinsOver()
    {
        return !DidTransitionToNewFreeSpinsReelset() && m_iNumberOfFreeSpins == 0;
    }

    /// <summary>
    /// Queues id 133, which InitBonus routes to InitFreeSpinsTallyAndTransOutBonus; it shows
    /// neither payline info nor triggered text.
    /// </summary>
    private void AddFreeSpinsTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation pNewBonusInformation;

        pNewBonusInformation = new BonusInformation();
        pNewBonusInformation.bHideHUDItems = false;
        pNewBonusInformation.bNeedsToShowPaylineInfo = false;
        pNewBonusInformation.bNeedToShowTriggeredText = false;
        pNewBonusInformation.eTaskType = BonusRoundTasks.BONUS;
        pNewBonusInformation.fTimeToShowTriggered = 0.0f;
        pNewBonusInformation.fTimeToTransitionOutOf = 0.0f;
        pNewBonusInformation.iUniqueID = 133;

        AddBonusToQueue(pNewBonusInformation, theQueue);
    }

    /// <summary>
    /// Queues id 109, routed to InitSingleSpinTransOutBonus; the caller adds it only after the last
    /// room single spin.
    /// </summary>
    private void AddRoomSingleSpinTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation pNewBonusInformation;

        pNewBonusInformation = new BonusInformation();
        pNewBonusInformation.bHideHUDItems = false;
        pNewBonusInformation.bNeedsToShowPaylineInfo = true;
        pNewBonusInformation.bNeedToShowTriggeredText = true;
        pNewBonusInformation.eTaskType = BonusRoundTasks.BONUS; 
        pNewBonusInformation.fTimeToShowTriggered = 0.0f;
        pNewBonusInformation.fTimeToTransitionOutOf = 0.0f;
        pNewBonusInformation.iUniqueID = 109;

        AddBonusToQueue(pNewBonusInformation, theQueue);
    }

    /// <summary>
    /// Queues id 110, routed to InitIndividualReelsetTransOutBonus; the caller adds it after every
    /// room single spin.
    /// </summary>
    private void AddIndividualReelsetTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation pNewBonusInformation;

        pNewBonusInformation = new BonusInformation();
        pNewBonusInformation.bHideHUDItems = false;
        pNewBonusInformation.bNeedsToShowPaylineInfo = true;
        pNewBonusInformation.bNeedToShowTriggeredText = true;
        pNewBonusInformation.eTaskType = BonusRoundTasks.BONUS;
        pNewBonusInformation.fTimeToShowTriggered = 0.0f;
        pNewBonusInformation.fTimeToTransitionOutOf = 0.0f;
        pNewBonusInformation.iUniqueID = 110;

        AddBonusToQueue(pNewBonusInformation, theQueue);
    }

    /// <summary>
    /// Checks the current bonus id against the list of every room single-spin bonus id, not just
    /// those triggered this round.
    /// </summary>
    private bool IsCurrentBonusASingleRoomSpin()
    {
        return pList_AllSingleSpinBonusIds.Contains(GetCurrentBonusID());
    }

    /// <summary>
    /// Reads the triggered list, so a room spin counts as remaining only while its id is still in
    /// pList_TriggeredSingleSpinBonusIds.
    /// </summary>
    private bool DoAnyOtherSingleRoomSpinsRemain()
    {
        return pList_TriggeredSingleSpinBonusIds.Size() != 0;
    }
    #endregion SingleSpin BeginPayout

    #region Detective Trigger
    /// <summary>
    /// Maps room bonus ids 102 to 105 onto reels 0 to 3, and any other id onto reel 4.
    /// </summary>
    private int GetReelToSearchForSymbolFromBonusId(int nBonusId)
    {
        switch(nBonusId)
        {
            case 102:
                return 0;
            case 103:
                return 1;
            case 104:
                return 2;
            case 105:
                return 3;
            default:
                return 4;
        }
    }

    /// <summary>
    /// Parallel to the reel mapping above: ids 102 to 105 give symbols 12 to 15, and any other id
    /// gives 16, so each room pairs reel n with symbol 12 + n. The two switches have to be kept in
    /// step.
    /// </summary>
    private int GetSymbolIdToSearchForFromBonusId(int nBonusId)
    {
        switch(nBonusId)
        {
            case 102:
                return 12;
            case 103:
                return 13;
            case 104:
                return 14;
            case 105:
                return 15;
            default:
                return 16;
        }
    }

    /// <summary>
    /// Triggers on exactly three detective symbols; two or four do not trigger here.
    /// </summary>
    private bool DidTriggerDetectiveBonus()
    {
        return iDetectiveSymbolsLanded == 3;
    }

    /// <summary>
    /// Queues the detective bonus (107). It scans a fixed grid of 5 reels by rows 1 to 4 on the
    /// first reel set for symbol 17, marks each hit as a symbol of interest, and adds the line to
    /// that reel set with a blue paybox.
    /// </summary>
    private void AddDetectiveBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        int nReel, nRow;
        PhantomArrayList<HydraSymbol> pDetectiveSymbols = new PhantomArrayList<HydraSymbol>();
        HydraSymbol pSymbol;

        BonusInformation pBonus = new BonusInformation();
        pBonus.eTaskType = BonusRoundTasks.BONUS;
        pBonus.iUniqueID = 107;
        pBonus.bHideHUDItems = false;
        pBonus.bNeedsToShowPaylineInfo = true;
        pBonus.fTimeToShowTriggered = 0.0f;
        pBonus.fTimeToTransitionOutOf = 0.0f;
        // No nested task queue is used, unlike the room and free-spins bonuses.
        pBonus.m_bUsePayoutTaskQueue = false;
        pBonus.bNeedToShowTriggeredText = false;

        for(nReel = 0; nReel < 5; nReel++)
        {
            for(nRow = 1; nRow <= 4; nRow++)
            {
                pSymbol = pListReelSets.At(0).GetHydraSymbolImage(nReel, nRow);
                if(pSymbol.GetIndex() == 17)
                {
                    pDetectiveSymbols.Add(pSymbol);
                    pBonus.line.AddSymbolOfInterest(nReel, nRow);
                    // Runs on every match, so the winning symbol ends up being the last symbol 17
                    // found in reel-then-row order.
                    pBonus.line.SetWinningHydraSymbol(pSymbol);
                }
            }
        }

        pBonus.line.winningSymbolCount = pDetectiveSymbols.Size();
        pBonus.line.SetSymbolsInPayline(pDetectiveSymbols);
        // Opaque pure blue, given in RGBA from 0 to 1.
        pBonus.line.payboxColor = new PhantomColor(0.0f, 0.0f, 1.0f, 1.0f);

        pListReelSets.At(0).AddWinningLine(pBonus.line);

        AddBonusToQueue(pBonus, theQueue);
    }

    #endregion

    #region Free Spins Trigger - Base Game, and transition to other reelsets between shifts

    private bool DidTriggerFreeSpins()
    {
        // Needs more than two, so at least three consecutive free-spins symbols on the base reel
        // set; the second argument is passed as false.
        return GetConsecutiveFreeSpinsSymbolsLandedOnReelset(pReelset_Base, false) > 2;
    }

	/// <summary>
	/// Queues two top-level steps, the trigger flash (130) and then the free spins bonus (108) with
	/// 7 spins. A reel shift (131) is nested inside the free spins bonus. With insta spins enabled,
	/// every trigger and transition time drops from 1000 to 5.
	/// </summary>
	private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation pFlashBonus = new BonusInformation();
        pFlashBonus.bHideHUDItems = false;
        pFlashBonus.bNeedsToShowPaylineInfo = false;
        pFlashBonus.bNeedToShowTriggeredText = false;
        pFlashBonus.eTaskType = BonusRoundTasks.BONUS;
        pFlashBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 1000.0f;
        pFlashBonus.fTimeToTransitionOutOf = 0.0f;
        pFlashBonus.iUniqueID = 130;

        AddBonusToQueue(pFlashBonus, theQueue);

        BonusInformation pBonusInformation = new BonusInformation();
		pBonusInformation.bHideHUDItems = false;
		pBonusInformation.bNeedsToShowPaylineInfo = true;
		pBonusInformation.bNeedToShowTriggeredText = true;
        pBonusInformation.m_bUsePayoutTaskQueue = true;   
		pBonusInformation.eTaskType = BonusRoundTasks.FREE_SPINS;
		pBonusInformation.iFreeSpinCount = 7; 
		pBonusInformation.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 1000.0f; 
        pBonusInformation.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5.0f : 1000.0f;
		pBonusInformation.iUniqueID = 108; 

        //Search through our symbols to find out where base game FS symbols are, and construct our bonus object
        int nReel;
        // Symbol 18 marks a base-game free-spins symbol; every position holding it across all base
        // reels and visible rows becomes a symbol of interest.
        int nSymbolIdToCheckFor = 18;

        int nRow;
        HydraSymbol pSymbol = null;
        PhantomArrayList<HydraSymbol> pFreeSpinSymbols = new PhantomArrayList<HydraSymbol>();
        for(nReel = 0; nReel < pReelset_Base.GetNumberOfReels(); nReel++)
        {
            for (nRow = 1; nRow <= pReelset_Base.GetNumberOfVisibleRowsForReel(nReel); nRow++)
            {
                pSymbol = pReelset_Base.GetHydraSymbolImage(nReel, nRow);
                if (pSymbol.GetIndex() == nSymbolIdToCheckFor)
                {
                    pBonusInformation.line.AddSymbolOfInterest(nReel, nRow);
                    pFreeSpinSymbols.Add(pSymbol);
                }
            }
        }

		pBonusInformation.line.SetWinningHydraSymbol(pSymbol);
		pBonusInformation.line.winningSymbolCount = pFreeSpinSymbols.Size();
		pBonusInformation.line.SetSymbolsInPayline(pFreeSpinSymbols);

        // The flag is set to true above, so the line is always added to the base reel set.
        if (pBonusInformation.bNeedsToShowPaylineInfo)
        {
            pReelset_Base.AddWinningLine(pBonusInformation.line);
        }

        AddBonusToQueue(pBonusInformation, theQueue);
        // The shift goes into the free spins bonus's own task queue, not into theQueue, so it
        // belongs to bonus 108.
        AddFreeSpinsReelShiftBonusToQueue(pBonusInformation.m_TaskQueue);
        
    }

    /// <summary>
    /// Queues id 131, routed to InitFreeSpinsReelSetShiftBonus; it is used both at the start of
    /// free spins and for each mid-round transition.
    /// </summary>
    private void AddFreeSpinsReelShiftBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation pShiftScreenBonusInformation = new BonusInformation();
        pShiftScreenBonusInformation.bHideHUDItems = false;
        pShiftScreenBonusInformation.bNeedsToShowPaylineInfo = false;
        pShiftScreenBonusInformation.bNeedToShowTriggeredText = false;
        pShiftScreenBonusInformation.eTaskType = BonusRoundTasks.BONUS;
        pShiftScreenBonusInformation.fTimeToShowTriggered = 0f;
        pShiftScreenBonusInformation.fTimeToTransitionOutOf = 0f;
        pShiftScreenBonusInformation.iUniqueID = 131;

        AddBonusToQueue(pShiftScreenBonusInformation, theQueue);
    }

    private bool DoingTheActualFreeSpins()
    {
        // Both conditions are needed: the free-spins flag must be set and the current bonus must
        // be 108, the id given to the bonus queued by AddFreeSpinsBonusToQueue.
        return m_bDoingFreeSpins && GetCurrentBonusID() == 108;
    }

    private bool DidTransitionToNewFreeSpinsReelset()
    {
        // Asks the current single-spin set for its count with arguments 4 and 19; any nonzero
        // count counts as a transition this spin.
        return pSet_CurrentSingleSpin.GetNumberOfSymbolsOnReel(4, 19) > 0;
    }
    #endregion

    #region Progressive Payout
    /// <summary>
    /// Queues the progressive payout (115). It highlights every position on pSet whose symbol is a
    /// progressive and credits the line with the award for the current room.
    /// </summary>
    private void AddProgressivePayoutBonusToQueue(HydraReelSet pSet, PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation pNewBonusInformation;

        pNewBonusInformation = new BonusInformation();
        pNewBonusInformation.bHideHUDItems = false;
        pNewBonusInformation.bNeedsToShowPaylineInfo = true;
        pNewBonusInformation.bNeedToShowTriggeredText = true;
        pNewBonusInformation.eTaskType = BonusRoundTasks.BONUS;
        pNewBonusInformation.fTimeToShowTriggered = 0.0f;
        pNewBonusInformation.fTimeToTransitionOutOf = 0.0f;
        pNewBonusInformation.iUniqueID = 115;

        PhantomArrayList<HydraSymbol> pListOfProgressiveSymbols = GetProgressiveSymbols(pSet);

        //Construct a set of highlights to place on the set.
        int nReel;
        int nRow;
        HydraSymbol pSymbol;
        for(nReel = 0; nReel < pSet.GetNumberOfReels(); nReel++)
        {
            for(nRow = 1; nRow <= pSet.GetNumberOfVisibleRowsForReel(nReel); nRow++)
            {
                pSymbol = pSet.GetHydraSymbolImage(nReel, nRow);
                if(IsSymbolAProgressive(pSymbol.GetIndex()))
                {
                    pNewBonusInformation.line.AddSymbolOfInterest(nReel, nRow);
                }
            }
        }

        // Reads the first entry, so pSet must hold at least one progressive symbol when this is
        // called.
        pNewBonusInformation.line.SetWinningHydraSymbol(pListOfProgressiveSymbols.At(0));
        pNewBonusInformation.line.winningSymbolCount = pListOfProgressiveSymbols.Size();
        pNewBonusInformation.line.SetSymbolsInPayline(pListOfProgressiveSymbols);

        // The award is looked up by nCurrentReelSet, not derived from pSet.
        pNewBonusInformation.line.creditsWon = GetProgressiveAwardForRoom(nCurrentReelSet);  

        pSet.AddWinningLine(pNewBonusInformation.line);

        AddBonusToQueue(pNewBonusInformation, theQueue);
    }

    #endregion

    #region FS Reelset advancement pickem
    /// <summary>
    /// Queues the pickem prompt (132); InitBonusTriggered plays its sparkle sound, and its show
    /// time is 2000, or 5 with insta spins.
    /// </summary>
    private void AddFreeSpinsReelsetProgressionPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation pPickemPromptBonus = new BonusInformation();
        pPickemPromptBonus.bHideHUDItems = false;
        pPickemPromptBonus.bHideHUDItems = false;
        pPickemPromptBonus.bNeedsToShowPaylineInfo = false;
        pPickemPromptBonus.bNeedToShowTriggeredText = true;
        pPickemPromptBonus.eTaskType = BonusRoundTasks.BONUS;
        pPickemPromptBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 2000.0f;
        pPickemPromptBonus.fTimeToTransitionOutOf = 0.0f;
        pPickemPromptBonus.iUniqueID = 132;

        AddBonusToQueue(pPickemPromptBonus, theQueue);
    }
    #endregion

    #region Cheat Room
    private bool DoesCheatExistForRoom(int iRoom)
    {
        // Only rooms 2 to 5 have a cheat; room 0 and any other number return false.
        return iRoom == 2 || iRoom == 3 || iRoom == 4 || iRoom == 5;
    }
    private bool IsCheatingRoomCheats()
    {
	    // Reports m_bPauseBetweenFreeSpins as the room-cheat flag.
	    return m_bPauseBetweenFreeSpins;
    }
    #endregion

    #region FSTransitions To New Reelsets
    private void AddFreeSpinsTransitionToNewReelsetBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        // Set before queuing the shift, so the shift step started by this path advances by one
        // reel set.
        nReelsetsToAdvance = 1;
        AddFreeSpinsReelShiftBonusToQueue(theQueue);
    }

    private bool IsCurrentReelsetBase()
    {
        // Reel set 0 is the base game; the tally trans-out also skips movers for set 0.
        return nCurrentReelSet == 0;
    }
    #endregion

    #region Room-Specific Transitions And Prizes
    /// <summary>
    /// Queues an optional cheat display (134) first, only when the current room has a cheat and
    /// bIsCheatingEffect is set. It then always queues the room's own bonus, whose id is looked up
    /// from the current reel set.
    /// </summary>
    private void AddRoomSpecificBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
	    if(DoesCheatExistForRoom(nCurrentReelSet) && bIsCheatingEffect)
	    {
		    BonusInformation pFalseCheatDisplay = new BonusInformation();
		    pFalseCheatDisplay.bHideHUDItems = false;
		    pFalseCheatDisplay.bNeedsToShowPaylineInfo = false;
		    pFalseCheatDisplay.bNeedToShowTriggeredText = false;
		    pFalseCheatDisplay.eTaskType = BonusRoundTasks.BONUS;
		    pFalseCheatDisplay.fTimeToShowTriggered = 0.0f;
		    pFalseCheatDisplay.fTimeToTransitionOutOf = 0.0f;
		    pFalseCheatDisplay.iUniqueID = 134;

		    AddBonusToQueue(pFalseCheatDisplay, theQueue);
	    }

	    BonusInformation pBonusInformation = new BonusInformation();
        pBonusInformation.bHideHUDItems = false;
        pBonusInformation.bNeedsToShowPaylineInfo = false;
        pBonusInformation.bNeedToShowTriggeredText = true;
        pBonusInformation.eTaskType = BonusRoundTasks.BONUS;
        pBonusInformation.fTimeToShowTriggered = 0.0f;
        pBonusInformation.fTimeToTransitionOutOf = 0.0f;
        pBonusInformation.iUniqueID = GetRoomBonusIdFromCurrentReelSetId();

        AddBonusToQueue(pBonusInformation, theQueue);
    }


    private int GetRoomBonusIdFromCurrentReelSetId()
    {
        // Needs an entry for nCurrentReelSet in pDict_ReelSetIdsToRoomBonuses.
        return pDict_ReelSetIdsToRoomBonuses[nCurrentReelSet];
    }
    #endregion

    /// <summary>
    /// During free spins, clears the stored animation lists of the progressive symbols on the
    /// current set before the base payout starts.
    /// </summary>
    public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
    {
        if (m_bDoingFreeSpins)
        {
            //clear out our list of symbol animations - these are used when progressive meter animates through once
            PhantomArrayList<HydraSymbol> lSymbols = GetProgressiveSymbols(pSet_CurrentSingleSpin);
            foreach(HydraSymbol pSymbol in lSymbols)
            {
                pSymbol.ClearListOfAECompsAsSymbolsAnimations();
            }
        }

        base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
    }

   /// <summary>
   /// Bonus 130 fades the ambience over 2000 and queues the free-spins trigger sound, and 132
   /// queues a sparkle sound. Neither calls the base version; every other id goes to the base.
   /// </summary>
   public override void InitBonusTriggered()
   {
        float fTime = PhantomUtil.PhantomGetTimeMS();
        switch(GetCurrentBonusID())
        {
        case 130:
            FadeOutAmbience(2000f);
            pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pSample_FREESPINS_TRIGGERED);
            break;
        case 132:
            pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pSample_FS_wild_folder_hit_extrasparkle);
            break;
        default:
            base.InitBonusTriggered();
            break;
        }
   }

    /// <summary>
    /// Routes each known bonus id to its start routine. Ids 111 to 114 share InitRoomEffectBonus,
    /// and any unlisted id, including the room bonus ids, falls back to the base.
    /// </summary>
    public override void InitBonus()
    {
        switch (GetCurrentBonusID())
        {
        case 136:
            InitShowJackpotBannerBonus();
            break;
        case 134:
            InitCheatRoomBonus();
            break;
        case 100:
            InitSingleSpinTransInBonus();
            break;
        case 109:
            InitSingleSpinTransOutBonus();
            break;
        case 101:
            InitIndividualReelsetTransInBonus();
            break;
        case 110:
            InitIndividualReelsetTransOutBonus();
            break;
        case 111:
        case 112:
        case 113:
        case 114:
            InitRoomEffectBonus();
            break;
        case 115:
            InitProgressivePayoutBonus();
            break;
        case 130:
            InitFreeSpinsTransInBonus();
            break;
        case 131:
            InitFreeSpinsReelSetShiftBonus();
            break;
        case 133:
            InitFreeSpinsTallyAndTransOutBonus();
            break;
        case 132:
            InitFreeSpinsPickemBonus();
            break;
        case 107:
            InitDetectivePickemBonus();
            break;
        default:
            base.InitBonus();
            break;
        }
    }

    /// <summary>
    /// Always sets the jackpot text; the banner animation runs only without insta spins. The banner
    /// plays once, then after its duration plus fTimeToShowBanner its playback direction is flipped
    /// and it plays again.
    /// </summary>
    void InitShowJackpotBannerBonus()
    {
        float fStartTime = PhantomUtil.PhantomGetTimeMS();
        string sProgressiveText = HydraUtil.GetMoneyStringFromPennies(i64JackpotValue, true, m_iBetPerLine >= 100, false, 1);

        pSprite_JackpotText.SetText(sProgressiveText);

        if (!bInstaSpinsEnabled)
        {
            // Resets the banner to unflipped first, so the first play always starts in the same
            // direction whatever state the previous run left.
            if (pSprite_JackpotBanner.GetAnimatingTileMap().IsFlippedPlayback())
            {
                pSprite_JackpotBanner.FlipAnimationPlayback();
            }

            pSprite_JackpotBanner.ClearActionsQueue();
            pSprite_JackpotBanner.QueueStartAnimation(fStartTime);

            // Example: a 1000 animation with fTimeToShowBanner of 500 queues the flipped replay
            // 1500 after the start.
            fStartTime += pSprite_JackpotBanner.GetAnimatingTileMap().GetAnimationDuration() + fTimeToShowBanner;
            pSprite_JackpotBanner.QueueFlipAnimationPlayback(fStartTime);
            pSprite_JackpotBanner.QueueStartAnimation(fStartTime);
        }
    }

    void InitCheatRoomBonus()
    {
	    // Rooms 3 and 5 dim the per-reel cheat sprites, and every other room dims the per-symbol
	    // grid. In both cases the sprites become white at half fade, and the go-cheat sprite
	    // becomes red at half fade.
	    if (nCurrentReelSet == 3 || nCurrentReelSet == 5)
	    {
		    for (int i = 0; i < pSprites_ReelCheats.Length; i++)
		    {
			    pSprites_ReelCheats[i].SetColor(new PhantomColor(1f, 1f, 1f, 1f));
			    pSprites_ReelCheats[i].SetFadeLevel(0.5f);
		    }
	    }
		else
	    {
		    foreach (PhantomSprite[] pSpriteCheat in pSprites_SymbolCheats)
		    {
			    foreach (PhantomSprite pCheat in pSpriteCheat)
			    {
				    pCheat.SetColor(new PhantomColor(1f, 1f, 1f, 1f));
				    pCheat.SetFadeLevel(0.5f);
			    }
		    }
	    }
	    pSprite_GoCheat.SetColor(new PhantomColor(1, 0, 0, 1));
	    pSprite_GoCheat.SetFadeLevel(0.5f);
    }

    void InitFreeSpinsPickemBonus()
    {
        // -1 stands for no previous substate, so the first switch runs the exit handler stored
        // under -1 before entering substate 0.
        nFSPickemSubstate = -1;
        SwitchToFreeSpinsPickemSubstate(0);
    }

    void SwitchToFreeSpinsPickemSubstate(int nStateToBecome)
    {
        // Exit runs before enter, and the field is updated last, so both handlers see the old
        // substate.
        ExitCurrentFreeSpinsPickemSubstate(nFSPickemSubstate, nStateToBecome);
        EnterNewFreeSpinsPickemSubstate(nFSPickemSubstate, nStateToBecome);

        nFSPickemSubstate = nStateToBecome;
    }

    void ExitCurrentFreeSpinsPickemSubstate(int nStateToExit, int nStateToBecome)
    {
        float fTimeMS = PhantomUtil.PhantomGetTimeMS();
        // Unlike entry, this lookup has no key check, so pDict_ExitFuncs needs an entry for every
        // substate that can be exited, including -1.
        pDict_ExitFuncs[nStateToExit](fTimeMS, nStateToBecome);
    }

    void EnterNewFreeSpinsPickemSubstate(int nStateToExit, int nStateToBecome)
    {
        float fTimeMS = PhantomUtil.PhantomGetTimeMS();
        if(pDict_EnterFuncs.ContainsKey(nStateToBecome))
            pDict_EnterFuncs[nStateToBecome](fTimeMS, nStateToExit);
    }

    /// <summary>
    /// Ends free spins: records 133 as the ending type, shows the tally text and magnifying-glass
    /// animation, then slides the current room off to the right. It brings in the following room,
    /// moves the previous room off screen, resets the room effect and restores the GUI. With insta
    /// spins enabled, the animation, sounds and mover starts are skipped, but the movers are still
    /// registered and the sprite moves still run.
    /// </summary>
    void InitFreeSpinsTallyAndTransOutBonus()
	{
		nFreeSpinsTypeEnding = 133;
		float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

		if (!bInstaSpinsEnabled)
		{
			//Set our mess winning
			string msg = HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount, true, m_iBetPerLine >= 100, false, 1);
			pSprite_TallyText.SetText(msg);
			//Show the game giving you those pennies
			if (pSprite_TallyMagGlass.GetAnimatingTileMap().IsFlippedPlayback())
			{
				pSprite_TallyMagGlass.GetAnimatingTileMap().FlipPlayback();
			}
			pSprite_TallyMagGlass.QueueStartAnimation(fCurrentTime);
		}

		//Tell our reelset transitions lists where they are in relation to one another
		PhantomPoint pMiddleRightOffscreenPoint = pAssetMap.pCoords.GetMidPoint(56);
		PhantomPoint pMiddleCenterPoint = pAssetMap.pCoords.GetMidPoint(49);
		PhantomPoint pMiddleRightOnscreenPoint = pAssetMap.pCoords.GetMidPoint(70);
		PhantomPoint pMiddleLeftOffscreenPoint = pAssetMap.pCoords.GetMidPoint(77);
		float fPercTimeToMoveFromOffscreen = GetPercTimeToMoveFromOffscreen();

		//Setup info for up and down sets
		PhantomPoint pTopRightOffscreenPoint = pAssetMap.pCoords.GetMidPoint(62);
		PhantomPoint pTopCenterPoint = pAssetMap.pCoords.GetMidPoint(55);
		PhantomPoint pBottomRightOnscreenPoint = pAssetMap.pCoords.GetMidPoint(76);
		PhantomPoint pBottomLeftOffscreenPoint = pAssetMap.pCoords.GetMidPoint(83);

		if (!bInstaSpinsEnabled)
		{
			pSlotCelebrationManager.StopFreeSpinMusic(1000.0f);
			pSet_CurrentSingleSpin.EndPaylineCycle();

			//Play our FS end
			pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap.pSample_FREESPINS_END);
			//Transition our center reelset out of the way
			fCurrentTime += pSprite_TallyMagGlass.GetAnimatingTileMap().GetAnimationDuration();
		}

        // The room shown on the right is the previous set in sequence, and the one on the left is
        // the following set.
        int nRightReelSet = pDict_ReelSetsAndTheirPreviousSet[nCurrentReelSet];
		int nLeftReelSet = pDict_ReelSetsAndTheirFollowingSet[nCurrentReelSet];

		ReelsetMover pCenterToRight = new ReelsetMover(pSet_CurrentSingleSpin, pDict_ReelRects[nCurrentReelSet], pDict_ReelRectsRightOffScreen[nCurrentReelSet]);
          IReelsetMoveAction pProgressiveFade = new FadeSpriteAction(pDict_ProgressiveTextSprites[nCurrentReelSet], 0.0f);
          // As a starting action, the current set's activity is changed through
          // SetReelsetActivityAction when the move begins.
          IReelsetMoveAction pStartNewSet = new SetReelsetActivityAction(pSet_CurrentSingleSpin, false, true, true);
          pCenterToRight.AddStartingAction(pStartNewSet);
          pCenterToRight.AddStartingAction(pProgressiveFade);
		  IReelsetMoveAction pCenterIdle = new FadeSpriteAction(pDict_RoomBackgroundSprites[nCurrentReelSet], 0);
		  IReelsetMoveAction pCenterHideInfotext = new EnableInfotextAction(pDict_RoomInfotexts[nCurrentReelSet], false);
		  IReelsetMoveAction pCenterStopActivity = new SetReelsetActivityAction(pSet_CurrentSingleSpin, false, false, false);
		  pCenterToRight.AddEndingAction(pCenterIdle);
		  pCenterToRight.AddEndingAction(pCenterHideInfotext);
		  pCenterToRight.AddEndingAction(pCenterStopActivity);
		  // Example: with a move-out duration of 1000 and a percentage of 0.5, the current set
		  // moves over 1000 + 1000 × 0.5 = 1500.
		  if (!bInstaSpinsEnabled)
		      pCenterToRight.Start(fCurrentTime, fReelSetMoveOutDuration + fReelSetMoveOutDuration * fPercTimeToMoveFromOffscreen);
		  reelsetMoverList.AddMover(pCenterToRight);
		  MoveReelsetSpriteElements(nCurrentReelSet, fCurrentTime, pMiddleCenterPoint, pMiddleLeftOffscreenPoint, pTopCenterPoint, 
			  pBottomLeftOffscreenPoint, fReelSetMoveOutDuration + fReelSetMoveOutDuration * fPercTimeToMoveFromOffscreen, 1f, 0f,
			  pVector_ScaleCenter, pVector_ScaleRight, pVector_InfotextScaleCenter, pVector_InfotextScaleRight);

		if (!bInstaSpinsEnabled)
		{
			//Finally, transition incoming reelset elements
			pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap.pSample_FS_room_transition_next);
		}
		// Set 0 is the base reel set, so no mover is built for it on either side.
		if (nLeftReelSet != 0)
		{
			HydraReelSet pLeftReelSet = this.pListReelSets.At(nLeftReelSet);
			ReelsetMover pLeftToCenter = new ReelsetMover(pLeftReelSet, pDict_ReelRectsLeft[nLeftReelSet], pDict_ReelRectsRightOffScreen[nLeftReelSet]);
			pCenterIdle = new FadeSpriteAction(pDict_RoomBackgroundSprites[nLeftReelSet], 0);
			pCenterHideInfotext = new EnableInfotextAction(pDict_RoomInfotexts[nLeftReelSet], false);
			pCenterStopActivity = new SetReelsetActivityAction(pLeftReelSet, false, false, false);
			pLeftToCenter.AddEndingAction(pCenterIdle);
			pLeftToCenter.AddEndingAction(pCenterHideInfotext);
			pLeftToCenter.AddEndingAction(pCenterStopActivity);
			if (!bInstaSpinsEnabled)
			    pLeftToCenter.Start(fCurrentTime, fReelSetMoveInDuration + fReelSetMoveOutDuration + fReelSetMoveOutDuration * fPercTimeToMoveFromOffscreen);
			this.reelsetMoverList.AddMover(pLeftToCenter);
			MoveReelsetSpriteElements(nLeftReelSet, fCurrentTime, pMiddleRightOffscreenPoint, pMiddleLeftOffscreenPoint, pTopRightOffscreenPoint, 
				pBottomLeftOffscreenPoint, fReelSetMoveInDuration + fReelSetMoveOutDuration + fReelSetMoveOutDuration * fPercTimeToMoveFromOffscreen, 1f, 0f,
				pVector_ScaleLeft, pVector_ScaleRight, pVector_InfotextScaleLeft, pVector_InfotextScaleRight);
		}

		if (nRightReelSet != 0)
		{
			HydraReelSet pRightReelSet = this.pListReelSets.At(nRightReelSet);
			ReelsetMover pRightToOff = new ReelsetMover(pRightReelSet, pDict_ReelRectsRight[nRightReelSet], pDict_ReelRectsRightOffScreen[nRightReelSet]);
			pCenterIdle = new FadeSpriteAction(pDict_RoomBackgroundSprites[nRightReelSet], 0);
			pCenterHideInfotext = new EnableInfotextAction(pDict_RoomInfotexts[nRightReelSet], false);
			pCenterStopActivity = new SetReelsetActivityAction(pRightReelSet, false, false, false);
			pRightToOff.AddEndingAction(pCenterIdle);
			pRightToOff.AddEndingAction(pCenterHideInfotext);
			pRightToOff.AddEndingAction(pCenterStopActivity);
			if (!bInstaSpinsEnabled)
			    pRightToOff.Start(fCurrentTime, fReelSetMoveOutDuration * fPercTimeToMoveFromOffscreen);
			reelsetMoverList.AddMover(pRightToOff);
			MoveReelsetSpriteElements(nRightReelSet, fCurrentTime, pMiddleRightOnscreenPoint, pMiddleLeftOffscreenPoint, pBottomRightOnscreenPoint,
					pBottomLeftOffscreenPoint, fReelSetMoveOutDuration * fPercTimeToMoveFromOffscreen, 1f, 0f,
					pVector_ScaleRight, pVector_ScaleRight, pVector_InfotextScaleRight, pVector_InfotextScaleRight);
		}

		//Reset the effect we had going
		if (_pRoomEffect_CurrentEffect != null)
		{
			// Resets and clears the active room effect, so the next room starts with no effect
			// applied.
			_pRoomEffect_CurrentEffect.Reset();
			_pRoomEffect_CurrentEffect = null;
		}

		// Adds 2000 after the movers are scheduled, placing the dummy timer action past the
		// transitions.
		fCurrentTime += 2000.0f;

		if (!bInstaSpinsEnabled)
		{
    		//Add in a dummy transition so that we get everything set
    		pSprite_BonusTimer.QueueDummyAction(fCurrentTime, 1.0f);

    		//Queue all our gui elements to move back into their original positions
    		pSprite_ProgressivePayoutGlow.SetFadeLevel(0.0f);
    		pSprite_MeterMagGlassGlow.ClearActionsQueue();
    		// Stops the meter glow at the current time, not at fCurrentTime, so the stop takes
    		// effect immediately.
    		pSprite_MeterMagGlassGlow.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
    		pSprite_MeterMagGlassGlow.SetFadeLevel(0.0f);
    		pSprite_ProgressiveWonInfotext.SetFadeLevel(0.0f);
		}
	}

}
}
