/*
 * Runs the big-win celebration for this slot. On a payout it starts the win countup. When the
 * payout reaches celebration level 1 or higher outside free spins, it plays an enter animation and
 * then cross-fades to an idle animation with firework particles and firework sounds once the
 * countup begins. SetupAssets must run before any payout, since it builds every sprite and sample
 * the other methods use. While bBigWinPlaying is set, Update drives the sprites and launches a new
 * firework sample each time the sound-timer sprite's queued actions finish, and
 * StopMainAreaCelebrations plays a stinger, reverses the enter animation to close the show and
 * clears the flags.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD
{
	namespace BattleshipColossalReels
	{
		public class BattleshipColossalReelsCelebrationsHD : HydraSlotCelebrations
		{

			protected BattleshipColossalReelsAssetMap assetMap_BCR;
			private PhantomSprite pSprite_BigWinEnter;
			private PhantomSprite pSprite_BigWinIdle;
			private PhantomSprite pSprite_Font1;
			private PhantomSprite pSprite_Font2;
			/// <summary>
			/// One particle sprite per firework, NUM_FIREWORKS in all, each placed on its own layer
			/// of the idle composition.
			/// </summary>
			private PhantomSprite[] pSprites_FireworksParticles;
			/// <summary>
			/// Never drawn; it only holds queued sound and dummy actions, and its ActionsComplete
			/// state tells Update when to launch the next firework sample.
			/// </summary>
			private PhantomSprite pSprite_SoundTimer;
			private RandomWithoutRepeat rwor_FireworkLaunch_Selector;
			private PhantomSample[] pSamples_FireworkSamples;
			private PhantomSample pSample_FireworkLoop;
			private int iFireworkSampleIndex;
			/// <summary>
			/// Milliseconds the countup is held back on a big win so the enter animation can play
			/// first; the constructor sets it to 2000.
			/// </summary>
			private float fBigAnimDelay;
			private bool bBigWinPlaying;
			/// <summary>
			/// Makes sure the stinger wait in DrawMainAreaCelebrations is queued only once per big
			/// win.
			/// </summary>
			private bool bHavePlayedBigWinStinger;
			private int NUM_FIREWORKS = 5;

			public BattleshipColossalReelsCelebrationsHD (bool showingCash):base(showingCash)
			{
				fBigAnimDelay = 2000.0f;
			}

			protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
			{
				// The level decides whether this payout is a big win; at level 0 the countup
				// starts at once with no big-win show.
				iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);

				float fAccumulatorStartTime = PhantomUtil.PhantomGetTimeMS();
				if(iCurrentCelebrationLevel >= 1)
				{
					// Example: paid at time T with level 1, the countup, the idle fade-in and the
					// first firework sound all start at T + 2000 ms.
					fAccumulatorStartTime += fBigAnimDelay;
				}
				// Only credits beyond any amount already counted by a pre-pay countup are added;
				// the offset is then zeroed so the next payout counts in full.
				AddToAccumulator(credits - lPrePayOffset, GetCountupDuration(betAmount, (credits - lPrePayOffset)), fAccumulatorStartTime);
				lPrePayOffset = 0;
				if(GetShowCelebrations())
				{
					// The shifted start time is passed on so the cross-fade to the idle animation
					// lines up with the countup.
					HandleMainAreaCelebrations(fAccumulatorStartTime);
					HandleWinMeterCelebrations();
				}
				PlayPayingOutSound(bDoingFreeSpins);
			}

			public void SetupAssets(BattleshipColossalReelsAssetMap pGraphicsAssets)
			{
				//Save graphics in case we need it in text animations
				assetMap_BCR = pGraphicsAssets;
				// One color, built from components (1, 0, 0, 1), is applied to three layers of
				// each composition.
				PhantomColor pColor = new PhantomColor(1.0f, 0.0f, 0.0f, 1.0f);
				PhantomRect pRect = assetMap_BCR.pCoords.GetNewRect(64);
				//Setup Celebration Count Up Font
				InitCelebrationCountupFont(assetMap_BCR.pFont_BigWinFont, pRect);
				//Setup Big Win
				PhantomPoint pMidPoint = assetMap_BCR.pCoords.GetMidPoint(0);
				AnimatingAEComposition pAECompBigWinEnter = assetMap_BCR.pAEComp_BG_CEL_BigWin_Enter_AECompData.Clone() as AnimatingAEComposition;
				pSprite_Font1 = new PhantomSprite();
				pSprite_Font1.CreateFromText(string.Empty,assetMap_BCR.pFont_BigWinFont);
				pSprite_Font1.SetDrawWithinWidth(assetMap_BCR.pCoords.GetRect(64).w);
				// Layer 6 of the enter composition becomes the text sprite, so the win amount is
				// drawn inside the animation; UpdateWinAmount keeps its text current.
				pAECompBigWinEnter.ReplaceLayerWithPhantomSprite(6,pSprite_Font1);
				pSprite_BigWinEnter = new PhantomSprite();
				pSprite_BigWinEnter.CreateFromAnimatingTileMap(pAECompBigWinEnter);
				pSprite_BigWinEnter.GetAEComp().GetLayer(2).SetColorForLayer(pColor);
				pSprite_BigWinEnter.GetAEComp().GetLayer(3).SetColorForLayer(pColor);
				pSprite_BigWinEnter.GetAEComp().GetLayer(4).SetColorForLayer(pColor);
				// Both compositions start fully faded out and centered on mid point 0;
				// HandleMainAreaCelebrations brings them in.
				pSprite_BigWinEnter.SetFadeLevel(0.0f);
				pSprite_BigWinEnter.SetMidPosition(pMidPoint);
				AnimatingAEComposition pAECompBigWinIdle = assetMap_BCR.pAEComp_BG_CEL_BigWin_Idle_AECompData.Clone() as AnimatingAEComposition;
				pSprites_FireworksParticles = new PhantomSprite[NUM_FIREWORKS];
				int i= 0;
				int iLayerCount = 1;
				// Fireworks fill layers 1 to NUM_FIREWORKS of the idle composition, each with its
				// own cloned particle system.
				for(i = 0; i < NUM_FIREWORKS; i++)
				{
					pSprites_FireworksParticles[i] = new PhantomSprite();
					pSprites_FireworksParticles[i].CreateFromParticleSystem(assetMap_BCR.pParticle_PegsExplosion.Clone());
					pAECompBigWinIdle.ReplaceLayerWithPhantomSprite(iLayerCount, pSprites_FireworksParticles[i]);
					iLayerCount++;
				}
				pSprite_Font2 = new PhantomSprite();
				pSprite_Font2.CreateFromText(string.Empty,assetMap_BCR.pFont_BigWinFont);
				pSprite_Font2.SetDrawWithinWidth(assetMap_BCR.pCoords.GetRect(64).w);
				// Layer 17 of the idle composition carries the second text sprite, so both phases
				// show the same amount.
				pAECompBigWinIdle.ReplaceLayerWithPhantomSprite(17,pSprite_Font2);
				pSprite_BigWinIdle = new PhantomSprite();
				pSprite_BigWinIdle.CreateFromAnimatingTileMap(pAECompBigWinIdle);
				pSprite_BigWinIdle.GetAEComp().GetLayer(7).SetColorForLayer(pColor);
				pSprite_BigWinIdle.GetAEComp().GetLayer(8).SetColorForLayer(pColor);
				pSprite_BigWinIdle.GetAEComp().GetLayer(9).SetColorForLayer(pColor);
				pSprite_BigWinIdle.SetFadeLevel(0.0f);
				pSprite_BigWinIdle.SetMidPosition(pMidPoint);

				pSample_FireworkLoop = assetMap_BCR.pSample_BIGWIN_FIREWORK_LOOP;
				pSamples_FireworkSamples = new PhantomSample[2];
				pSamples_FireworkSamples[0] = assetMap_BCR.pSample_BIGWIN_FIREWORK1;
				pSamples_FireworkSamples[1] = assetMap_BCR.pSample_BIGWIN_FIREWORK2;
				rwor_FireworkLaunch_Selector = new RandomWithoutRepeat(0,pSamples_FireworkSamples.Length);
				pSprite_SoundTimer = new PhantomSprite();
			}

			protected override void UpdateWinAmount()
			{
				// Both text sprites get the same money string from the accumulator's current
				// value; the third argument is true when the bet per line is at least 100.
				pSprite_Font1.SetText(HydraUtil.GetMoneyStringFromPennies(m_Accumulator_winAmount.GetCurrentValue(), true, (m_iBetPerLine >= 100), true, 1));
				pSprite_Font2.SetText(HydraUtil.GetMoneyStringFromPennies(m_Accumulator_winAmount.GetCurrentValue(), true, (m_iBetPerLine >= 100), true, 1));
			}

			protected void HandleMainAreaCelebrations(float fAccumulatorStartTime)
			{
				base.HandleMainAreaCelebrations();
				float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
				// During free spins only the base celebration runs, with no big-win show.
				if(iCurrentCelebrationLevel >= 1 && !m_bDoingFreeSpins)
				{
					bBigWinPlaying = true;
					if(pSprite_CelebrationCountup != null)
					{
						pSprite_CelebrationCountup.ClearActionsQueue();
						// The countup is moved to the center of celebration rect 2 and fades in
						// over 250 ms once counting starts.
						pSprite_CelebrationCountup.SetMidPosition(pList_CelebrationRects[2].Center());
						pSprite_CelebrationCountup.QueueFade(fAccumulatorStartTime, 0.0f, 1.0f, 250.0f);
					}
					pSprite_BigWinEnter.ClearActionsQueue();
					// A previous stop leaves the enter animation flipped to play in reverse, so it
					// is flipped back here before it starts forward.
					if(pSprite_BigWinEnter.IsAnimationPlaybackFlipped())
						pSprite_BigWinEnter.FlipAnimationPlayback();
					pSprite_BigWinEnter.SetFadeLevel(1.0f);
					pSprite_BigWinEnter.StartAnimation();
					pSprite_Font1.SetFadeLevel(1.0f);
					pSprite_Font2.SetFadeLevel(1.0f);
					pSprite_BigWinIdle.ClearActionsQueue();
					// At the countup start the idle sprite snaps in and the enter sprite snaps
					// out, both with 0 ms fades.
					pSprite_BigWinIdle.QueueFade(fAccumulatorStartTime, 0.0f, 1.0f, 0.0f);
					pSprite_BigWinIdle.QueueStartAnimation(fAccumulatorStartTime);
					pSprite_BigWinEnter.QueueFade(fAccumulatorStartTime, 1.0f, 0.0f, 0.0f);
					int i = 0;
					// The delay doubles after each launch, so the fireworks start 250, 500, 1000,
					// 2000 and 4000 ms after the countup start.
					float fParticleStartTime = 250.0f;
					for(i = 0; i < NUM_FIREWORKS; i++)
					{
						pSprites_FireworksParticles[i].ClearActionsQueue();
						pSprites_FireworksParticles[i].QueueStartAnimation(fAccumulatorStartTime + fParticleStartTime);
						fParticleStartTime += fParticleStartTime;
					}
					iFireworkSampleIndex = rwor_FireworkLaunch_Selector.GetNextIndex();
					// The loop sample is queued once with its looping argument set, and single
					// launch sounds are layered over it.
					pSprite_SoundTimer.QueuePlaySound(fAccumulatorStartTime,pSample_FireworkLoop,true);
					pSprite_SoundTimer.QueuePlaySound(fAccumulatorStartTime, pSamples_FireworkSamples[iFireworkSampleIndex]);
					// The dummy action keeps the sound timer busy for the length of the launch
					// sample, so Update waits before choosing another.
					pSprite_SoundTimer.QueueDummyAction(fTimeStamp, pSamples_FireworkSamples[iFireworkSampleIndex].GetSampleLength());
				}
			}

			protected override void StopMainAreaCelebrations()
			{
				base.StopMainAreaCelebrations();
				int i;
				float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
				float fSampleLength = 0.0f;
				if(pSprite_CelebrationCountup != null)
				{
					// Fade time scales with the current fade level: at level 0.4 it takes 100 ms,
					// so the countup fades at the same rate from any level.
					pSprite_CelebrationCountup.QueueFade(fTimeStamp, pSprite_CelebrationCountup.GetFadeLevel(), 0.0f, 250.0f * pSprite_CelebrationCountup.GetFadeLevel());
				}
				if(bBigWinPlaying)
				{
					// Stinger 17 marks the end, and the closing animations wait for half its
					// length.
					pSamples_BaseStingers[17].Play();
					fSampleLength = pSamples_BaseStingers[17].GetSampleLength();
					fTimeStamp += (fSampleLength * 0.5f);
					pSprite_BigWinEnter.ClearActionsQueue();
					pSprite_BigWinEnter.StopAnimation();
					// The enter sprite snaps to the idle's fade level while the idle snaps out at
					// the same moment, then the flipped enter animation plays in reverse to close
					// the show.
					pSprite_BigWinEnter.QueueFade(fTimeStamp, 0.0f, pSprite_BigWinIdle.GetFadeLevel(), 0.0f);
					for(i=0;i<NUM_FIREWORKS;i++)
					{
						pSprites_FireworksParticles[i].ClearActionsQueue();
						pSprites_FireworksParticles[i].StopAnimation();
						// Particles are killed as well as stopped, so no firework stays on screen
						// after the close.
						pSprites_FireworksParticles[i].KillParticles();
					}
					pSprite_BigWinIdle.ClearActionsQueue();
					pSprite_BigWinIdle.QueueFade(fTimeStamp, pSprite_BigWinIdle.GetFadeLevel(), 0.0f, 0.0f);
					pSprite_BigWinEnter.FlipAnimationPlayback();
					pSprite_BigWinEnter.QueueStartAnimation(fTimeStamp);
					pSprite_SoundTimer.ClearActionsQueue();
					pSample_FireworkLoop.Stop();
					for(i=0;i<pSamples_FireworkSamples.Length;i++)
						pSamples_FireworkSamples[i].Stop();
					bBigWinPlaying = false;
					// Clearing both flags stops Update from launching fireworks and lets the next
					// big win queue its stinger wait again.
					bHavePlayedBigWinStinger = false;
				}
			}

			public override void DrawMainAreaCelebrations()
			{
				// The idle sprite is drawn after the enter sprite, so it sits on top when both are
				// visible.
				pSprite_BigWinEnter.Draw();
				pSprite_BigWinIdle.Draw();
				if(bBigWinPlaying)
				{
					// Once the countup has finished, a wait the length of stinger 17 is queued on
					// the sound timer, which delays the next firework launch in Update.
					if(!m_Accumulator_winAmount.IsAdjusting() && !bHavePlayedBigWinStinger)
					{
						bHavePlayedBigWinStinger = true;
						pSprite_SoundTimer.QueueDummyAction(HydraTime.Time,pSamples_BaseStingers[17].GetSampleLength());
					}
				}
				base.DrawMainAreaCelebrations();
			}

			public void DoPrePayCountup(long lCredits, float fDuration, float fStartTime, bool isBattleBoard)
			{
				// Outside the battle board the offset is dropped right away, so the next
				// HandleSlotPaidOut counts the full credits instead of subtracting the pre-paid
				// part.
				DoPrePayCountup(lCredits, fDuration, fStartTime);
				if(!isBattleBoard)
					this.lPrePayOffset = 0;
			}

			public override void Update ()
			{
				base.Update ();
				// The sound timer is updated before its ActionsComplete check, so this frame's
				// check sees its updated state.
				pSprite_SoundTimer.Update();
				pSprite_BigWinEnter.Update();
				pSprite_BigWinIdle.Update();
				if(bBigWinPlaying)
				{
					// Each time the queued launch sound and its wait finish, a new firework sample
					// is picked and queued with a matching wait, so launches continue for the
					// whole big win.
					if(pSprite_SoundTimer.ActionsComplete())
					{
						iFireworkSampleIndex = rwor_FireworkLaunch_Selector.GetNextIndex();
						pSprite_SoundTimer.QueuePlaySound(HydraTime.Time, pSamples_FireworkSamples[iFireworkSampleIndex]);
						pSprite_SoundTimer.QueueDummyAction(HydraTime.Time, pSamples_FireworkSamples[iFireworkSampleIndex].GetSampleLength());
					}
				}
			}

			private void ForceStopBigWin()
			{
				pSprite_BigWinEnter.ClearActionsQueue();
				pSprite_BigWinEnter.SetFadeLevel(0.0f);
				pSprite_BigWinIdle.ClearActionsQueue();
				pSprite_BigWinIdle.SetFadeLevel(0.0f);
				pSprite_SoundTimer.ClearActionsQueue();
				pSamples_BaseStingers[17].Stop();
				pSamples_FireworkSamples[0].Stop();
				pSamples_FireworkSamples[1].Stop();
				pSample_FireworkLoop.Stop();
			}

			public bool BigWinIsFinished()
			{
				// True once the enter sprite has run all its queued actions; after
				// StopMainAreaCelebrations that includes the reversed closing animation.
				return pSprite_BigWinEnter.ActionsComplete();
			}
		}
	}
}
