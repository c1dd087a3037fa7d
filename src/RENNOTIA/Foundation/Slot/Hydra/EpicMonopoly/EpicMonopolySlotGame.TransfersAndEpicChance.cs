/*
 * Drives the Epic Monopoly slot's transfer, epic-wild and Epic Chance features, plus the music,
 * payline and debug helpers they use. After each base-game spin, SetupPostSpinVariables records
 * the landed symbols of every reel set and copies transferrable symbols from the base set into
 * sets 2 to 4. TransferReelTo then animates those symbols across. The epic-wild and Epic Chance
 * bonuses are per-frame state machines. Each step runs only once its dummy sprite's queued actions
 * are complete, and it queues a new dummy action timed to the end of its own animations. That
 * dummy action is what spaces the steps apart.
 */
using UnityEngine;
using System.Security.Cryptography;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
public partial class EpicMonopolySlotGame : HydraReelSlotGame
{
	/// <summary>
	/// Call once per frame. The sprites are updated before the gate so that queued fades keep
	/// running while a step is waiting. Each case builds its timeline from the current time and
	/// ends it with a dummy action at the last timestamp, so the next case waits for the previous
	/// one to finish.
	/// </summary>
	private void UpdateEpicWildReelsMidSpinBonus()
	{
		// Only reel 0 of this set is stopped, in NEXT_END, once all reveals are done.
		HydraReelSet pWheelReelSet = pListReelSets.At(BASE_GAME_BASE_SET);
		EpicMonopolyMathModel theEpicMonopolyMathModel = null;
		float fTime = PhantomUtil.PhantomGetTimeMS();
		// With CONST_FLOAT_ONE_SECOND as the unit, each fade lasts a quarter second. In NEXT_BEGIN
		// each revealed wild costs 0.25 + 0.25 + 0.5 = 1.0 second, so three wilds push the step's
		// end out by three seconds.
		float fReelAppearTime = 0.5f * CONST_FLOAT_ONE_SECOND;
		float fReelFadeTime = fReelAppearTime / 2f;
		float fSymbolFXWait = 0.5f * CONST_FLOAT_ONE_SECOND;
		int i = 0;
		int j = 0;
		
		// Every cell of both 5x5 sprite grids is updated, whether or not it holds a wild.
		for(i = 0; i < 5; ++i)
		{
			for(j = 0; j < 5; ++j)
			{
				pSprites_ElectricityBonus_FullReelLightning[i][j].Update();
				pSprites_ElectricityBonus_FullReelWilds[i][j].Update();
			}
		}
		
		pSprite_ElectricityBonus_Dummy.Update();
		pSprite_ElectricityBonus_StartToMiddleLoop.Update();
		pSprite_ElectricityBonus_MiddleToFull.Update();
		pSprite_ElectricityBonus_Exit.Update();
		
		if(pSprite_ElectricityBonus_Dummy.ActionsComplete())
		{
			switch(iEpicWildReelsSubstate)
			{
				case TrueFalseHelper.NEXT_INIT:
				{
					// Stopping Exit at a slight delay, while StartToMiddleLoop begins, lets the
					// two animations overlap briefly instead of leaving a gap.
					pSprite_ElectricityBonus_Exit.QueueStopAnimation(fTime + CONST_FLOAT_REEL_STOP_DELAY);
					pSprite_ElectricityBonus_Exit.QueueKillParticles(fTime + CONST_FLOAT_REEL_STOP_DELAY);
					
					pSprite_ElectricityBonus_StartToMiddleLoop.QueueStartAnimation(fTime);
					
					assetMap_EpicMonopoly.pSample_EpicWildsAnimationRight3Music.Loop();
					assetMap_EpicMonopoly.pSample_EpicWildsMrPopup.Play();
					
					fTime += CONST_FLOAT_ONE_SECOND;
					
					pSprite_ElectricityBonus_StartToMiddleLoop.QueuePlaySound(fTime, assetMap_EpicMonopoly.pSample_EpicWilds1stLeverWBuzz);
					// The buzz loop is timed to start when the lever sample ends. For example, a
					// 1200 ms lever sound queued at t puts the loop at t + 1200.
					pSprite_ElectricityBonus_StartToMiddleLoop.QueuePlaySound(fTime + assetMap_EpicMonopoly.pSample_EpicWilds1stLeverWBuzz.GetSampleLength(), assetMap_EpicMonopoly.pSample_EpicWilds1stBuzzLoop, true);
					
					// A fixed 3000 ms hold before the wilds are revealed.
					fTime += 3000f;
					pSprite_ElectricityBonus_Dummy.QueueDummyAction(fTime, 0f);
					
					iEpicWildReelsSubstate = TrueFalseHelper.NEXT_BEGIN;
					
					break;
				}
				
				case TrueFalseHelper.NEXT_BEGIN:
				{
					// The cast assumes mathModel is an EpicMonopolyMathModel. Any other type gives
					// null here, and the next call on it then fails.
					theEpicMonopolyMathModel = mathModel as EpicMonopolyMathModel;
					
					// Only first indices 2 to 4 are revealed here. Index 0 is revealed in
					// NEXT_FINISH, and only when bEpicWildContinueOnMain sends the machine there.
					for(i = 2; i < 5; ++i)
					{
						for(j = 0; j < 5; ++j)
						{
							if(theEpicMonopolyMathModel.GetEpicWildArrays()[i][j] == true)
							{
								pSprites_ElectricityBonus_FullReelWilds[i][j].QueueFade(fTime, 0f, 1f, fReelFadeTime);
								pSprites_ElectricityBonus_FullReelLightning[i][j].QueueFade(fTime, 0f, 0.75f, fReelFadeTime);
								pSprites_ElectricityBonus_FullReelWilds[i][j].QueuePlaySound(fTime, assetMap_EpicMonopoly.pSample_EpicWildsWildAppear);
								
								// Each wild's timeline is laid end to end, so the reveals play one
								// after another rather than together.
								fTime += fReelFadeTime;
								
								pSprites_ElectricityBonus_FullReelLightning[i][j].QueueFade(fTime, 0.75f, 0f, fReelFadeTime);
						
								fTime += fReelFadeTime + fSymbolFXWait;
							}
						}
					}
					
					pSprite_ElectricityBonus_Dummy.QueueDummyAction(fTime, 0f);
					
					// This chooses whether to play the second lever phase (NEXT_CHOICE, then
					// NEXT_FINISH) or go straight to the exit.
					if(bEpicWildContinueOnMain == true)
					{
						iEpicWildReelsSubstate = TrueFalseHelper.NEXT_CHOICE;
					}
					else
					{
						iEpicWildReelsSubstate = TrueFalseHelper.NEXT_END;
					}
					
					break;
				}
				
				
				case TrueFalseHelper.NEXT_CHOICE:
				{
					// Clearing the queue first drops any pending StartToMiddleLoop actions, so
					// only the delayed stop and particle kill remain.
					pSprite_ElectricityBonus_StartToMiddleLoop.ClearActionsQueue();
					pSprite_ElectricityBonus_StartToMiddleLoop.QueueStopAnimation(fTime + CONST_FLOAT_REEL_STOP_DELAY);
					pSprite_ElectricityBonus_StartToMiddleLoop.QueueKillParticles(fTime + CONST_FLOAT_REEL_STOP_DELAY);
					
					pSprite_ElectricityBonus_MiddleToFull.QueueStartAnimation(fTime);
					
					assetMap_EpicMonopoly.pSample_EpicWilds1stBuzzLoop.Stop();
					assetMap_EpicMonopoly.pSample_EpicWilds2ndLeverWBuzz.Play();
					assetMap_EpicMonopoly.pSample_EpicWildsAnimationRight3Music.Stop();
					assetMap_EpicMonopoly.pSample_EpicWildsAnimationAll4Music.Play();
					
					pSprite_ElectricityBonus_MiddleToFull.QueuePlaySound(fTime + assetMap_EpicMonopoly.pSample_EpicWilds2ndLeverWBuzz.GetSampleLength(), assetMap_EpicMonopoly.pSample_EpicWilds2ndBuzzLoop, true);
					
					fTime += 3000f;
					pSprite_ElectricityBonus_Dummy.QueueDummyAction(fTime, 0f);
					
					iEpicWildReelsSubstate = TrueFalseHelper.NEXT_FINISH;
					
					break;
				}
				
				case TrueFalseHelper.NEXT_FINISH:
				{
					// Same as NEXT_BEGIN, except that only first index 0 is scanned and no
					// symbol-FX wait is added. Each wild here costs half a second instead of one.
					theEpicMonopolyMathModel = mathModel as EpicMonopolyMathModel;
					
					i = 0;
					
					for(j = 0; j < 5; ++j) 
					{
						if(theEpicMonopolyMathModel.GetEpicWildArrays()[i][j] == true)
						{
							pSprites_ElectricityBonus_FullReelWilds[i][j].QueueFade(fTime, 0f, 1f, fReelFadeTime);
							pSprites_ElectricityBonus_FullReelLightning[i][j].QueueFade(fTime, 0f, 0.75f, fReelFadeTime);
							pSprites_ElectricityBonus_FullReelWilds[i][j].QueuePlaySound(fTime, assetMap_EpicMonopoly.pSample_EpicWildsWildAppear);
								
							fTime += fReelFadeTime;
							
							pSprites_ElectricityBonus_FullReelLightning[i][j].QueueFade(fTime, 0.75f, 0f, fReelFadeTime);
							
							fTime += fReelFadeTime;
						}
					}
					
					pSprite_ElectricityBonus_Dummy.QueueDummyAction(fTime, 0f);
							
					iEpicWildReelsSubstate = TrueFalseHelper.NEXT_END;
					
					break;
				}
				
				case TrueFalseHelper.NEXT_END:
				{
					// The reel stops with no delay only after every reveal has finished, so the
					// wilds are already showing when it lands.
					pWheelReelSet.StopReel(0, 0f);
					
					pSprite_ElectricityBonus_StartToMiddleLoop.ClearActionsQueue();
					pSprite_ElectricityBonus_StartToMiddleLoop.QueueStopAnimation(fTime + CONST_FLOAT_REEL_STOP_DELAY);
					pSprite_ElectricityBonus_StartToMiddleLoop.QueueKillParticles(fTime + CONST_FLOAT_REEL_STOP_DELAY);
					
					pSprite_ElectricityBonus_MiddleToFull.ClearActionsQueue();
					pSprite_ElectricityBonus_MiddleToFull.QueueStopAnimation(fTime + CONST_FLOAT_REEL_STOP_DELAY);
					pSprite_ElectricityBonus_MiddleToFull.QueueKillParticles(fTime + CONST_FLOAT_REEL_STOP_DELAY);
					
					pSprite_ElectricityBonus_Exit.QueueStartAnimation(fTime);
					pSprite_ElectricityBonus_Dummy.QueueDummyAction(fTime, 0f);
					
					assetMap_EpicMonopoly.pSample_EpicWilds1stBuzzLoop.Stop();
					assetMap_EpicMonopoly.pSample_EpicWilds2ndLeverWBuzz.Stop();
					// Both music tracks fade over 250 ms, because either may be playing depending
					// on whether NEXT_CHOICE ran.
					assetMap_EpicMonopoly.pSample_EpicWildsAnimationRight3Music.SetFadeOut(250f);
					assetMap_EpicMonopoly.pSample_EpicWildsAnimationAll4Music.SetFadeOut(250f);
					assetMap_EpicMonopoly.pSample_EpicWilds2ndBuzzLoop.Stop();
					assetMap_EpicMonopoly.pSample_EpicWildsMrDrop.Play();
					
					// No case here handles this state, so the method does nothing further until
					// the substate is set to another value.
					iEpicWildReelsSubstate = TrueFalseHelper.NEXT_GODADLY_SHIT_WE_NEED_ANOTHER_STATE;
					
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// The transfer flag is kept per reel and row, not per set, so iSetID does not affect which
	/// cell is cleared.
	/// </summary>
	protected virtual void ResetTransfers(int iSetID, int iReelID, int iRowID)
	{
		bIsTransferrableSymbol[iReelID][iRowID] = false;
	}
	
	/// <summary>
	/// Adds up the per-reel counts for every reel of the set. Only visible rows are counted.
	/// </summary>
	protected virtual int GetNumberOfTransferSymbolsOnSet(int iSetID)
	{
		HydraReelSet theSet = pListReelSets.At(iSetID);
		int i = 0;
		int iTotal = 0;
		
		for(i = 0; i < theSet.GetNumberOfReels(); ++i)
		{
			iTotal += GetNumberOfTransferSymbolsOnReel(iSetID, i);
		}
		
		return iTotal;
	}
	
	/// <summary>
	/// Checks rows BASE_GAME_FIRST_ROW_INDEX through BASE_GAME_FIRST_ROW_INDEX + visible rows - 1.
	/// For example, a first index of 1 with 3 visible rows checks rows 1, 2 and 3 and skips row 0.
	/// </summary>
	protected virtual int GetNumberOfTransferSymbolsOnReel(int iSetID, int iReelID)
	{
		HydraReelSet theSet = pListReelSets.At(iSetID);
		HydraSymbol theSymbol;
		int j = 1;
		int iCount = 0;
		
		for(j = BASE_GAME_FIRST_ROW_INDEX; j < theSet.GetNumberOfVisibleRowsForReel(iReelID) + BASE_GAME_FIRST_ROW_INDEX; ++j)
		{
			theSymbol = theSet.GetHydraSymbolImage(iReelID, j);
			
			if(IsTransferrableSymbol(theSymbol.GetIndex()))
			{
				iCount++;
			}
		}
		
		return iCount;
	}
	
	/// <summary>
	/// Counts on set ID 0 and fires at 6 or more transferrable symbols. For example, 5 returns
	/// false and 6 returns true.
	/// </summary>
	protected virtual bool ShouldDoTransferAnticipation()
	{
		int iSetID = 0;
		int iNumberOfTransferSymbols = GetNumberOfTransferSymbolsOnSet(iSetID);
		
		return ((iNumberOfTransferSymbols >= 6) ? true : false);
	}
	
	/// <summary>
	/// Any one of three triggers is enough: the transfer threshold, an anticipation already
	/// running, or at least two bonus symbols on the base set.
	/// </summary>
	protected virtual bool ShouldDoSetAnticipation()
	{
		if(ShouldDoTransferAnticipation() || m_bDoingAnticipation || GetTotalNumberOfBonusSymbolsOnReels(BASE_GAME_BASE_SET) > 1)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Loops over iNumberOfReels rather than the set's own reel count, so it assumes the set has at
	/// least that many reels.
	/// </summary>
	protected int GetTotalNumberOfBonusSymbolsOnReels(int iSetID)
	{
		int iTotal = 0;
		int i = 0;
		
		for(i = 0; i < iNumberOfReels; ++i)
		{
			iTotal += GetNumberOfBonusSymbolsOnReel(iSetID, i);
		}
		
		return iTotal;
	}
	
	/// <summary>
	/// Order matters. The base class settles spin state first, then the transfer snapshot reads the
	/// landed symbol images, and only after that is the math model sent to the board controller.
	/// </summary>
	public override void SetupPostSpinVariables()
	{
		base.SetupPostSpinVariables();
		
		HandleTransferVariableGeneration();
		
		boardController.SendMathModel(mathModel as EpicMonopolyMathModel);
	}
	
	/// <summary>
	/// Runs only outside free spins. For each reel set it takes three arrays of the landed symbols:
	/// resulting, final, and transferred (which starts as null). It also mirrors the symbol types
	/// into dummyReelSets before CalculateEndResultsForSpin changes them.
	/// </summary>
	protected void HandleTransferVariableGeneration()
	{
		if(m_bDoingFreeSpins == false)
		{
			FindTransferSymbols();
			
			HydraReelSet theSet;
	
			for(int i = 0; i < pListReelSets.Size(); ++i)
			{
				theSet = pListReelSets.At(i);
				
				iResultingSpinSymbols[i] = new HydraSymbol[theSet.GetNumberOfReels()][];
				iFinalSpinSymbols[i] = new HydraSymbol[theSet.GetNumberOfReels()][];
				iTransferredSymbols[i] = new HydraSymbol[theSet.GetNumberOfReels()][];
				
				for(int k = 0; k < theSet.GetNumberOfReels(); ++k)
				{
					// Row arrays are sized as visible rows + BASE_GAME_FIRST_ROW_INDEX so they can
					// be indexed by reel row number directly. The loop below starts at 0, so the
					// rows under the first index are captured as well.
					iResultingSpinSymbols[i][k] = new HydraSymbol[theSet.GetNumberOfVisibleRowsForReel(k) + BASE_GAME_FIRST_ROW_INDEX];
					iFinalSpinSymbols[i][k] = new HydraSymbol[theSet.GetNumberOfVisibleRowsForReel(k) + BASE_GAME_FIRST_ROW_INDEX];
					iTransferredSymbols[i][k] = new HydraSymbol[theSet.GetNumberOfVisibleRowsForReel(k) + BASE_GAME_FIRST_ROW_INDEX];
					
					for(int j = 0; j < theSet.GetNumberOfVisibleRowsForReel(k) + BASE_GAME_FIRST_ROW_INDEX; ++j)
					{
						iResultingSpinSymbols[i][k][j] = theSet.GetHydraSymbolImage(k, j);
						iFinalSpinSymbols[i][k][j] = theSet.GetHydraSymbolImage(k, j);
						iTransferredSymbols[i][k][j] = null;
						
						dummyReelSets[i].SetSymbolType(k, j, iFinalSpinSymbols[i][k][j].GetIndex());
					}
				}
			}
			
			CalculateEndResultsForSpin();
		}
	}
	
	/// <summary>
	/// Sets 2 to 4 are indexed with their own reel and row counts into the base set's arrays. Each
	/// must therefore have no more reels or visible rows than the base set. A transferrable symbol
	/// in either base-set array overwrites the same cell in the target set, and the cell is
	/// recorded as transferred.
	/// </summary>
	protected virtual void CalculateEndResultsForSpin()
	{
		int k;
		int j;
		
		for(int i = 2; i <= 4; ++i)
		{
			HydraReelSet theSet = pListReelSets.At(i);
			
			for(k = 0; k < theSet.GetNumberOfReels(); ++k)
			{
				for(j = BASE_GAME_FIRST_ROW_INDEX; j < theSet.GetNumberOfVisibleRowsForReel(k) + BASE_GAME_FIRST_ROW_INDEX; ++j)
				{
					if(IsTransferrableSymbol(iResultingSpinSymbols[BASE_GAME_BASE_SET][k][j].GetIndex()) || IsTransferrableSymbol(iFinalSpinSymbols[BASE_GAME_BASE_SET][k][j].GetIndex()))
					{
						iFinalSpinSymbols[i][k][j] = iFinalSpinSymbols[BASE_GAME_BASE_SET][k][j];
						iTransferredSymbols[i][k][j] = iFinalSpinSymbols[BASE_GAME_BASE_SET][k][j];
						
						dummyReelSets[i].SetSymbolType(k, j, iFinalSpinSymbols[i][k][j].GetIndex());
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Waits for the shared dummy timer, then hands control to the payout check.
	/// </summary>
	protected void UpdateFSTallyBonus()
	{
		if(pSprite_DummyTimer.ActionsComplete())
		{
			CheckPayoutStatus();
		}
	}
	
	/// <summary>
	/// The visual wind-down runs only without insta-spins. It fades the multiplier (shown only
	/// above 1), ends the free-spin music, fades the base reels and raises the plate at +1500 ms,
	/// then fades the intro and reel frames at +2000 ms. Frame 1 goes to 0 and every other frame
	/// goes to fully visible.
	/// </summary>
	protected void InitFSTransOut()
	{
		float fCurTime = PhantomUtil.PhantomGetTimeMS();
		int i = 0;
		
		if(bInstaSpinsEnabled == false)
		{
			if(GetMultiplierForFreeSpins() > 1)
			{
				pSprite_FSMultiplierText.QueueFade(fCurTime, 1.0f, 0.0f, 500f);
				pSprite_FSMultiplierFont.QueueFade(fCurTime, 1.0f, 0.0f, 500f);
			}
			
			pSlotCelebrationManager.StopFreeSpinMusic(125f);
			assetMap_EpicMonopoly.pSample_Elev_M_Ending.Play();
			
			pSprite_FreeSpinsIntro.QueueFade(fCurTime + 2000f, 1.0f, 0.0f, 500f);
			
			FadeOutBaseReels(bInstaSpinsEnabled ? 5f : 500f, fCurTime + 1500f);
			
			pSprite_FakePlateOnEverything.QueueFade(fCurTime + 1500f, 0f, 1f, 500f);
			
			for(i = 0; i < 5; ++i)
			{
				pSprites_ReelFrame[i].ClearActionsQueue();
				
				if(i == 1)
				{
					pSprites_ReelFrame[i].QueueFade(fCurTime + 2000f, pSprites_ReelFrame[i].GetFadeLevel(), 0f, bInstaSpinsEnabled ? 5f : 500f);
				}
				else
				{
					pSprites_ReelFrame[i].QueueFade(fCurTime + 2000f, pSprites_ReelFrame[i].GetFadeLevel(), 1f, bInstaSpinsEnabled ? 5f : 500f);
				}
			}
		}
		
		if(bInstaSpinsEnabled == false)
		{
			// The 2500 ms wait covers the fades above. With insta-spins, nothing is queued here.
			pSprite_DummyTimer.QueueDummyAction(fCurTime, 2500f);
		}
		
		// The countup starts from the chain total before this round's free-spin win is added. For
		// example, a chain of 1000 and a free-spin win of 400 count up from 1000, and the total
		// then becomes 1400.
		pSlotCelebrationManager.DoPrePayCountup(lTotalWinFromWheelChain, 500f, fCurTime);
			
		lTotalWinFromWheelChain += m_i64FreeSpinWinAmount;
	}
	
	protected void UpdateFSTransOut()
	{
		if(pSprite_DummyTimer.ActionsComplete())
		{
			// The plate raised in InitFSTransOut is hidden before the payout check runs.
			pSprite_FakePlateOnEverything.SetFadeLevel(0f);
		
			CheckPayoutStatus();
		}
	}
	
	/// <summary>
	/// Queues a quarter-second pause that UpdateAfterTransitionBonus waits on. With insta-spins, no
	/// pause is added.
	/// </summary>
	protected void InitAfterTransitionBonus()
	{
		float fCurTime = PhantomUtil.PhantomGetTimeMS();
		
		if(bInstaSpinsEnabled == false)
		{
			pSprite_DummyTimer.QueueDummyAction(fCurTime, 0.25f * CONST_FLOAT_ONE_SECOND);
		}
	}
	
	protected void UpdateAfterTransitionBonus()
	{
		if(pSprite_DummyTimer.ActionsComplete())
		{
			CheckPayoutStatus();
		}
	}
	
	/// <summary>
	/// Rebuilds bIsTransferrableSymbol from the visible rows of the base set. Cells outside that
	/// row range keep whatever value they held before.
	/// </summary>
	protected virtual void FindTransferSymbols()
	{
		int i = BASE_GAME_BASE_SET;
		int k = 0;
		int j = 1;
		
		HydraReelSet theSet = pListReelSets.At(i);
		for(k = 0; k < theSet.GetNumberOfReels(); ++k)
		{
			for(j = BASE_GAME_FIRST_ROW_INDEX; j < theSet.GetNumberOfVisibleRowsForReel(k) + BASE_GAME_FIRST_ROW_INDEX; ++j)
			{
				HydraSymbol theSymbol = theSet.GetHydraSymbolImage(k, j);
				
				if(IsTransferrableSymbol(theSymbol.GetIndex()))
				{
					bIsTransferrableSymbol[k][j] = true;
				}
				else
				{
					bIsTransferrableSymbol[k][j] = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Does nothing during a skill stop. Otherwise, each transferrable symbol on this base-set reel
	/// gets a sprite built from its tile map, which is then placed on the same reel and row of set
	/// iSetID.
	/// </summary>
	protected virtual void TransferReelTo(float fTime, int iSetID, int iReelID)
	{
		if(m_bDoingSkillStop == true)
		{
			return;
		}
		
		HydraReelSet theSet1 = pListReelSets.At(BASE_GAME_BASE_SET);
		HydraReelSet theSet2 = pListReelSets.At(iSetID);
		HydraSymbol theSymbol;
		float fSizeDif;
		int j = 1;
		
		for(j = BASE_GAME_FIRST_ROW_INDEX; j < theSet1.GetNumberOfVisibleRowsForReel(iReelID) + BASE_GAME_FIRST_ROW_INDEX; ++j)
		{
			theSymbol = theSet1.GetReel(iReelID).GetReelSymbol(j);
			// This scale factor is the target height over the source height, padded by 1%. For
			// example, a 100-pixel target and a 200-pixel source give 0.5 × 1.01 = 0.505.
			fSizeDif = theSet2.GetHydraSymbolImage(iReelID, j).GetSymbolHeight() / theSymbol.GetSymbolHeight() * 1.01f;
			
			if(IsTransferrableSymbol(theSymbol.GetIndex()))
			{
				pSprites_TransferSymbols[iSetID][iReelID][j].CreateFromAnimatingTileMap(theSymbol.GetAnimatingTileMap().Clone());
		
				if(bInstaSpinsEnabled == false)
				{
					// The sprite starts hidden at the source symbol, appears at once (a fade of
					// length 0), then moves and shrinks to the target over 0.3 seconds.
					pSprites_TransferSymbols[iSetID][iReelID][j].SetFadeLevel(0f);
					pSprites_TransferSymbols[iSetID][iReelID][j].SetMidPosition(theSymbol.GetMidPosition());
					pSprites_TransferSymbols[iSetID][iReelID][j].QueueFade(fTime, pSprites_TransferSymbols[iSetID][iReelID][j].GetFadeLevel(), 1f, 0f);
					pSprites_TransferSymbols[iSetID][iReelID][j].QueueMove(fTime, theSymbol.GetMidPosition(), GetSymbolMidPosition(iSetID, iReelID, j), 0.3f * CONST_FLOAT_ONE_SECOND);
					pSprites_TransferSymbols[iSetID][iReelID][j].QueueScale(fTime, 1f, fSizeDif, 0.3f * CONST_FLOAT_ONE_SECOND);
				}
				else
				{
					// With insta-spins, the sprite is placed at its final position, scale and
					// opacity without any animation.
					pSprites_TransferSymbols[iSetID][iReelID][j].SetFadeLevel(1f);
					pSprites_TransferSymbols[iSetID][iReelID][j].SetMidPosition(GetSymbolMidPosition(iSetID, iReelID, j));
					pSprites_TransferSymbols[iSetID][iReelID][j].SetScale(fSizeDif);
				}
			}
		}
	}
	
	protected virtual void TransferReelsTo(float fTime, int iSetID)
	{
		int i = 0;
		
		for(i = 0; i < iNumberOfReels; ++i)
		{
			TransferReelTo(fTime, iSetID, i);
		}
	}
	
	/// <summary>
	/// Covers SUB_GAME1 through SUB_GAME3 inclusive. Every reel is transferred to each set at the
	/// same start time.
	/// </summary>
	protected virtual void TransferReelsToSmallSets(float fTime)
	{
		int i = 0;
		
		for(i = BASE_GAME_SUB_GAME1_ID; i <= BASE_GAME_SUB_GAME3_ID; ++i)
		{
			TransferReelsTo(fTime, i);
		}
	}
	
	protected virtual void PlayTransferSound(float fTime)
	{
		if(bInstaSpinsEnabled == false && m_bDoingSkillStop == false)
		{
			pSprite_DummyTimer.QueuePlaySound(fTime, assetMap_EpicMonopoly.pSample_SUPER_SYMBOL_TRANSFER);
		}
	}
	
	/// <summary>
	/// This only acts in the base game and only when a storyboard sample exists. Clearing the sound
	/// timer cancels any delayed fade-out queued by StopStoryboardMusic. Silent music fades in to
	/// 100, and playing music below 100 is raised from its current volume. The intro fades out in
	/// every case.
	/// </summary>
	public override void StartStoryboardMusic(float fFadeInTime)
	{
		float fFadeTime = fFadeInTime;
		
		if(m_bDoingFreeSpins == false && m_pSampleStoryBoardMusic != null)
		{
			pSprite_SoundTimer.ClearActionsQueue();
			
			if(m_pSampleStoryBoardMusic.IsPlaying() == false)
			{
				m_pSampleStoryBoardMusic.SetFadeIn(fFadeTime, 100, 2);
			}
			else if(m_pSampleStoryBoardMusic.GetVolume() < 100)
			{
				m_pSampleStoryBoardMusic.SetFade(fFadeTime, m_pSampleStoryBoardMusic.GetVolume(), 100);
			}
		}
		
		FadeOutIntro(fFadeTime);
	}
	
	protected override void FadeOutIntro(float fFadeTime)
	{
		// The flag is cleared first, so repeated calls queue only one fade-out of the intro.
		if(bSampleIntroPlaying == true)
		{
			bSampleIntroPlaying = false;
			pSprite_IntroMusicController.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), fFadeTime, m_pSampleIntro, true);
		}
	}
	
	/// <summary>
	/// The fade length is fixed at 500 ms regardless of fFadeOutTime. The fade starts 5000 ms from
	/// now, which gives StartStoryboardMusic time to cancel it by clearing the timer.
	/// </summary>
	public override void StopStoryboardMusic(float fFadeOutTime)
	{
		float fFadeOutTimeNew;
		float fTimeNow = PhantomUtil.PhantomGetTimeMS();
		
		if(m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying(BASE_GAME_BASE_SET) == true)
		{
			fFadeOutTimeNew = 500f;
			
			pSprite_SoundTimer.QueueFadeOutSound(fTimeNow + 5000, fFadeOutTimeNew, m_pSampleStoryBoardMusic, true);
		}
	}
	
	public override void InstaSpinReels(bool bBroadcastSpinStarted)
	{
		if(bBroadcastSpinStarted == true)
		{
			// The spin counts as free when free spins are running or when no payment was made for
			// it.
			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, 
													m_iNumberOfPaylines,
													m_iBetPerLine,
													m_iMaxBetPerLine,
													GetTotalBetAmount(true),
													GetMaxTotalBetAmount(true),
													(m_bDoingFreeSpins == true || !PaidForSpin()),
													GetTotalFeatureBet(),
													m_iLinesPerBet));
		}
		
		StartStoryboardMusic(5f);
		
		SpinActiveReels();
		
		// Right after the spin starts, a landed event is raised for every reel of every active
		// set, so the insta-spin resolves in the same call.
		for(int i = 0; i < pListReelSets.Size(); ++i)
		{
			if(pListReelSets.At(i).GetIsActive() == true)
			{	
				for(int j = 0; j < pListReelSets.At(i).GetNumberOfReels(); j++)
				{
					pListReelSets.At(i).HandleReelLandedEvent(j);
				}
			}
		}
	}
	
	protected void DoClickToStartClicked()
	{
		pSlotCelebrationManager.StartFreeSpinMusic();
	}
	
	protected HydraPaylineRenderer GetPaylineRenderer()
	{
		HydraPaylineRendererHD thePaylineRenderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
	
		thePaylineRenderer.SetPaylineThickness(8f);
		
		return thePaylineRenderer;
	}
	
	/// <summary>
	/// Reels on SUB_GAME3 always get the stop sound. Other sets get it only during some kind of
	/// anticipation or when a bonus is still possible on that reel.
	/// </summary>
	protected virtual bool ShouldPlaySmallReelStopSound(int iSetID, int iReelID)
	{
		bool bPlaySound = false;
		
		if(bDoingAnticipationOnSet[iSetID] || bDoingSetAnticipation || m_bDoingAnticipation || IsBonusPossible(iSetID, iReelID) || iSetID == BASE_GAME_SUB_GAME3_ID)
		{
			bPlaySound = true;
		}
		
		return bPlaySound;
	}
	
	/// <summary>
	/// Treats the spin as uniform acceleration from rest: reaching half the distance in half the
	/// time gives a final speed of twice the average. This works out to 4 × distance / time², with
	/// time taken in CONST_FLOAT_ONE_SECOND units, then scaled by the frame delta. For example, a
	/// distance of 720 over 4 seconds gives 4 × 720 / 16 = 180 per second squared. fStoredSpinTime
	/// must be nonzero.
	/// </summary>
	private float GetRotationAcceleration()
	{
		float fDistUnspecified = fStoredDistance / 2.0f;
		float fTimeUnspecified = fStoredSpinTime / 2.0f / CONST_FLOAT_ONE_SECOND;
		
		float fInitialVelocityUnspecified = 0.0f;
		float fVelocityHalfwayUnspecified = fDistUnspecified / fTimeUnspecified;
		float fVelocityFinalUnspecified = fVelocityHalfwayUnspecified * 2.0f - fInitialVelocityUnspecified;
		
		return ((fVelocityFinalUnspecified - fInitialVelocityUnspecified) / fTimeUnspecified) * fGameDeltaTime;
	}
	
	private void GenerateEpicWheelResultsBasedOnCheat()
	{
		// The mouse offset from the wheel centre is scaled to a 2048 x 1152 space before the angle
		// is taken.
		float fMouseX = PhantomUtil.GetCurrentMouseCoord().x * 2048.0f - pSprite_WheelRotator.GetMidPosition().x * 2048.0f;
		float fMouseY = PhantomUtil.GetCurrentMouseCoord().y * 1152.0f - pSprite_WheelRotator.GetMidPosition().y * 1152.0f;
		float fAngle = Mathf.Atan2(fMouseY, fMouseX) * Mathf.Rad2Deg;
		
		fAngle = ConvertAtanResults(fAngle);
		
		// C# keeps the sign of the dividend in %, so for a positive rotation this gives 360 minus
		// the rotation. For example, a rotation of 45 gives 315.
		float fSpinAngle = Mathf.Abs(pSprite_WheelRotator.GetRotation() % 360.0f - 360.0f);
	
		// Twelve segments of 30 degrees each give an index from 0 to 11. For example, a pointer
		// angle of 100 plus a spin angle of 315 gives 415 % 360 = 55, which maps to index 1.
		iWheelIndices[iSpin] = (int)(((fAngle + fSpinAngle) % 360.0f) / 30.0f);
		
		iWheelPrizes[iSpin] = (mathModel as EpicMonopolyMathModel).GetPrizeForWheelStop(iWheelIndices[iSpin]);
		
		// A positive prize is scaled by the built-up multiplier and the bet per line, then the
		// multiplier resets to 1. For example, a prize of 50 after one doubling at a bet of 3 pays
		// 300. A value of -201 or -202 instead doubles the multiplier and adds a macro spin, and
		// any other value changes nothing.
		if(iWheelPrizes[iSpin] > 0)
		{
			iWheelPrizes[iSpin] *= iWheelMultiplier * m_iBetPerLine;
	
			m_i64BonusWinAmount += iWheelPrizes[iSpin];
	
			iWheelMultiplier = 1;
		}
		else if(iWheelPrizes[iSpin] == -201L || iWheelPrizes[iSpin] == -202L)
		{
			iWheelMultiplier *= 2;
			iMacroSpinsWon++;
		}
	}
	
	/// <summary>
	/// Maps the Atan2 range (-180, 180] onto [0, 360) shifted by 90 degrees. For example, 30
	/// becomes 120, 0 becomes 90, -90 becomes 0 and -180 becomes 270.
	/// </summary>
	private float ConvertAtanResults(float fMouseAngle)
	{
		if(fMouseAngle > 0)
		{
			return(fMouseAngle + 90.0f);
		}
		else
		{
			return((360.0f + fMouseAngle + 90.0f) % 360.0f);
		}
	}
	
	/// <summary>
	/// Steps the left die through 1 to 6 and wraps 6 back to 1. It then refreshes the cheat label
	/// and re-arms roll cheating.
	/// </summary>
	private void ChangeDiceRollLeft(ButtonEvent e)
	{
		iCheatLeftDice++;
		
		if(iCheatLeftDice > 6)
		{
			iCheatLeftDice = 1;
		}
		
		pCheatWindow.SetCheatText(iCheatLeftDiceID, "Left Dice: " + iCheatLeftDice.ToString());
		
		boardController.ActivateRollCheating();
	}
	
	private void ChangeDiceRollRight(ButtonEvent e)
	{
		iCheatRightDice++;
		
		if(iCheatRightDice > 6)
		{
			iCheatRightDice = 1;
		}
		
		pCheatWindow.SetCheatText(iCheatRightDiceID, "Right Dice: " + iCheatRightDice.ToString());
		
		boardController.ActivateRollCheating();
	}
	
	/// <summary>
	/// Sends the two selected die values as the next roll.
	/// </summary>
	private void HandleSubmitDice(ButtonEvent e)
	{
		boardController.SubmitNextRoll(iCheatLeftDice, iCheatRightDice);
		
		boardController.ActivateRollCheating();
	}
	
	/// <summary>
	/// Both entries go in with PushFront, so the storyboard entry, pushed second, ends up ahead of
	/// the opening entry at the head of the queue.
	/// </summary>
	protected void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation theOpeningBonus = new BonusInformation();
		theOpeningBonus.bHideHUDItems = false;
		theOpeningBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
		theOpeningBonus.iUniqueID = EpicMonopolyConstants.FREE_SPINS_OPENING;
		theOpeningBonus.fTimeToShowTriggered = 0;
		theOpeningBonus.fTimeToTransitionOutOf = 0;
		theOpeningBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		theOpeningBonus.bNeedsToShowPaylineInfo = true;
		theOpeningBonus.iFreeSpinCount = iStoredFreeSpins;
		theQueue.PushFront(theOpeningBonus);
	
		BonusInformation thePaytableBonus = new BonusInformation();
		thePaytableBonus.bHideHUDItems = false;
		thePaytableBonus.eTaskType = BonusRoundTasks.BONUS;
		thePaytableBonus.iUniqueID = EpicMonopolyConstants.FREE_SPINS_STORYBOARD;
		thePaytableBonus.fTimeToShowTriggered = 0;
		thePaytableBonus.fTimeToTransitionOutOf = 0;
		thePaytableBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		thePaytableBonus.bNeedsToShowPaylineInfo = false;
		thePaytableBonus.iFreeSpinCount = iStoredFreeSpins;
		theQueue.PushFront(thePaytableBonus);
	}

	/// <summary>
	/// Unlike the other helpers, this goes through AddBonusToQueue rather than PushFront. Its
	/// timings are looked up by ID instead of being set to zero.
	/// </summary>
	protected void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
	{
	
		BonusInformation theBonus = new BonusInformation();
		theBonus.bHideHUDItems = false;
		theBonus.bNeedsToShowPaylineInfo = false;
		theBonus.bNeedToShowTriggeredText = true;
		theBonus.eTaskType = BonusRoundTasks.BONUS;
		theBonus.iUniqueID = 95;
		theBonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(theBonus.iUniqueID);
		theBonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(theBonus.iUniqueID);
		theBonus.m_bUsePayoutTaskQueue = false;
		theBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		
		AddBonusToQueue(theBonus, theQueue);
	}
	
	private void AddEpicChanceBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation theOpeningBonus = new BonusInformation();
		theOpeningBonus.bHideHUDItems = false;
		theOpeningBonus.eTaskType = BonusRoundTasks.BONUS;
		theOpeningBonus.iUniqueID = 1;
		theOpeningBonus.fTimeToShowTriggered = 0;
		theOpeningBonus.fTimeToTransitionOutOf = 0;
		theOpeningBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		theOpeningBonus.bNeedsToShowPaylineInfo = true;
		theQueue.PushFront(theOpeningBonus);
	}
	
	/// <summary>
	/// Every card button is re-enabled and reset to tile 0. The prizes and the win are then fixed
	/// before any pick is made. With insta-spins, the pick sequence is skipped and the state goes
	/// straight to tally.
	/// </summary>
	private void InitEpicChanceBonus()
	{
		int i = 0;
		
		for(i = 0; i < EpicMonopolyConstants.NUM_EPIC_CHANCE_BUTTON; ++i)
		{
			pPalette_EpicChanceButtons.SetChildActive(i, true);
			pSprites_EpicChanceDisplayingCard[i].SetCurrentTile(0);
		}
		
		SetupEpicChanceBonusPrizesAndWinAmount();
		
		iEpicChanceSubstate = TrueFalseHelper.NEXT_INIT;
		
		if(bInstaSpinsEnabled == true)
		{
			iEpicChanceSubstate = EpicMonopolyConstants.FS_STATE_TALLY;
		}
	}
	
	/// <summary>
	/// Zeroes the bonus win and removes any wheel, free-spins opening or storyboard entries from
	/// theSavedQueue. Stepping i back after RemoveAt keeps the entry that shifts into the freed
	/// slot from being skipped.
	/// </summary>
	private void PurgePreviousPrizes()
	{
		int i = 0;
		
		m_i64BonusWinAmount = 0L;
		
		for(i = 0; i < theSavedQueue.Size(); ++i)
		{
			BonusInformation theCurrBonus = theSavedQueue.At(i);
			
			if(theCurrBonus.iUniqueID == EpicMonopolyConstants.EPIC_CHANCE_WHEEL 
			   || theCurrBonus.iUniqueID == EpicMonopolyConstants.FREE_SPINS_OPENING 
			   || theCurrBonus.iUniqueID == EpicMonopolyConstants.FREE_SPINS_STORYBOARD)
			{
				theSavedQueue.RemoveAt(i);
				--i;
			}
		}
	}

	/// <summary>
	/// The award list must hold at least NUM_EPIC_CHANCE_BUTTON entries, and at least two. A
	/// multiplier as the first pick makes the second pick the prize. Otherwise the first pick is
	/// the prize, with a multiplier of 1.
	/// </summary>
	private void SetupEpicChanceBonusPrizesAndWinAmount()
	{
		PhantomArrayList<int> iAwardList = (mathModel as EpicMonopolyMathModel).GetChancePickList();
		int iFirstPickValue = iAwardList.At(0);
		int iSecondPickValue = iAwardList.At(1);
		int iWinAmount = 0;
		int i = 0;
		
		iEpicChanceCurrentWinningPrize = -1;
		
		pList_EpicChancePrizes.Clear();
		
		for(i = 0; i < EpicMonopolyConstants.NUM_EPIC_CHANCE_BUTTON; ++i)
		{
			pList_EpicChancePrizes.Add(iAwardList.At(i));
		}
		
		if(IsEpicChancePickAgainMultiplierPrize(iFirstPickValue))
		{
			iEpicChanceBonusMultiplier = iFirstPickValue;
			iEpicChanceBonusPrize = iSecondPickValue;
		}
		else
		{
			iEpicChanceBonusMultiplier = 1;
			iEpicChanceBonusPrize = iFirstPickValue;
		}
		
		if(IsEpicChanceCreditsPrize(iEpicChanceBonusPrize))
		{
			iWinAmount = iEpicChanceBonusPrize;
		}
		else if(iEpicChanceBonusPrize == -110)
		{
			iNumberOfAroundTheBoardRolls = 2 * 5;
			
			boardController.SendNumSpins(iNumberOfAroundTheBoardRolls);
			
			AddAroundTheBoardBonus(theSavedQueue);
		}
		else if(iEpicChanceBonusPrize == -5 || iEpicChanceBonusPrize == -10 || iEpicChanceBonusPrize == -25)
		{
			// The negative prize value is the free-spin count. For example, -25 stores 25 spins.
			iStoredFreeSpins = Mathf.Abs(iEpicChanceBonusPrize);
			
			AddFreeSpinsBonusToQueue(theSavedQueue);
		}
		
		// For example, a pick-again multiplier of 3, a credit prize of 20, a wheel multiplier of 1
		// and a bet per line of 5 add 300.
		m_i64BonusWinAmount += iEpicChanceBonusMultiplier * iWheelMultiplier * iWinAmount * m_iBetPerLine;
	}
	
	/// <summary>
	/// The cheat label is refreshed on every call. Substate steps run only once the Epic Chance
	/// dummy timer is idle. After NEXT_BEGIN the state is NEXT_CHOICE, which has no case here, so
	/// each update leaves it there until it is set to another value.
	/// </summary>
	private void UpdateEpicChanceBonus()
	{
		float fCurTime = PhantomUtil.PhantomGetTimeMS();
		
		pCheatWindow.SetCheatText(iCheatShowCurrentEpicChancePrizeListID, GetCheatCurrentEpicChancePrizeListString());
		
		if(pSprite_EpicChanceDummyTimer.ActionsComplete())
		{
			switch(iEpicChanceSubstate)
			{
				case TrueFalseHelper.NEXT_INIT:
				{
					if(bInstaSpinsEnabled == false)
					{
						fCurTime += PlayEpicChanceIntro(fCurTime);
						
						pSprite_EpicChanceDummyTimer.QueueDummyAction(fCurTime, 0f);
					}
					
					iEpicChanceSubstate = TrueFalseHelper.NEXT_BEGIN;
					
					break;
				}
				
				case TrueFalseHelper.NEXT_BEGIN:
				{				
					if(bInstaSpinsEnabled == false)
					{
						if(pPalette_EpicChanceButtons.GetActive() == false)
						{
							pPalette_EpicChanceButtons.SetActive(true);
						}
						
						assetMap_EpicMonopoly.pSample_en_US_ChancePickACard1.Play();
						assetMap_EpicMonopoly.pSample_ChanceMusic.Loop(100);
						
						pSprite_EpicChancePickACard.ClearActionsQueue();
						pSprite_EpicChancePickACard.QueueFade(fCurTime, 0f, 1f, 500f);
						
						pSprite_EpicChancePickACardADD.ClearActionsQueue();
						pSprite_EpicChancePickACardADD.SetPulse(fCurTime, 0f, 1f, CONST_FLOAT_ONE_SECOND, 0);
						
						pSprite_EpicChanceDummyTimer.QueueDummyAction(fCurTime, 0f);
					}
					
					iEpicChanceSubstate = TrueFalseHelper.NEXT_CHOICE;
				
					break;
				}
				
				case TrueFalseHelper.NEXT_FINISH:
				{
					// The prize comes from the front of the list, in math-model order, whichever
					// card was pressed. The first reveal therefore matches the first pick used in
					// SetupEpicChanceBonusPrizesAndWinAmount. Only the pressed card's button is
					// disabled.
					iEpicChanceCurrentWinningPrize = pList_EpicChancePrizes.PopFront();
					pPalette_EpicChanceButtons.SetChildActive(be_EpicChanceWinningCard.eventID, false);
					
					fCurTime += PlayEpicChanceWinningCardAnim(fCurTime);
					
					pSprite_EpicChanceDummyTimer.QueueDummyAction(fCurTime, 0f);
					
					// A pick-again multiplier sends the machine back to NEXT_BEGIN for another
					// pick. Any other prize hides the cards and starts the win countup.
					if(IsEpicChancePickAgainMultiplierPrize(iEpicChanceCurrentWinningPrize))
					{
						iEpicChanceSubstate = TrueFalseHelper.NEXT_BEGIN;
					}
					else
					{
						pPalette_EpicChanceButtons.SetActive(false);
						
						iEpicChanceSubstate = TrueFalseHelper.NEXT_END;
						
						pSlotCelebrationManager.DoPrePayCountup(m_i64BonusWinAmount, 500f, fCurTime);
					}
					
					break;
				}
				
				case TrueFalseHelper.NEXT_END:
				{
					// WAIT
					fCurTime += 1.0f * CONST_FLOAT_ONE_SECOND;
					
					// Waits one second, plays the greyed-out reveal of the remaining prizes, then
					// holds for another two seconds.
					fCurTime += PlayEpicChanceGreyPrizesAnim(fCurTime);
					
					fCurTime += 2000f;
			
					pSprite_EpicChanceDummyTimer.QueueDummyAction(fCurTime, 0f);
					
					iEpicChanceSubstate = TrueFalseHelper.NEXT_GODADLY_SHIT_WE_NEED_ANOTHER_STATE;
					
					break;
				}
				
				case TrueFalseHelper.NEXT_GODADLY_SHIT_WE_NEED_ANOTHER_STATE:
				{
					assetMap_EpicMonopoly.pSample_ChanceMusic.Stop();
					assetMap_EpicMonopoly.pSample_ChanceMusicEnd.Play();
					
					fCurTime += PlayEpicChanceOutro(fCurTime);
					
					pSprite_EpicChanceDummyTimer.QueueDummyAction(fCurTime, 0f);
					
					iEpicChanceSubstate = EpicMonopolyConstants.FS_STATE_TALLY;
					
					break;
				}
				
				case EpicMonopolyConstants.FS_STATE_TALLY:
				{
					// The bonus win is added to the chain total before the payout check. The
					// substate is then moved to 8, which no case here handles.
					lTotalWinFromWheelChain += m_i64BonusWinAmount;
		
					CheckPayoutStatus();
					
					iEpicChanceSubstate = 8;
					
					break;
				}
			}
		}
	}

}
}
