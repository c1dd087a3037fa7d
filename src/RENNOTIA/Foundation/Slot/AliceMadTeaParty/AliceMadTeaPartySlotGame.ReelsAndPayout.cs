using System;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.AliceMadTeaParty;
using UnityEngine;
using RENNOTIA.Foundation;
namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
	{
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);

			float messageTime = PhantomUtil.PhantomGetTimeMS();

			if(bSuperMadRespinEnabled)
			{
				HandleSuperMadRespinReelLanding(reel, row);
			}

			// The junk check is blocked on reel 0 and whenever the Dormice count still allows a
			// three-logo trigger on the 3rd or 5th reel. This check runs before the count is
			// updated for this reel.
			bool blockJunkCheck = false;
			if(!bGoingToTriggerSuperMadRespin && !bDoingSuperMadRespin)
			{
				if(0 == reel)
				{
					blockJunkCheck = true;
				}
				else if(iNumberOfBonusSymbolsLanded == 1 && reel == 2)			// only 1 Dormice logo has landed, and this is the 3rd reel: block junk
				{
					blockJunkCheck = true;
				}
				else if(iNumberOfBonusSymbolsLanded == 2 && reel == 4)			// only 2 Dormice logos have landed, and this is the 5th reel: block junk
				{
					blockJunkCheck = true;
				}
			}

			// Update bonus landed count
			if(GetNumberOfActualSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
			{
				// A reel adds at most one to the count, however many Dormice it shows.
				iNumberOfBonusSymbolsLanded++;
			}

			if(!bAWFullReelWildLocations[reel])
			{
				// Only rows 1 to 3 are visited. Rows that hold a Cat wild are skipped, and a reel
				// that holds an Alice full-reel wild skips the whole block, including the stop
				// sound.
				for(int ii = 1; ii < 4; ii++)
				{
					if(!bCatWildPositionTrackers[reel][ii])
					{
						if(blockJunkCheck)
						{
							PlayHitAnimationForSymbol(reel, ii, (int)SymbolIndex.Dormice);

							// Each trigger sample plays only when the Dormice count matches its
							// reel: the 1st logo on reel 0, the 2nd on reel 2, the 3rd on reel 4.
							if(0 == reel && 1 == iNumberOfBonusSymbolsLanded)
							{
								pSample_FSBonusTrigs[0].Play();
							}
							else if(2 == reel && 2 == iNumberOfBonusSymbolsLanded)
							{
								pSample_FSBonusTrigs[1].Play();
							}
							else if(4 == reel && 3 == iNumberOfBonusSymbolsLanded)
							{
								pSample_FSBonusTrigs[2].Play();
							}

							if(3 == iNumberOfBonusSymbolsLanded && 4 == reel)			// are we landing on our 3rd Dormice logo on the 5th Reel? YER! Bonus time!
							{
								for(int jj = 0; jj < m_iNumberOfReels; jj++)
								{
									if(!m_bDoingFreeSpins && !bTestFreeSpins && !bInstaSpinsEnabled)
									{
										pSprite_FSBonusSymbolTrigger[jj].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(jj, GetSymbolRowOnReel(jj, (int)SymbolIndex.Dormice), m_eSlotType));
										pSprite_FSBonusSymbolTrigger[jj].QueueFade(messageTime + fReelBounceTime, 0.0f, 1.0f, 0.0f);
										pSprite_FSBonusSymbolTrigger[jj].QueueStartAnimation(messageTime + fReelBounceTime);
									}
								}
							}
						}

						PlayHitAnimationForSymbol(reel, ii, (int)SymbolIndex.Empty);
					}
				}

				if(!bDoingSuperMadRespin)
				{
					pSample_ReelStop.Play(70);
				}
			}

			// Stop Music & Animate Sprites
			if(4 == reel)
			{
				if(bAWHasTriggeredBonus)
				{
					pSprite_AWBackdrop.QueueFade(messageTime, 1.0f, 0.0f, 150.0f);

					if(iNumWildsThrown < 3)
					{
						if(!bInstaSpinsEnabled)
						{
							pSprite_AWAlice.QueueScale(messageTime, 1.0f, 0.0f, 500.0f);
							pSprite_AWAlice.QueueMove(messageTime, pPoint_AliceMid, pPoint_AliceShrink, 500.0f);
							pSprite_AWAliceDisappears.QueueFade(messageTime, 0.0f, 1.0f, 0.0f);
							pSprite_AWAliceDisappears.QueueTileMapAnimation(messageTime, 0, 8, 16.0f);
						}
					}
					else
					{
						if(!bInstaSpinsEnabled)
						{
							pSprite_AWAlice.QueueFade(messageTime, 1.0f, 0.0f, 500.0f);
						}
					}

					// This delay matches the 500 ms shrink or fade plus a margin, so the music
					// swap starts after Alice leaves.
					messageTime = messageTime + 562.5f;

					for(int jj = 0; jj < 3; jj++)
					{
						if(!bInstaSpinsEnabled)
						{
							pSprite_WhiteBackdrop.QueueFadeOutSound(messageTime, 0.0f, pSamples_AWFeatureMusic[jj], false);
							pSprite_WhiteBackdrop.QueuePlaySound(messageTime, pSample_AWStinger);
						}
					}

					// Alice is reset at the same moment to full scale at the middle point, ready
					// for the next appearance.
					if(iNumWildsThrown < 3 && !bInstaSpinsEnabled)
					{
						pSprite_AWAliceDisappears.QueueFade(messageTime, 1.0f, 0.0f, 0.0f);
						pSprite_AWAlice.QueueFade(messageTime, 1.0f, 0.0f, 0.0f);
						pSprite_AWAlice.QueueScale(messageTime, 0.0f, 1.0f, 0.0f);
						pSprite_AWAlice.QueueMove(messageTime, pPoint_AliceShrink, pPoint_AliceMid, 0.0f);
					}

					bAWHasTriggeredBonus = false;
				}
				else if(bCatHasTriggeredBonus)
				{
					if(!bInstaSpinsEnabled)
					{
						pSprite_WhiteBackdrop.QueueFadeOutSound(messageTime, 0.0f, pSample_CatMusicLoop, false);
						pSprite_WhiteBackdrop.QueuePlaySound(messageTime, pSample_CatMusicEnd);
						pSprite_CatShrug.QueueFade(messageTime, 0.0f, 1.0f, 0.0f);
						pSprite_CatShrug.QueueTileMapAnimation(messageTime, 0, 40, fIdleFrameRate);
						messageTime = messageTime + 3416.6667f;
						pSprite_CatShrug.QueueFade(messageTime, 1.0f, 0.0f, 0.0f);
					}

					bCatHasTriggeredBonus = false;
				}
				else if(bCaterpillarHasTriggeredBonus)
				{
					bCaterpillarHasTriggeredBonus = false;
				}
			}

			// During the Alice bonus, a full-reel wild on the next reel releases the next two
			// reels to stop. Because reel is less than 3, reel+2 stays within the five reels.
			if(bAWHasTriggeredBonus && reel < 3 && bAWFullReelWildLocations[reel+1] == true)
			{
				slotReels[reel+1].SetOKToStopSpinning(true);
				slotReels[reel+2].SetOKToStopSpinning(true);
			}
		}

		protected override int GetNewReelStop(int reel)
		{
			// The strip draw is rotated back by two positions modulo 22: a weighted ID of 0 gives
			// stop 20, 1 gives 21, 2 gives 0. This assumes a 22-stop strip for every reel.
			int stop = (mathModel.reelStopWeights[reel].GetRandomID() + 20) % 22;

			// hack
			if(PhantomGame.CONFIG_IsCheatingEnabled && !m_bDoingFreeSpins && !bTestFreeSpins)
			{
				if(CONFIG_TestSuperMadRespin && reel == 0)
				{
					stop = 1;
				}
			}

			return stop;
		}
		
		public int GetNumberOfActualSymbolsOnReel(int reel, int symbol, bool bCountWild)
		{
			int count = 0;
	
			int iStopRowCount = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType);
			int start = 1;
			
			for(int ii = start; ii <= iStopRowCount; ii++)
			{
				// Rows 1 through the row count are read past iFinalReelStop, wrapping around the
				// strip, so row 0 is never counted. With a 3-row layout and a stop of 21 on a
				// 22-stop strip, the rows read are 0, 1 and 2.
				int iSymbol = slotReels[reel].iReelStrip[(slotReels[reel].iFinalReelStop + ii) % slotReels[reel].GetNumberOfStops()];

				// If we are doing insta-spins we need to grab the next reels stop position and retreive the index from that position on the reel.
				if(bInstaSpinsEnabled)
				{
					// Insta-spins set the reel position without running a spin, so the landed
					// symbols are read from iNextReelStop rather than iFinalReelStop.
					iSymbol = slotReels[reel].iReelStrip[(slotReels[reel].iNextReelStop + ii) % slotReels[reel].GetNumberOfStops()];
				}

				if(iSymbol == symbol || (bCountWild && SymbolIsWild(iSymbol)))
				{
					count++;
				}
			}
	
			return count;
		}

		public int GetNumberOfActualSymbolsThrough(int reelExclusive, int symbol, bool bCountWild)
		{
			int count = 0;
	
			for(int jj = 0; jj < reelExclusive; jj++)
			{
				int iStopRowCount = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType);
				int start = 1;
	
				for(int ii = start; ii <= iStopRowCount; ii++)
				{
					// This always reads iFinalReelStop, even during insta-spins, unlike
					// GetNumberOfActualSymbolsOnReel.
					int iSymbol = slotReels[jj].iReelStrip[(slotReels[jj].iFinalReelStop + ii) % slotReels[jj].GetNumberOfStops()];
					if(iSymbol == symbol || (bCountWild && SymbolIsWild(iSymbol)))
					{
						count++;
					}
				}
			}
	
			return count;
		}

		private void PlayHitAnimationForSymbol(int reel, int row, int iSymbolType)
		{
			float time = PhantomUtil.PhantomGetTimeMS();

			if(GetSymbolImageIndex(reel, row) == iSymbolType)
			{
				float fAnimationDuration = 225.0f;
				time = time + fReelBounceTime;

				pSprites_SymbolHitAnimations[iSymbolType][reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType));
				pSprites_SymbolHitAnimations[iSymbolType][reel].QueueFade(time, 0.0f, 0.65f, 0.0f);
				pSprites_SymbolHitAnimations[iSymbolType][reel].QueueScale(time, 0.57f, 1.25f, fAnimationDuration);

				time = time + fAnimationDuration;

				pSprites_SymbolHitAnimations[iSymbolType][reel].QueueFade(time, 0.65f, 0.0f, 100);
				pSprites_SymbolHitAnimations[iSymbolType][reel].QueueScale(time, 1.25f, 1.0f, 100);
			}
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
		}

		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			// Free Spin, Queen of Hearts multiplier
			if(m_bDoingFreeSpins || bTestFreeSpins)
			{
				if(bFSMultiplierWasPicked)
				{
					string totalText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon, m_iBetPerLine >= 100, true, 1);
					// The base payout shown is the total divided by the picked multiplier, using
					// integer division. For example, 1000 at x3 shows 333.
					string payoutText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon / iFSPickemMultipler, m_iBetPerLine >= 100, true, 1);
					return "Line " + paylineIndex + " Pays " + payoutText + " x " + iFSPickemMultipler + " = " + totalText;
				}
			}

			if(bNeedsToUseCaterpillarMultiplier)
			{
				string totalText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon, m_iBetPerLine >= 100, true, 1);
				string payoutText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies((creditsWon / GetMultiplierForPayout()), m_iBetPerLine >= 100, true, 1);
				return "Line " + paylineIndex + " Pays " + payoutText + " x " + GetMultiplierForPayout() + " = " + totalText;
			}

			return "Line " + paylineIndex + " Pays " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon, m_iBetPerLine >= 100, true, 1);
		}

		public override string GetBonusPaidText(long credits)
		{
			if(iMadHatterMultiplier > 1 && 1 == iLastActiveBonus)
			{
				string totalText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, m_iBetPerLine >= 100, true, 1);
				string payoutText = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits / iMadHatterMultiplier, m_iBetPerLine >= 100, true, 1);
				return "Bonus Pays " + payoutText + " x " + iMadHatterMultiplier + " = " + totalText;
			}
			return "Bonus Pay " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, m_iBetPerLine >= 100, true, 1);
		}

		public override string GetFreeSpinsPaidText(long credits)
		{
			return "Free Spins Pay " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, m_iBetPerLine >= 100, true, 1);
		}

		public override void SetMessageText(string text, PhantomColor color)
		{
			if(CONFIG_UseAliceMobileWinMeter)
			{
				obderelMessageCenterText.SetText(text);
			}
		}

		public override void SetMessagePosition(float x, float y)
		{
			// do nothing
		}

		public override int GetMultiplierForPayout()
		{
			// Free Spin, Queen of Hearts multiplier
			if(m_bDoingFreeSpins || bTestFreeSpins)
			{
				if(bFSMultiplierWasPicked)
				{
					return iFSPickemMultipler;
				}
			}

			if(bNeedsToUseCaterpillarMultiplier)
			{
				// The caterpillar target maps to multipliers 2 through 10. Target 9 returns 15, and
				// target 10 returns 20. Any other value falls through to the base multiplier.
				switch(iCaterpillarTargetMultiplier)
				{
				case 0:return 2;
				case 1:return 3;
				case 2:return 4;
				case 3:return 5;
				case 4:return 6;
				case 5:return 7;
				case 6:return 8;
				case 7:return 9;
				case 8:return 10;
				case 9:return 15;
				case 10:
					return 20;
				}
			}

			return base.GetMultiplierForPayout();
		}

		// AMBIENT MUSIC
		public override PhantomSample GetStoryboardMusicFilename()
		{
			// Each call alternates between the two ambient tracks.
			iCurrentAmbientMusicTrack = (iCurrentAmbientMusicTrack + 1) % 2;
	
			return pSamples_AmbientMusic[iCurrentAmbientMusicTrack];
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{
			if(bIsStoryboardMusicPlaying == false && !m_bDoingFreeSpins && !bTestFreeSpins && !bDoingSuperMadRespin)
			{
				m_pSampleStoryBoardMusic = GetStoryboardMusicFilename();
				base.StartStoryboardMusic(fFadeInTime);
				bIsStoryboardMusicPlaying = true;
			}
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			if( m_bDoingFreeSpins || bTestFreeSpins || bDoingSuperMadRespin || GetCurrentBonusID() == (int)BonusIndex.Hatter || GetCurrentBonusID() == (int)BonusIndex.Queen || GetCurrentBonusID() == (int)BonusIndex.Alice
			      || bAWHasTriggeredBonus || bCatHasTriggeredBonus || bCaterpillarHasTriggeredBonus || GetCurrentBonusID() == 8 )
			{
				bIsStoryboardMusicPlaying = false;
				base.StopStoryboardMusic(fFadeOutTime);
			}
		}

		public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
		{	
			// Big win?
			if(GetTotalWinAmount() > 100 * m_iBetPerLine * m_iPaylinesBetCount)
			{
				return pSample_BigWin;
			}
			else if(GetTotalWinAmount() > 25 * m_iBetPerLine * m_iPaylinesBetCount)
			{
				return pSample_SuperBigWin;
			}
	
			switch(eType)
			{	
				default:
				 	return base.GetCounterLoopSFXFilename(eType);
					
				case CreditCounterLoopTypes.NORMAL:
					return pSamples_CounterLoops[0];
				case CreditCounterLoopTypes.SMALL_JACKPOT:
					return pSamples_CounterLoops[1];
				case CreditCounterLoopTypes.LARGE_JACKPOT:
					return pSamples_CounterLoops[2];
			}
		}

		public override PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
		{
			switch(eType)
			{	
				default:
				 	return base.GetStingerSFXFilename(eType);
					
				case CreditCounterLoopTypes.NORMAL:
					return pSamples_Stingers[0];
				case CreditCounterLoopTypes.SMALL_JACKPOT:
					return pSamples_Stingers[1];
				case CreditCounterLoopTypes.LARGE_JACKPOT:
					return pSamples_Stingers[2];
			}
		}

		public override void PlayPayingOutSound()
		{
			PhantomSample pSampleCounterLoop = null;
			PhantomSample pSampleStinger = null;
			CreditCounterLoopTypes eLoopType;

			// Calculate what level our multipler is
			long lPayout = GetTotalWinAmount() / m_iBetPerLine;
			int iMultiplier = 0;

			// 25x
			if(lPayout > 10000000)
			{
				iMultiplier = 19;
			}
			// 11x
			else if(lPayout > 1500)
			{
				iMultiplier = 18;
			}
			// 10x
			else if(lPayout > 1250)
			{
				iMultiplier = 17;
			}
			// 9x
			else if(lPayout > 1000)
			{
				iMultiplier = 16;
			}
			// 8x
			else if(lPayout > 800)
			{
				iMultiplier = 15;
			}
			// 7x
			else if(lPayout > 520)
			{
				iMultiplier = 14;
			}
			// 6x
			else if(lPayout > 281)
			{
				iMultiplier = 13;
			}
			// 5.5x
			else if(lPayout > 241)
			{
				iMultiplier = 12;
			}
			// 5x
			else if(lPayout > 201)
			{
				iMultiplier = 11;
			}
			// 4x
			else if(lPayout > 161)
			{
				iMultiplier = 10;
			}
			// 3.2x
			else if(lPayout > 129)
			{
				iMultiplier = 9;
			}
			// 3.0x
			else if(lPayout > 97)
			{
				iMultiplier = 8;
			}
			// 2.0x
			else if(lPayout > 65)
			{
				iMultiplier = 7;
			}
			// 1.5x
			else if(lPayout > 41)
			{
				iMultiplier = 6;
			}
			// 1.3x
			else if(lPayout > 33)
			{
				iMultiplier = 5;
			}
			// 1.0x
			else if(lPayout > 25)
			{
				iMultiplier = 4;
			}
			// 0.65x
			else if(lPayout > 17)
			{
				iMultiplier = 3;
			}
			// 0.35x
			else if(lPayout > 9)
			{
				iMultiplier = 2;
			}
			// 0x
			else
			{
				iMultiplier = 1;
			}

			// Check what the player's current bet is
			if(m_iBetPerLine * m_iPaylinesBetCount > (m_iNumberOfPaylines * GetMaxBetPerLine()) * 0.6666666666666666)
			{
				iMultiplier++;
			}
			else if(m_iBetPerLine * m_iPaylinesBetCount < (m_iNumberOfPaylines * GetMaxBetPerLine()) * 0.3333333333333333)
			{
				iMultiplier--;
			}

			// IMPORTANT, In the base game this is handled by the MIDI and returns HIGH, MIDDLE, or SMALL
			if(iMultiplier <= 0)
			{
				iMultiplier = 1;
			}
			else if(iMultiplier > 19)
			{
				iMultiplier = 19;
			}

			// iMultiplier maps to our music files we created, one file is a 1 second where the counter is in a 
			// certain multiplier range of the bet.  Try and guess how many seconds the counter is going to run
			// for, then prepare our music flags to fade to that counter.. we can do this because the MIDI 
			// always maps against the same bill mechanism.

			switch(iMultiplier)
			{
				default:
				{
					m_fFreeSpinsMusicFadeInDelay = 0.0f;
				}
				break;
					
				// 1 second
				case 1:
					m_fFreeSpinsMusicFadeInDelay = 0.0f;
				break;
				// 2 seconds
				case 2:
					m_fFreeSpinsMusicFadeInDelay = 0.0f;
				break;
				// 7 seconds
				case 3:
					m_fFreeSpinsMusicFadeInDelay = 450.0f;
				break;
				// 9 seconds
				case 4:
					m_fFreeSpinsMusicFadeInDelay = 900.0f;
				break;
				// 11 seconds
				case 5:
					m_fFreeSpinsMusicFadeInDelay = 1200.0f;
				break;
				// 13 seconds
				case 6:
					m_fFreeSpinsMusicFadeInDelay = 1500.0f;
				break;
				// 16 seconds
				case 7:
					m_fFreeSpinsMusicFadeInDelay = 2400.0f;
				break;
				// 18 seconds
				case 8:
					m_fFreeSpinsMusicFadeInDelay = 2800.0f;
				break;
				// 21 seconds
				case 9:
					m_fFreeSpinsMusicFadeInDelay = 3500.0f;
				break;
				// 23 seconds
				case 10:
					m_fFreeSpinsMusicFadeInDelay = 3700.0f;
				break;
				// 27 seconds
				case 11:
					m_fFreeSpinsMusicFadeInDelay = 5400.0f;
				break;
				// 30 seconds
				case 12:
					m_fFreeSpinsMusicFadeInDelay = 6800.0f;
				break;
				// 34 seconds
				case 13:
					m_fFreeSpinsMusicFadeInDelay = 9800.0f;
				break;
				// 43 seconds
				case 14:
					m_fFreeSpinsMusicFadeInDelay = 15500.0f;
				break;
				// 54 seconds
				case 15:
					m_fFreeSpinsMusicFadeInDelay = 22250.0f;
				break;
				// 60 seconds
				case 16:
					m_fFreeSpinsMusicFadeInDelay = 28000.0f;
				break;
				// 99 seconds, guess 66 seconds
				case 17:
					m_fFreeSpinsMusicFadeInDelay = 34000.0f;
				break;
				// 99 seconds
				case 18:
					m_fFreeSpinsMusicFadeInDelay = 36865.0f;
				break;

				case 19:
					m_fFreeSpinsMusicFadeInDelay = 36865.0f;
				break;

			}

			// Prepare our music logic
			float fNumCHardCoins = lPayout / ( m_iPaylinesBetCount + m_iFeatureBet );

			m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();

			if(m_bDoingFreeSpins)
			{
				m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
			}
			else
			{
				m_iCreditCounterStartValue = m_iCredits;
			}
			m_iCreditCounterWinValue = GetTotalWinAmount();
			m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			m_bShouldDoFreeSpinMusicFadeIn = true;

			if(GetTotalBetAmount() > 0)
			{
				// Decide which payout noise we should play
				if(fNumCHardCoins >= 18)
				{
					eLoopType = CreditCounterLoopTypes.LARGE_JACKPOT;
				}
				else  if(fNumCHardCoins >= iMaxCharDelay)
				{
					eLoopType = CreditCounterLoopTypes.SMALL_JACKPOT;
				}
				else
				{
					eLoopType = CreditCounterLoopTypes.NORMAL;
				}

				// Get our sfx
				pSampleCounterLoop = GetCounterLoopSFXFilename(eLoopType);
				pSampleStinger = GetStingerSFXFilename(eLoopType);
	
				// Play our sfx
				if(payoutMusic != null && pSampleCounterLoop != null)
				{
					payoutMusic.Start(pSampleCounterLoop, pSampleStinger, 125);
				}
			}
		}
	
		public override bool OkToFireBetOnePayline()
		{
			return false;
		}
	
		public override void StopCreditCounterLoop(bool bPauseCreditCounterLoop)
		{
			if(!bPauseCreditCounterLoop)
			{
				payoutMusic.Stop();
				pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			}
		}

		public override void UpdatePayingOutState()
		{
			// If the user bet 1 line on the alice slots, then in most cases that means all the credits he spent
			// was on bonus spins, thus we want to insta-pay out the credits as in the machine.
			if(bInstaSpinsEnabled)
			{
				m_fCreditPaidOutTimer = 0;
				m_iWinAmount += m_i64CreditsToPayout;
				m_iCredits 	 += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;
				m_bShownAllWinningPaylines = true;
				
				if(m_bShownAllWinningPaylines)
				{
					m_fStateUpdateTimer = 0;
				}	
			}
			
			float fCounterValue = 15;
			
			if(PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > fCounterValue)
			{
				if(m_i64CreditsToPayout > 0)
				{
					long payoutThisFrame = m_i64CreditsToPayout;
					// We want to calculate what the desirec payout should be, if we need to 
					// snap it to some type of denomination

					double fPercentage = 0;
					if(m_fFreeSpinsMusicFadeInDelay > 0)
					{	
						// The fraction of the fade delay that has elapsed drives the counter. With
						// a delay of 0, fPercentage stays 0 and the whole remainder pays at once.
						fPercentage = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;
					}
			
					if(fPercentage > 1)
					{
						fPercentage = 1;
					}
					else if(fPercentage < 0)
					{
						fPercentage = 0;
					}
			
					if(m_fFreeSpinsMusicFadeInDelay > 0)
					{
						// The target amount is the start credits plus the elapsed share of the
						// win. Subtracting the current credits gives this frame's step.
						payoutThisFrame = (long)(fPercentage * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);
					}
		
					// We don't have enough credits to pay out the "rounded up" 
					// "credits" that the counter sound has suggested, so just give the player what remains.
					if(m_i64CreditsToPayout >= payoutThisFrame)
					{
						m_iWinAmount += payoutThisFrame;
						m_iCredits += payoutThisFrame;
						m_i64CreditsToPayout -= payoutThisFrame;
					}
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_iCredits += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
		
				if(m_i64CreditsToPayout == 0)
				{
					pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
		
					bShowingWinAnimation = false;
					StopCreditCounterLoop();
					if(!m_bShownAllWinningPaylines)
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
		
					if(m_bNeedToCheckPayoutStatus)
					{
						CheckPayoutStatus();
					}
				}
		
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		public override void UpdateFreeSpinsPayingOutState()
		{
			if(bInstaSpinsEnabled)
			{
				m_fCreditPaidOutTimer = 0;
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;
				m_bShownAllWinningPaylines = true;

				if(m_bShownAllWinningPaylines)
				{
					m_fStateUpdateTimer = 0;
				}
			}
		
			if(PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15)
			{
				if(m_i64CreditsToPayout > 0)
				{
					long payoutThisFrame = m_i64CreditsToPayout;
					// When the delay is 0, this division produces infinity or NaN. The clamps and
					// the delay check below keep it from being used.
					float fPercentage = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;
		
					if(fPercentage > 1)
					{
						fPercentage = 1;
					}
					else if(fPercentage < 0)
					{
						fPercentage = 0;
					}
		
					if(m_fFreeSpinsMusicFadeInDelay > 0)
					{
						payoutThisFrame = (long)(fPercentage * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_i64FreeSpinWinAmount);
					}
		
					// We need to check if we are dealing with a full denomination or a not. (AMTP is set up to handle full dollar denominations and below). We do this by checking the base bet of the game.
					if (m_iBetPerLine >= 100) 
					{
						if(payoutThisFrame < 100)
						{
							payoutThisFrame = 100;
						}
						
						payoutThisFrame -= (payoutThisFrame % 100);
					}
		
					// We don't have enough credits to pay out the "rounded up" 
					// "credits" that the counter sound has suggested, so just give the player what remains.
					if(!bInstaSpinsEnabled)
					{
						if(m_i64CreditsToPayout >= payoutThisFrame)
						{
							m_iWinAmount += payoutThisFrame;
							m_i64FreeSpinWinAmount += payoutThisFrame;
							m_i64CreditsToPayout -= payoutThisFrame;
						}
						else
						{
							m_iWinAmount += m_i64CreditsToPayout;
							m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
							m_i64CreditsToPayout = 0;
						}
					}
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
		
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
		
				if(m_i64CreditsToPayout == 0)
				{
					bShowingWinAnimation = false;
					StopCreditCounterLoop();
					if(!m_bShownAllWinningPaylines)
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
		
					// Free-spin payout status is only checked after two seconds without a credit
					// update.
					if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000)
					{
						CheckPayoutStatus();
					}
				}
		
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
			UpdateMusicFreeSpinsPayingOutState();
		}

		public override float GetReelSpinDuration(int reel)
		{
			float fDuration = 500.0f;
	
			if(m_bDoingSkillStop)
			{
				return 0.0f;
			}
			
			if(bDoingAnticipation)
			{
				fDuration += 1500.0f;
			}

			if(slotReels[reel].bDoingReelSlowDown == true)
			{
				fDuration += 1400.0f;
			}

			return fDuration;
		}

		public override bool OkayToDoSkillStop()
		{
			if(bDoingSuperMadRespin)
			{
				// During the respin, a skill stop is allowed in the DROP substate or while the
				// reels are spinning, and only once.
				if((eRespinSubgameState != SubgameStates.DROP && m_eGameState != GameStates.SPINNING_REELS) || m_bDoingSkillStop || !SlotGame.CONFIG_enableSkillStops)
				{
					return false;
				}

				return true;
			}
			else
			{
				// A skill stop is blocked while any Alice, Cat or Caterpillar feature is pending
				// or playing.
				if(bAWHasTriggeredBonus || bAWIsGoingToTriggerBonus || bCatHasTriggeredBonus || bCatIsGoingToTriggerBonus || bCaterpillarHasTriggeredBonus || bCaterpillarIsGoingToTriggerBonus)
				{
					return false;
				}
				else
				{
					return base.OkayToDoSkillStop();
				}
			}
		}

		protected override void InstaSpinReels(bool bNeedToBroadcastSpinStarted)
		{
			if(bNeedToBroadcastSpinStarted)
			{
				// Made sure we specifically start the spins in order, so that Stella Lupa can respond to wins on reels properly.
				SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), ((m_bDoingFreeSpins) || (!PaidForSpin())), GetTotalFeatureBet(), m_iLinesPerBet));			
			}
			
			// Spin our reels in a linear fashion
			for(int ii = 0; ii < m_iNumberOfReels; ii++)
			{
				if(!IsReelLocked(ii))
				{
					if(bShouldNextSpinBeCheat)
					{
						slotReels[ii].SetReelPosition(iCheatSymbols[ii]);
					}
					else
					{
						slotReels[ii].SetReelPosition(GetNewReelStop(ii));
					}
				}
			}
	
			bShouldNextSpinBeCheat = false;
		}
		
		private void SetAllReelsToSpinBase(bool bNeedToBroadcastSpinStarted)
		{
			StartStoryboardMusic();
			if(bInstaSpinsEnabled)
			{
				// Spin our reels with no anticipation in a linear fashion
				InstaSpinReels(bNeedToBroadcastSpinStarted);
			}
			else
			{
				// Made sure we specifically start the spins in order, so that Stella Lupa can respond to wins on reels properly.
				SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), ((m_bDoingFreeSpins) || (!PaidForSpin())), GetTotalFeatureBet(), m_iLinesPerBet));
			
				// Spin our reels in a linear fashion
				for(int ii = 0; ii < m_iNumberOfReels; ii++)
				{
					if(!IsReelLocked(ii))
					{
						if(bShouldNextSpinBeCheat)
						{
							// Each reel starts 150 ms after the previous one, so reel 4 starts 600
							// ms after reel 0.
							slotReels[ii].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150.0f*ii, GetReelSpinDuration(ii), iCheatSymbols[ii], ReelSpinDirections.FORWARDS);
						}
						else
						{
							slotReels[ii].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150.0f*ii, GetReelSpinDuration(ii), GetNewReelStop(ii), ReelSpinDirections.FORWARDS);
						}
					}
				}
			}
	
			bShouldNextSpinBeCheat = false;
	
			PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
	
			// This loop always covers exactly five reels, whatever m_iNumberOfReels is.
			for(int i = 0; i < 5; i++)
			{
				slotReels[i].bAlwaysAdjustWhenStopping = true;
			}
	
			if(!m_bDoingFreeSpins && storyboardOn == true)
			{
				spinMusic = reelSpinSamples[UnityEngine.Random.Range(0, m_iNumberOfReelSpinSamples)];
				spinMusic.Play();
			}
		}

		// We need to ensure that when we re-evaluate the spin that we don't create an infinite loop situation where the condition is never met. 
		// Example: Super MadRespin simultaneous triggering Free Spins. Will never meet condition.
		private void RespinReelsUntilNoMadRespinAndNoFreeSpinBonus()
		{
			int iReel = 0;
			int totalBonusLanded = 0;
			int numSuperMadRespins = 0;
			
			for(iReel = 0; iReel < m_iNumberOfReels; iReel++)
			{
				totalBonusLanded += GetNumberOfActualSymbolsOnReel(iReel, (int)SymbolIndex.Dormice, false);
			}

			numSuperMadRespins = GetNumberOfActualSymbolsOnReel(0, (int)SymbolIndex.Rabbit, false);

			// Keep respinning the reels until we no longer have Free Spins or Super MadRespins bonuses.
			while(numSuperMadRespins == 3 || totalBonusLanded == 3)
			{
				numSuperMadRespins = 0;
				totalBonusLanded = 0;

				// Passing false here keeps the respin from broadcasting another spin-start event
				// for the same spin.
				SetAllReelsToSpinBase(false);

				numSuperMadRespins = GetNumberOfActualSymbolsOnReel(0, (int)SymbolIndex.Rabbit, false);

				for(iReel = 0; iReel < m_iNumberOfReels; iReel++)
				{
					totalBonusLanded += GetNumberOfActualSymbolsOnReel(iReel, (int)SymbolIndex.Dormice, false);
				}
				
			}
		}

		public override void SetAllReelsToSpin()
		{
			// Had to split SetAllReelsToSpin() up in order to re-evaluate the SetAllReelsToSpinBase(). I had to do this because the SetAllReelsToSpin() called SetAllReelsToSpinBase() which called SetAllReelsToSpin().
			SetAllReelsToSpinBase(true);
			
			int iRabbitBonusCount 	= 0;
			int iMouseBonusCount	= 0;
			int reel				= 0;
	
			// If we're live, check if we're supposed to trigger a bonus game.	Test bonus games handle this elsewhere.
			if(!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				// Extended the BonusFeature debug functionality
				if( bTestBaseGameOnly || TestBonusBankFeature())
				{
					// Only the test configurations re-roll a spin that would trigger Super
					// MadRespin or free spins, so the spin lands in a plain base-game outcome.
					RespinReelsUntilNoMadRespinAndNoFreeSpinBonus();
				}
			}
			
			// Mark if we are going to bonus
			iRabbitBonusCount = GetNumberOfActualSymbolsOnReel(0, (int)SymbolIndex.Rabbit, false);
	
			// Three Rabbits on reel 0 arm Super MadRespin. The flag is only ever set here and
			// never cleared in this method.
			if(iRabbitBonusCount == 3 && !bGoingToTriggerSuperMadRespin)
			{
				bGoingToTriggerSuperMadRespin = true;
			}
			
			for(reel = 0; reel < m_iNumberOfReels; reel++)
			{
				iMouseBonusCount += GetNumberOfActualSymbolsOnReel(reel, (int)SymbolIndex.Dormice, false);
			}
	
			if(iMouseBonusCount > 2)
			{
				bGoingToTriggerFreeSpins = true;
			}
	
			// A feature bonus is only rolled when no respin or free spins are pending or active.
			// Otherwise the target is cleared to -1, so none of the bonus flags below are set.
			if(!bGoingToTriggerSuperMadRespin && !bGoingToTriggerFreeSpins && !m_bDoingFreeSpins && !bTestFreeSpins && !bDoingSuperMadRespin && !bTestBaseGameOnly)
			{
				// Check if we landed the bonus
				SetBonusToTrigger();
			}
			else
			{
				iAMTPBonusToTrigger = -1;
			}
	
			// Turn on Bonus Flags
			if(iAMTPBonusToTrigger == (int)BonusIndex.Alice)
			{
				bAWIsGoingToTriggerBonus = true;
			}
			else if(iAMTPBonusToTrigger == (int)BonusIndex.Cat)
			{
				bCatIsGoingToTriggerBonus = true;
			}
			else if(iAMTPBonusToTrigger == (int)BonusIndex.Caterpillar)
			{
				bCaterpillarIsGoingToTriggerBonus = true;
			}

			for(reel = 0; reel < m_iNumberOfReels; reel++)
			{
				slotReels[reel].fSpinPixelsPerSecond = 0.002f;
			}

			// Make sure Alice is on the screen.
			if(!bIdleAliceIsPresent && !m_bDoingFreeSpins && !bTestFreeSpins && !bDoingSuperMadRespin && 
			   !bAWIsGoingToTriggerBonus && !bCatIsGoingToTriggerBonus && !bCaterpillarIsGoingToTriggerBonus)
			{
				bIdleAliceNeedsToAppear = true;
			}

			// Check Instaspins
			if(bInstaSpinsEnabled)
			{
				if(bAWIsGoingToTriggerBonus)
				{
					TriggerAliceBonus();
				}
				else if(bCatIsGoingToTriggerBonus)
				{
					TriggerCatBonus();
				}
				else if(bCaterpillarIsGoingToTriggerBonus)
				{
					TriggerCaterpillarBonus();
				}

				// Insta-spins never get real landing events, so each reel is landed here by hand,
				// in order, using row 0.
				for(int i = 0; i < m_iNumberOfReels; i++)
				{
					HandleReelLandedEvent(i, 0);
				}
			}

			RecordSlotAnalyticsThisSpin();
		}
	
		// Extended the BonusFeature debug functionality
		private bool TestBonusBankFeature()
		{
			return (CONFIG_TestMadHatterBonus || CONFIG_TestQueenBonus || CONFIG_TestAliceBonus || CONFIG_TestCatBonus || CONFIG_TestCaterpillarBonus);
		}

		public override void UpdateOKToStopSpinningReels()
		{
			// See if we're done animating our wild symbols before
			// we allow our reels to switch to slow motion
			if((pSprite_AWDummyTimer.ActionsComplete()) &&
				(pSprite_CatDummyTimer.ActionsComplete()) &&
				(pSprite_CaterpillarDummyTimer.ActionsComplete()))
			{
				slotReels[0].SetOKToStopSpinning(true);
			}
			else
			{
				slotReels[0].SetOKToStopSpinning(false);
			}
	
			for(int i = 0; i < m_iNumberOfReels - 1; i++)
			{
				if(!slotReels[i].IsSpinning())
				{
					slotReels[i+1].SetOKToStopSpinning(true);
				}
			}
		}

		public override void DoSkillStop()
		{
			if(bGoingToTriggerSuperMadRespin && OkayToDoSkillStop())
			{
				m_bDoingSkillStop = true;

				// By default, it picks the next position as a stop position.	Back it up one
				// since it will have already decremented our reel to bring up the next symbol.
				slotReels[0].iNextReelStop = (slotReels[0].iFinalReelStop + SlotUtilityFunctions.GetSlotAdjustCount(m_eSlotType)) % slotReels[0].iMaxReelStop;
				slotReels[0].bOKToStopSpinning = true;
				slotReels[0].fReelSpinEndTime = PhantomUtil.PhantomGetTimeMS();
			}
			else
			{
				base.DoSkillStop();
			}
		}

		public override int GetSymbolImageIndex(int reel, int row)
		{
			// Queen overlays, Alice full-reel wilds and Cat wild positions all draw as the wild
			// image, whatever symbol is underneath.
			if(bQueenWildOverlayPositions[reel][row] || bAWFullReelWildLocations[reel] || bCatWildPositionTrackers[reel][row])
			{
				return GetWildSymbol();
			}

			return base.GetSymbolImageIndex(reel, row);
		}


	}

}
