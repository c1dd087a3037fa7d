using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	/// <summary>
	/// Celebrations for the 5x4 G+ games. Each win gets one of 19 count-up tiers, chosen from the
	/// win in bets per line and the bet size, and levels 1 to 3 drive the big, super and mega win
	/// sprites and sounds.
	/// </summary>
	public class HydraGPlusFiveByFourSlotCelebrations : HydraGPlusSlotCelebrations
	{
		protected int iBangupIndex;
		protected bool bUseFullAnimations;
		/// <summary>
		/// Both arrays are read at iBangupIndex - 1, with the index kept in 1 to 19. Arrays passed
		/// to SetBangups or SetStingers replace these whole, so they need 19 slots.
		/// </summary>
		protected PhantomSample[] pSample_Bangups = new PhantomSample[19];
		protected PhantomSample[] pSample_Stingers = new PhantomSample[19];
		protected PhantomSample pSample_BigWin;
		protected PhantomSample pSample_SuperBigWin;
		protected PhantomSample pSample_MegaBigWin;
		protected PhantomSample pSample_Bells;
		/// <summary>
		/// One count-up position per celebration level, set through AddMainAreaCelebrationCountup.
		/// </summary>
		protected PhantomRect[] pRects_CelebrationCountupRects = new PhantomRect[9];
		
		public HydraGPlusFiveByFourSlotCelebrations(bool showingCash)
			: base(showingCash)
		{
		}
		
		protected override bool IsCounterLoop(int celebrationLevel)
		{
			return false;
		}
		
		protected override void InitVariables()
		{
			base.InitVariables();
			for(int i = 0; i < 9; i++)
			{
				pRects_CelebrationCountupRects[i] = new PhantomRect(1.0f, 1.0f, 1.0f, 1.0f);
			}
		}
		
		protected override void InitThresholdLevels()
		{
		    fThresholds[1] = 25.0f;
		    fThresholds[2] = 100.0f;
		    fThresholds[3] = 250.0f;
		    fThresholds[4] = 1000000.0f;
		}
		
		public override void InitCelebrationCountupFont(PhantomFont pCountupFont, PhantomRect pRect)
		{
			base.InitCelebrationCountupFont(pCountupFont, pRect);
		}
		
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// Ignores the level. The tier comes from iBangupIndex, which GetCountupDuration sets
			// and clamps to 1 to 19.
			return pSample_Bangups [iBangupIndex - 1];
		}
		
		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSample_Bangups = pBangUps;
		}
		
		public void SetStingers(PhantomSample[] pStingers)
		{
			pSample_Stingers = pStingers;
		}
		
		
		/// <summary>
		/// A null argument keeps the sample already set, so a caller can replace just one of the
		/// three.
		/// </summary>
		public void SetBigWinSounds(PhantomSample pBigWin, PhantomSample pSuperBigWin, PhantomSample pMegaBigWin)
		{
			if(pBigWin != null)
			{
				pSample_BigWin = pBigWin;
			}
			
			if(pSuperBigWin != null)
			{
				pSample_SuperBigWin = pSuperBigWin;
			}
			
			if(pMegaBigWin != null)
			{
				pSample_MegaBigWin = pMegaBigWin;
			}
		}
		
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float fDuration = 0.0f;
			// Integer division truncates. For example, a win of 500 at 5 per line is 100 bets,
			// which is tier 8 (above 97).
			long numberOfBets = totalWinAmount/GetBetPerLine();			
			iBangupIndex = 0;
			
			// Bounds are checked from the largest down and each one is exclusive. Exactly 9 bets
			// gives tier 1; 10 gives tier 2.
			if(numberOfBets > 10000000)
			{
				iBangupIndex = 19;
			}
			else if(numberOfBets > 1500)
			{
				iBangupIndex = 18;
			}
			else if(numberOfBets > 1250)
			{
				iBangupIndex = 17;
			}
			else if(numberOfBets > 1000)
			{
				iBangupIndex = 16;
			}        
			else if(numberOfBets > 800)
			{
				iBangupIndex = 15;
			}
			else if(numberOfBets > 520)
			{
				iBangupIndex = 14;
			}
			else if(numberOfBets > 281)
			{
				iBangupIndex = 13;
			}
			else if(numberOfBets > 241)
			{
				iBangupIndex = 12;
			}
			else if(numberOfBets > 201)
			{
				iBangupIndex = 11;
			}
			else if(numberOfBets > 161)
			{
				iBangupIndex = 10;
			}
			else if(numberOfBets > 129)
			{
				iBangupIndex = 9;
			}
			else if(numberOfBets > 97)
			{
				iBangupIndex = 8;
			}
			else if(numberOfBets > 65)
			{
				iBangupIndex = 7;
			}
			else if(numberOfBets > 41)
			{
				iBangupIndex = 6;
			}
			else if(numberOfBets > 33)
			{
				iBangupIndex = 5;
			}
			else if(numberOfBets > 25)
			{
				iBangupIndex = 4;
			}
			else if(numberOfBets > 17)
			{
				iBangupIndex = 3;
			}
			else if(numberOfBets > 9)
			{
				iBangupIndex = 2;
			}
			else 
				iBangupIndex = 1;
			
			// A bet above two thirds of the max total bet moves up one tier, and a bet below one
			// third moves down one. With a max of 300, a bet of 250 moves up, 90 moves down, and
			// 150 stays.
			if(betAmount > (GetTotalMaxBet()*0.6666667f))
			{
				iBangupIndex += 1;
			}
			else if(betAmount < (GetTotalMaxBet()*0.33333333f))
			{
				iBangupIndex -= 1;
			}

			
			// Keeps the tier in 1 to 19 after the bet adjustment, so the index - 1 array reads
			// stay in range. For example, tier 1 with a low bet drops to 0 and is reset to 1.
			if(iBangupIndex <= 0)
			{
				iBangupIndex = 1;
			}
			else if(iBangupIndex > 19)
			{
				iBangupIndex = 19;
			}

			// Duration rises with the tier, and tiers 1 and 2 get 0. For example, tier 8 gives
			// 2800.
			switch(iBangupIndex)
			{
			default:
			case 1:
				fDuration = 0.0f;
				break;
			case 2:
				fDuration = 0.0f;
				break;
			case 3:
				fDuration = 450.0f;
				break;
			case 4:
				fDuration = 900.0f;
				break;
			case 5:
				fDuration = 1200.0f;
				break;
			case 6:
				fDuration = 1500.0f;
				break;
			case 7:
				fDuration = 2400.0f;
				break;
			case 8:
				fDuration = 2800.0f;
				break;
			case 9:
				fDuration = 3500.0f;
				break;
			case 10:
				fDuration = 3700.0f;
				break;
			case 11:
				fDuration = 5400.0f;
				break;
			case 12:
				fDuration = 6800.0f;
				break;
			case 13:
				fDuration = 9800.0f;
				break;
			case 14:
				fDuration = 15500.0f;
				break;
			case 15:
				fDuration = 22250.0f;
				break;
			case 16:
				fDuration = 28000.0f;
				break;
			case 17:
				fDuration = 34000.0f;
				break;
			case 18:
				fDuration = 39500.0f;
				break;
			case 19:
				fDuration = 48000.0f;
				break;
			}	
			
			return fDuration;
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			if(iBangupIndex > 0)
			{
				
				// Tiers 1 to 3 are stopped only once the bangup has played at least 850 ms. Higher
				// tiers stop at once and play the stinger for the same tier, but only if the
				// bangup was still playing.
				if(iBangupIndex < 4)
				{
					if(pSample_Bangups[iBangupIndex - 1] != null
						&& pSample_Bangups[iBangupIndex - 1].IsPlaying()
						&& pSample_Bangups[iBangupIndex - 1].GetCurrentPosMS() >= 850.0f)
					{
						pSample_Bangups[iBangupIndex - 1].Stop();
					}
				}
				else
				{
					if(pSample_Bangups[iBangupIndex - 1] != null
						&& pSample_Bangups[iBangupIndex - 1].IsPlaying())
					{
						pSample_Bangups[iBangupIndex - 1].Stop();
						
						if(pSample_Stingers[iBangupIndex - 1] != null)
						{
							pSample_Stingers[iBangupIndex - 1].Play();
						}
					}
				}
			}
			
			// Brings the free-spins music back up after PlayPayingOutSound lowered it to 1.
			if(m_bDoingFreeSpins)
			{
				pSample_FreeSpinsMusic.SetVolume(100.0f);
			}
		}
		
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			if(m_bDoingFreeSpins)
			{
				pSample_FreeSpinsMusic.SetVolume(1.0f);
			}
			
			float fStartingSoundTime = PhantomUtil.PhantomGetTimeMS();
			
			// Only levels with a main-area sprite get the big-win sound; other levels fall back to
			// the base with false.
			if(pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				// At the same start time the bangup is cut out (fade of 0) and the big-win sound
				// starts; the bangup then fades back in over a level-dependent time. Level 3 has
				// no fade-in.
				pSprite_Timer.QueueFadeOutSound(fStartingSoundTime, 0.0f, GetCelebrationSample(iCurrentCelebrationLevel), false);

				pSprite_Timer.QueuePlaySound(fStartingSoundTime, GetBigWinSampleForCelebrationLevel(), false);
				if(iCurrentCelebrationLevel != 3)
				{
					pSprite_Timer.QueueFadeInSound(fStartingSoundTime, GetBangupFadeInDurationForCelebrationLevel(),
						GetCelebrationSample(iCurrentCelebrationLevel), false, 100);
				}
				fStartingSoundTime += 500.0f;
			}
			else
			{
				base.PlayPayingOutSound(false);
			}
		}
		
		protected override void HandleMainAreaTextures()
		{
			bool bShouldDisplayCelebrationCounter = false;
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			// With full animations the sprite fades in at once and plays its opening tiles 0 to 29
			// at 16 (levels 1 and 2), or starts its animation (level 3). Otherwise it is recentred
			// and faded in over 250.
			if(bUseFullAnimations)
			{
				if(pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fCurrentTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 1.0f, 0.0f);
					if(iCurrentCelebrationLevel == 1)
					{						
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(fCurrentTime, 0, 29, 16.0f);
					}
					else if(iCurrentCelebrationLevel == 2)
					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(fCurrentTime, 0, 29, 16.0f);
					}
					else if(iCurrentCelebrationLevel == 3)
					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueStartAnimation(fCurrentTime);
					}
					bShouldDisplayCelebrationCounter = true;
				}
				
				if(bShouldDisplayCelebrationCounter && pSprite_CelebrationCountup != null)
				{
					pSprite_CelebrationCountup.ClearActionsQueue();
					// Moves the counter to the rect registered for the current level.
					pSprite_CelebrationCountup.SetMidPosition(pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center());
					pSprite_CelebrationCountup.QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);				
				}
			}
			else
			{
				if(pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetMidPosition(pRect_MainAreaTexture[iCurrentCelebrationLevel].Center());
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);
					bShouldDisplayCelebrationCounter = true;
				}
				
				if(bShouldDisplayCelebrationCounter && pSprite_CelebrationCountup != null)
				{
					pSprite_CelebrationCountup.ClearActionsQueue();
					pSprite_CelebrationCountup.SetMidPosition(pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center());
					pSprite_CelebrationCountup.QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);				
				}
			}		
		}
		
		protected override void StopMainAreaCelebrations()
		{
			bool bShouldHideCountup = false;
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			// Only the first big-win sample found playing is stopped. PlayPayingOutSound starts
			// one per celebration.
			if(pSample_BigWin.IsPlaying())
			{
				pSample_BigWin.Stop();
			}
			else if(pSample_SuperBigWin.IsPlaying())
			{
				pSample_SuperBigWin.Stop();
			}
			else if(pSample_MegaBigWin.IsPlaying())
			{
				pSample_MegaBigWin.Stop ();
			}
			
			if (bUseFullAnimations)
			{
				if(pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					// Plays the closing tiles, then delays the fade-out by their run time at 62.5
					// per tile (1000/16). Tiles 29 to 32 are 3 steps (187.5), 29 to 33 are 4 steps
					// (250), and level 3 waits 375, which is 6 steps.
					if(iCurrentCelebrationLevel == 1)
					{						
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(fCurrentTime, 29, 32, 16.0f);
						fCurrentTime += 187.5f;
					}
					else if(iCurrentCelebrationLevel == 2)
					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(fCurrentTime, 29, 33, 16.0f);
						fCurrentTime += 250.0f;
					}	
					else if (iCurrentCelebrationLevel == 3)
					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueTileMapAnimation(fCurrentTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetCurrentTile(),58, 16.0f);
						fCurrentTime += 375.0f;
					}
					// Fades out at once, after the closing tiles. The counter fade below starts at
					// the same delayed time.
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fCurrentTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 0.0f, 0.0f);
					bShouldHideCountup = true;
				}
				
				if(bShouldHideCountup && pSprite_CelebrationCountup != null)
				{
					pSprite_CelebrationCountup.QueueFade(fCurrentTime, 1.0f, 0.0f, 250.0f);		
				}		
			}
			else
			{
				base.StopMainAreaCelebrations();
			}
		}
		
		public void SetBigWinsUseAnimations(bool bShouldUseAnims)
		{
			bUseFullAnimations = bShouldUseAnims;
		}		
		
		public bool GetDoesBangupSyncWithFreeSpinMusic()
		{
			return false;
		}	
		
		/// <summary>
		/// Level 1 maps to big win, 2 to super and 3 to mega. Any other level falls back to the
		/// big-win sample.
		/// </summary>
		public PhantomSample GetBigWinSampleForCelebrationLevel()
		{
			if (iCurrentCelebrationLevel == 1)
			{
				return pSample_BigWin;
			}
			else if (iCurrentCelebrationLevel == 2)
			{
				return pSample_SuperBigWin;
			}
			else if (iCurrentCelebrationLevel == 3)
			{
				return pSample_MegaBigWin;
			}
			else
			{
				return pSample_BigWin;
			}
		}
		
		/// <summary>
		/// Fade-in time for the bangup after the big-win sound: 13000 for levels 1 and 2, 39000 for
		/// level 3, and 9000 otherwise.
		/// </summary>
		public float GetBangupFadeInDurationForCelebrationLevel()
		{
			if (iCurrentCelebrationLevel == 1 || iCurrentCelebrationLevel == 2)
			{
				return 13000.0f;
			}
			else if (iCurrentCelebrationLevel == 3)
			{
				return 39000.0f;
			}
			else 
			{
				return 9000.0f;
			}
		}
			
		/// <summary>
		/// Returns 29 for levels 1 and 2, the end of the 0 to 29 opening run queued in
		/// HandleMainAreaTextures, and 52 for level 3. Returns 0 without full animations.
		/// </summary>
		public int GetBigWinLastFrame()
		{
			if (bUseFullAnimations)
			{
				if (iCurrentCelebrationLevel == 1 || iCurrentCelebrationLevel == 2)
				{
					return 29;
				}
				else if (iCurrentCelebrationLevel == 3)
				{
					return 52;
				}
			}
			else
			{
				return 0;
			}
				
			return 0;
		}

		public override void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);
			// After the base adds the system, the award sprite for the level is moved to the fixed
			// mid position (0.5, 0.485).
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}
		
		/// <summary>
		/// The new sprite starts hidden (fade 0) at the centre of the rect. HandleMainAreaTextures
		/// fades it in.
		/// </summary>
		public void AddMainAreaTileMap(PhantomTileMap pTileMap, int celebrationLevel, PhantomRect pRect)
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);
		}
		
		/// <summary>
		/// Same setup as AddMainAreaTileMap, but for an animating tile map, which level 3 starts
		/// with QueueStartAnimation.
		/// </summary>
		public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect)
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pAnimTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);
		}
		
		public void AddMainAreaCelebrationCountup(int iCelebrationLevel, PhantomRect pRectPosition)
		{
			pRects_CelebrationCountupRects[iCelebrationLevel] = pRectPosition;
		}
	}
}
