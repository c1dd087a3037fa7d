/*
 * Plays win celebrations for the five-by-three game. It picks a bangup sound and count-up duration
 * from the win measured in bet-per-line units. It also times a big-win panel, text and win-meter
 * effect as queued sprite actions. GetCountupDuration sets iBangupIndex, which
 * GetCelebrationSample and StopCreditCounterLoop then read, so the duration must be computed
 * before those run. The Add* methods supply the sprites and rects used by HandleMainAreaTextures
 * and StopMainAreaCelebrations; each of those checks whether the current level's panel sprite
 * exists. Update and the Draw overrides advance and paint the extra text and effect sprites.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	public class HydraGPlusFiveByThreeSlotCelebrations : HydraGPlusSlotCelebrations
	{
		protected PhantomSample pSample_BigWin;
		/// <summary>
		/// Indexed by iBangupIndex - 1, so the 19 entries map to bangup levels 1..19. Stingers use
		/// the same index.
		/// </summary>
		protected PhantomSample[] pSample_Bangups = new PhantomSample[ 19 ];
		protected PhantomSample[] pSample_Stingers = new PhantomSample[ 19 ];
		protected PhantomSample pSample_Bells;

		protected PhantomRect[] pRects_CelebrationCountupRects = new PhantomRect[ 9 ];
		protected PhantomSprite pSprite_BigWinText;
		protected PhantomSprite pSprite_WinFX;
		/// <summary>
		/// Bangup level from 1 to 19 once GetCountupDuration has run, and 0 before that.
		/// </summary>
		protected int iBangupIndex;
		protected PhantomRect pRect_BigWinText;
		protected PhantomRect pRect_BaseWinMeterFX, pRect_FSWinMeterFX;


		public HydraGPlusFiveByThreeSlotCelebrations(bool showingCash) : base(showingCash)
		{
		}

		protected override bool IsCounterLoop( int celebrationLevel )
		{
			return false;
		}

		protected override void InitVariables()
		{
			base.InitVariables();
			// Placeholder rects for levels 0..8, so a level with no AddMainAreaCelebrationCountup
			// call still has a rect to centre on.
			for ( int i = 0; i < 9; i++ )
				pRects_CelebrationCountupRects[i] = new PhantomRect(1f,1f,1f,1f);
		}

		protected override void InitThresholdLevels()
		{
			fThresholds[1] = 25;
			fThresholds[2] = 3E17f;
		}

		protected override PhantomSample GetCelebrationSample( int iCelebrationLevel )
		{
			// Ignores the level argument and uses the bangup chosen by GetCountupDuration.
			return ( pSample_Bangups[ iBangupIndex - 1 ] != null ) ? pSample_Bangups[ iBangupIndex - 1 ] : null;
		}
		/// <summary>
		/// Replaces the whole array. Lookups reach index 18, so a supplied array needs at least 19
		/// entries.
		/// </summary>
		public void SetBangups( PhantomSample[] pBangUps )
		{
			pSample_Bangups = pBangUps;
		}

		public void SetStingers( PhantomSample[] pStingers )
		{
			pSample_Stingers = pStingers;
		}
		/// <summary>
		/// A null argument keeps the previous sample. StopMainAreaCelebrations calls IsPlaying on
		/// this field.
		/// </summary>
		public void SetBigWinSounds( PhantomSample pBigWin )
		{
			if( pBigWin != null )
			{
				pSample_BigWin = pBigWin;
			}
		}

		protected override float GetCountupDuration( long betAmount, long totalWinAmount )
		{
			float countupTime = 0.0f;

			// Integer division gives the win as a multiple of the bet per line. For example, a win
			// of 500 at 10 per line gives 50, which falls in the "> 41" band, so the index is 6.
			long baseBetAmount = totalWinAmount / GetBetPerLine();
			// default bangup to 0
			iBangupIndex = 0;
			if( baseBetAmount > 10000000L ) iBangupIndex = 19;
			else if( baseBetAmount > 1500L ) iBangupIndex = 18;
			else if( baseBetAmount > 1250L ) iBangupIndex = 17;
			else if( baseBetAmount > 1000L ) iBangupIndex = 16;
			else if( baseBetAmount > 800L ) iBangupIndex = 15;
			else if( baseBetAmount > 520L ) iBangupIndex = 14;
			else if( baseBetAmount > 281L ) iBangupIndex = 13;
			else if( baseBetAmount > 241L ) iBangupIndex = 12;
			else if( baseBetAmount > 201L ) iBangupIndex = 11;
			else if( baseBetAmount > 161L ) iBangupIndex = 10;
			else if( baseBetAmount > 129L ) iBangupIndex = 9;
			else if( baseBetAmount > 97L ) iBangupIndex = 8;
			else if( baseBetAmount > 65L ) iBangupIndex = 7;
			else if( baseBetAmount > 41L ) iBangupIndex = 6;
			else if( baseBetAmount > 33L ) iBangupIndex = 5;
			else if( baseBetAmount > 25L ) iBangupIndex = 4;
			else if( baseBetAmount > 17L ) iBangupIndex = 3;
			else if( baseBetAmount > 9L ) iBangupIndex = 2;
			else iBangupIndex = 1;

			// A bet above two thirds of the max bet raises the level by one, and a bet below one
			// third lowers it. Continuing the example, a near-max bet makes 6 into 7, which gives
			// 2400. The clamp that follows keeps the result in 1..19.
			if( betAmount > GetTotalMaxBet() * (2.0f/3.0f) ) iBangupIndex++;
			else if ( betAmount < GetTotalMaxBet() * (1.0f/3.0f) ) iBangupIndex--;
			if( iBangupIndex <= 0 ) iBangupIndex = 1;
			else if( iBangupIndex > 19 ) iBangupIndex = 19;

			switch( iBangupIndex )
			{
				// Levels 1 and 2, and any unmatched value, give no count-up time.
				case 1:
				default:
					countupTime = 0.0f;
					break;
				case 2:
					countupTime = 0.0f;
					break;
				case 3:
					countupTime = 450f;
					break;
				case 4:
					countupTime = 900f;
					break;
				case 5:
					countupTime = 1200f;
					break;
				case 6:
					countupTime = 1500f;
					break;
				case 7:
					countupTime = 2400f;
					break;
				case 8:
					countupTime = 2800f;
					break;
				case 9:
					countupTime = 3500f;
					break;
				case 10:
					countupTime = 3700f;
					break;
				case 11:
					countupTime = 5400f;
					break;
				case 12:
					countupTime = 6800f;
					break;
				case 13:
					countupTime = 9800f;
					break;
				case 14:
					countupTime = 15500f;
					break;
				case 15:
					countupTime = 22250f;
					break;
				case 16:
					countupTime = 28000f;
					break;
				case 17:
					countupTime = 34000f;
					break;
				case 18:
					countupTime = 39500f;
					break;
				case 19:
					countupTime = 48000f;
					break;
			}
			return countupTime;
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			// Levels 1–3 stop the bangup only once it has played at least 850 ms; before that it
			// plays on. Levels 4 and up stop it at once and play the matching stinger.
			if( iBangupIndex > 0 )
			{
				if( iBangupIndex < 4 )
				{
					if( pSample_Bangups[ iBangupIndex - 1 ] != null && pSample_Bangups[ iBangupIndex - 1 ].IsPlaying() && pSample_Bangups[ iBangupIndex - 1 ].GetCurrentPosMS() >= 850f )
					{
						pSample_Bangups[ iBangupIndex - 1 ].Stop();
					}
				} else
				{
					if( pSample_Bangups[ iBangupIndex - 1 ] != null && pSample_Bangups[ iBangupIndex - 1 ].IsPlaying() )
					{
						pSample_Bangups[ iBangupIndex - 1 ].Stop();
						if( pSample_Stingers[ iBangupIndex - 1 ] != null )
						{
							pSample_Stingers[ iBangupIndex - 1 ].Play();
						}
					}
				}
			}
			// Restores free-spin music to full volume after PlayPayingOutSound lowered it to 1.
			if( m_bDoingFreeSpins && pSample_FreeSpinsMusic != null )
			{
				pSample_FreeSpinsMusic.SetVolume( 100f );
			}
		}

		protected override void PlayPayingOutSound( bool m_bDoingFreeSpins )
		{
			if( m_bDoingFreeSpins && pSample_FreeSpinsMusic != null )
			{
				SetFreeSpinMusicVolume( 1f );
			}

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();

			// All three sound actions are queued at the same start time. The celebration sound
			// fades out while the big-win sample plays. Unless the level is 3, the bangup is faded
			// back in over a level-dependent duration.
			if( pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null )
			{
				// start off by fading out any currently playing main celebration sound
				pSprite_Timer.QueueFadeOutSound( fTimeMS, 0f, GetCelebrationSample( iCurrentCelebrationLevel ), false );
				// play the big win sting finalize payment
				pSprite_Timer.QueuePlaySound( fTimeMS, GetBigWinSampleForCelebrationLevel(), false );
				// fade the bangup back in if it's in progress
				if( iCurrentCelebrationLevel != 3 )
				{
					pSprite_Timer.QueueFadeInSound( fTimeMS, GetBangupFadeInDurationForCelebrationLevel(), GetCelebrationSample( iCurrentCelebrationLevel ), false, 100 );
				}

				fTimeMS += 500f;
			} else
			{
				// Levels without a panel sprite fall back to the base sound handling.
				base.PlayPayingOutSound( false );
			}
		}

		protected virtual void SetFreeSpinMusicVolume( float volume )
		{
			pSample_FreeSpinsMusic.SetVolume( volume );
		}

		protected override void HandleMainAreaTextures()
		{
			bool bCelebrationCountupVisible = false;
			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			// Timeline from now: the panel fades in and stretches horizontally over 312.5. At
			// 462.5 the text and the win-meter effect start. At 775 the count-up starts a 250
			// fade-in.
			float flButtonMO = 312.5f;

			if( pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null )
			{
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFadeFromCurrent( fTimeMS, 1f, 0.0f );
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueXScale( fTimeMS, 0f, 1f, flButtonMO );
				bCelebrationCountupVisible = true;
				fTimeMS += flButtonMO + 150f;
				if( pSprite_BigWinText != null )
				{
					pSprite_BigWinText.QueueFade( fTimeMS, pSprite_BigWinText.GetFadeLevel(), 1f, 1f );
					pSprite_BigWinText.QueueScale( fTimeMS, 0f, 1f, flButtonMO );
				}
				if( pSprite_WinFX != null )
				{
					pSprite_WinFX.ClearActionsQueue();
					// The effect is placed on the free-spin meter during free spins, and on the
					// base meter otherwise.
					pSprite_WinFX.SetMidPosition( m_bDoingFreeSpins ? pRect_FSWinMeterFX.Center() : pRect_BaseWinMeterFX.Center() );
					pSprite_WinFX.QueueStartAnimation( fTimeMS );
					pSprite_WinFX.QueueFadeFromCurrent( fTimeMS, 1f, 0.0f );
				}
				fTimeMS += flButtonMO;
			}

			if( bCelebrationCountupVisible && pSprite_CelebrationCountup != null )
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				// The count-up is centred on the rect for the current level, set by
				// AddMainAreaCelebrationCountup or by the placeholder from InitVariables.
				pSprite_CelebrationCountup.SetMidPosition( pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center() );
				pSprite_CelebrationCountup.QueueFade( fTimeMS, 0.0f, 1f, 250f );
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			bool bCelebrationCountupVisible = false;
			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			// Reverses the entrance. The effect hides at once and the text shrinks over 312.5,
			// then fades. The count-up fades over 250. The panel narrows from 312.5 and is set
			// invisible at 625.
			float fTextureMOFadeInMS = 312.5f;

			if( pSample_BigWin.IsPlaying() )
			{
				pSample_BigWin.Stop();
			}
			bCelebrationCountupVisible = true;

			if( pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null )
			{
				if( pSprite_WinFX != null )
				{
					pSprite_WinFX.ClearActionsQueue();
					pSprite_WinFX.QueueStopAnimation( fTimeMS );
					pSprite_WinFX.SetFadeLevel( 0.0f );
				}
				if( pSprite_BigWinText != null )
				{
					pSprite_BigWinText.ClearActionsQueue();
					pSprite_BigWinText.QueueScale( fTimeMS, pSprite_BigWinText.GetScale(), 0.0f, fTextureMOFadeInMS );
					pSprite_BigWinText.QueueFade( fTimeMS + fTextureMOFadeInMS, 1f, 0.0f, 1f );
				}
				if( bCelebrationCountupVisible && pSprite_CelebrationCountup != null )
				{
					pSprite_CelebrationCountup.ClearActionsQueue();
					pSprite_CelebrationCountup.QueueFade( fTimeMS, pSprite_CelebrationCountup.GetFadeLevel(), 0.0f, 250f );
				}

				fTimeMS += fTextureMOFadeInMS;

				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueXScale( fTimeMS, 1f, 0.0f, fTextureMOFadeInMS );
				fTimeMS += fTextureMOFadeInMS;
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade( fTimeMS, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 0.0f, 0.0f );
			}
		}

		public PhantomSample GetBigWinSampleForCelebrationLevel()
		{
			// Both branches return pSample_BigWin, so every level uses the same big-win sample.
			return (iCurrentCelebrationLevel == 1) ? pSample_BigWin : pSample_BigWin;
		}

		public float GetBangupFadeInDurationForCelebrationLevel()
		{
			// Levels 1 and 2 fade the bangup back in over 13000, level 3 over 39000, and any other
			// level over 9000. PlayPayingOutSound does not use this value for level 3.
			if( iCurrentCelebrationLevel == 1 || iCurrentCelebrationLevel == 2 )
			{
				return 13000f;
			} else if ( iCurrentCelebrationLevel == 3 )
			{
				return 39000f;
			}
			return 9000f;
		}
		public override void AddMainParticleSystem( PhantomParticleSystem pParticle, int celebrationLevel )
		{
			base.AddMainParticleSystem( pParticle, celebrationLevel );
			// Overrides the base placement with a fixed mid position in normalised coordinates.
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition( 0.5f, 0.485f );
		}

		public void AddMainAreaTileMap( PhantomTileMap pTileMap, PhantomTileMap pTileMap_BigWinText, int celebrationLevel, PhantomRect pRect_Panel, PhantomRect pRect_Text )
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect_Panel;
			pRect_BigWinText = pRect_Text;

			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite( pTileMap );
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition( pRect_MainAreaTexture[celebrationLevel].Center() );
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);

			// A single text sprite is shared by all levels, so each call replaces the one made by
			// the previous call.
			pSprite_BigWinText = new PhantomSprite( pTileMap_BigWinText );
			pSprite_BigWinText.SetMidPosition( pRect_BigWinText.Center() );
			pSprite_BigWinText.SetFadeLevel(0.0f);
		}

		public void AddWinFXAnimTileMap( AnimatingTileMap pAnim_WinFX, PhantomRect pRect_BaseWinFX, PhantomRect pRect_FSWinFX )
		{
			pRect_BaseWinMeterFX = pRect_BaseWinFX;
			pRect_FSWinMeterFX = pRect_FSWinFX;

			pSprite_WinFX = new PhantomSprite( pAnim_WinFX );
			// Starts on the base meter; HandleMainAreaTextures moves it to the free-spin rect when
			// needed.
			pSprite_WinFX.SetMidPosition( pRect_BaseWinMeterFX.Center() );
			pSprite_WinFX.SetFadeLevel(0.0f);
		}

		public void AddMainAreaAnimatingTileMap( AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect )
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite( pAnimTileMap );
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition( pRect_MainAreaTexture[celebrationLevel].Center() );
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);
		}

		public void AddMainAreaCelebrationCountup( int iCelebrationLevel, PhantomRect pRectPosition )
		{
			pRects_CelebrationCountupRects[iCelebrationLevel] = pRectPosition;
		}

		public override void Update()
		{
			base.Update();

			if( pSprite_WinFX != null )
			{
				pSprite_WinFX.Update();
			}
			if( pSprite_BigWinText != null )
			{
				pSprite_BigWinText.Update();
			}
		}
		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			if( pSprite_BigWinText != null )
			{
				pSprite_BigWinText.Draw();
			}
		}

		public override void DrawWinMeterCelebrations()
		{
			// The effect is drawn before the base win-meter celebrations, so those draw over it.
			if( pSprite_WinFX != null )
			{
				pSprite_WinFX.Draw();
			}
			base.DrawWinMeterCelebrations();
		}
	}
}
