namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Win celebrations of Playboy Don't Stop The Party. A base game win counts up over the
	/// continuous rollup loop (an ambient controller faded in while the count runs, with the snap
	/// on its end); a big win (level 1 and up, 35 times the bet as the game sets it) plays the big
	/// win entrance with its crowd sound over a dimmed screen while it counts, then the exit.
	/// The game turns the big win off during free games, lengthens the count-ups while a gig
	/// plays, and puts the win meter at the free games offset when its gig intro is ready.
	/// </summary>
	public class PlayboyDontStopThePartyCelebrations : HydraSlotCelebrations
	{
		/// <summary>
		/// Count-ups are this many times longer while a gig plays.
		/// </summary>
		private const float GIG_COUNTUP_FACTOR = 2.0f;
		private const float BIG_WIN_DIM_LEVEL = 0.6f;
		private const float BIG_WIN_DIM_FADE_DURATION = 250.0f;

		private PlayboyDontStopThePartyAssetMap pAssetMap_PB;
		private AmbientMusicController pAmbienceController_Bangup;
		private AmbientMusicController pAmbienceController_Base;

		private PhantomSprite pSprite_BigWinDim;
		private PhantomSprite pSprite_BigWinEnter;
		private PhantomSprite pSprite_BigWinExit;
		private PhantomSprite pSprite_BigWinParticle;
		private PhantomSprite pSprite_BigWinSounds;

		private bool bAllowBigWinAnimation;
		private bool bIncreaseCountupForGig;
		private bool bBigWinPlaying;
		private bool bBigWinExiting;
		private bool bBaseBangupPlaying;

		public PlayboyDontStopThePartyCelebrations(bool bShowAsCash, PlayboyDontStopThePartyAssetMap pAssetMap, PhantomTexture pTexture_ColoredBox, AmbientMusicController pBangupController)
			: base(bShowAsCash)
		{
			pAssetMap_PB = pAssetMap;
			pAmbienceController_Bangup = pBangupController;
			bAllowBigWinAnimation = true;
			bIncreaseCountupForGig = false;
			bBigWinPlaying = false;
			bBigWinExiting = false;
			bBaseBangupPlaying = false;

			PhantomPoint pScreenMid = pAssetMap_PB.pCoords.GetMidPoint(0);

			pSprite_BigWinDim = new PhantomSprite(pTexture_ColoredBox);
			pSprite_BigWinDim.SetMidPosition(pScreenMid);
			pSprite_BigWinDim.SetColor(new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f));
			// The coloured box is tiny; scaled up it covers the whole screen.
			pSprite_BigWinDim.SetScale(100.0f);
			pSprite_BigWinDim.SetFadeLevel(0.0f);

			pSprite_BigWinEnter = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_CelebrationAnimations_BigWinEnter_AECompData, pScreenMid, 0.0f);
			pSprite_BigWinExit = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_CelebrationAnimations_BigWinExit_AECompData, pScreenMid, 0.0f);
			pSprite_BigWinParticle = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_PB.pParticle_BigWinEffect, pScreenMid, 0.0f, true);
			pSprite_BigWinSounds = new PhantomSprite();
		}

		#region Game hooks

		/// <summary>
		/// The base game ambience, faded out under a big win and back in after it.
		/// </summary>
		public void SetAmbientMusicController(AmbientMusicController pController)
		{
			pAmbienceController_Base = pController;
		}

		public void AllowBigWinAnimation(bool bAllow)
		{
			bAllowBigWinAnimation = bAllow;
		}

		public void IncreaseCountupForGig(bool bIncrease)
		{
			bIncreaseCountupForGig = bIncrease;
		}

		public bool IsBigWinPlaying()
		{
			return bBigWinPlaying;
		}

		/// <summary>
		/// A new spin cuts the big win exit short.
		/// </summary>
		public void KillBigWinExitAnim()
		{
			if (!bBigWinExiting)
			{
				return;
			}
			HideBigWin();
		}

		/// <summary>
		/// The win meter starts over from the free games offset (the win already on the reels when
		/// the feature starts), shown at once.
		/// </summary>
		public void SetTheFreeSpinOffsetByHand(long iFreeSpinWinOffset)
		{
			ResetWinAmount();
			if (iFreeSpinWinOffset > 0)
			{
				AddToAccumulator(iFreeSpinWinOffset, 0.0f, PhantomUtil.PhantomGetTimeMS());
				UpdateAccumulator();
				bCountingUp = false;
			}
		}

		#endregion

		#region Count-up

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float fDuration = base.GetCountupDuration(betAmount, totalWinAmount);
			return bIncreaseCountupForGig ? fDuration * GIG_COUNTUP_FACTOR : fDuration;
		}

		/// <summary>
		/// Base game wins count up over the rollup loop; free games keep the usual bangups.
		/// </summary>
		protected override void PlayPayingOutSound(bool bDoingFreeSpins)
		{
			if (bDoingFreeSpins || pAmbienceController_Bangup == null)
			{
				base.PlayPayingOutSound(bDoingFreeSpins);
				return;
			}

			if (m_Accumulator_winAmount.IsAdjusting())
			{
				pAmbienceController_Bangup.StopPreviousFade();
				pAmbienceController_Bangup.FadeInAmbience();
				bBaseBangupPlaying = true;
			}
		}

		public override void StopCreditCounterLoop()
		{
			if (bBaseBangupPlaying)
			{
				bBaseBangupPlaying = false;
				pAmbienceController_Bangup.StopPreviousFade();
				pAmbienceController_Bangup.FadeOutAmbience();
				if (pAssetMap_PB.pSample_BGSRollupSnap != null)
				{
					pSprite_BigWinSounds.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), pAssetMap_PB.pSample_BGSRollupSnap);
				}
				bCountingUp = false;
				return;
			}
			base.StopCreditCounterLoop();
		}

		public override void StopNonCounterLoopSounds()
		{
			base.StopNonCounterLoopSounds();
			if (bBaseBangupPlaying)
			{
				bBaseBangupPlaying = false;
				pAmbienceController_Bangup.StopAmbientMusic();
			}
		}

		#endregion

		#region Big win

		protected override void HandleMainAreaCelebrations()
		{
			if (iCurrentCelebrationLevel <= 0 || !bAllowBigWinAnimation)
			{
				return;
			}
			base.HandleMainAreaCelebrations();
			StartBigWin();
		}

		private void StartBigWin()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			HideBigWin();
			bBigWinPlaying = true;

			if (pAmbienceController_Base != null)
			{
				pAmbienceController_Base.StopPreviousFade();
				pAmbienceController_Base.FadeOutAmbience();
			}

			pSprite_BigWinDim.QueueFade(fNow, 0.0f, BIG_WIN_DIM_LEVEL, BIG_WIN_DIM_FADE_DURATION);
			pSprite_BigWinEnter.GetAnimatingTileMap().SetCurrentFrame(0);
			pSprite_BigWinEnter.QueueFade(fNow, 0.0f, 1.0f, 0.0f);
			pSprite_BigWinEnter.QueueStartAnimation(fNow);
			pSprite_BigWinParticle.SetFadeLevel(1.0f);
			pSprite_BigWinParticle.QueueStartAnimation(fNow);
			pSprite_BigWinSounds.QueuePlaySound(fNow, pAssetMap_PB.pSample_BIGWIN_introWcrowd);
		}

		/// <summary>
		/// The count is over: the entrance gives way to the exit animation and its sound.
		/// </summary>
		private void EndBigWin()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			float fExitDuration = pSprite_BigWinExit.GetAnimatingTileMap().GetAnimationDuration();
			bBigWinExiting = true;

			pSprite_BigWinEnter.ClearActionsQueue();
			pSprite_BigWinEnter.StopAnimation();
			pSprite_BigWinEnter.SetFadeLevel(0.0f);
			pSprite_BigWinParticle.QueueKillParticles(fNow);

			pSprite_BigWinExit.GetAnimatingTileMap().SetCurrentFrame(0);
			pSprite_BigWinExit.QueueFade(fNow, 0.0f, 1.0f, 0.0f);
			pSprite_BigWinExit.QueueStartAnimation(fNow);
			pSprite_BigWinExit.QueueFade(fNow + fExitDuration, 1.0f, 0.0f, 0.0f);
			pSprite_BigWinDim.QueueFade(fNow + fExitDuration, BIG_WIN_DIM_LEVEL, 0.0f, BIG_WIN_DIM_FADE_DURATION);
			pSprite_BigWinSounds.QueuePlaySound(fNow, pAssetMap_PB.pSample_BIGWIN_outro);
		}

		private void HideBigWin()
		{
			PhantomSprite[] pSprites = { pSprite_BigWinDim, pSprite_BigWinEnter, pSprite_BigWinExit, pSprite_BigWinParticle };
			for (int i = 0; i < pSprites.Length; i++)
			{
				pSprites[i].ClearActionsQueue();
				pSprites[i].StopAnimation();
				pSprites[i].SetFadeLevel(0.0f);
			}

			if (bBigWinPlaying && pAmbienceController_Base != null && !m_bDoingFreeSpins)
			{
				pAmbienceController_Base.FadeInAmbience();
			}
			bBigWinPlaying = false;
			bBigWinExiting = false;
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			if (bBigWinPlaying && !bBigWinExiting)
			{
				EndBigWin();
			}
		}

		#endregion

		#region Update and draw

		public override void Update()
		{
			base.Update();

			if (bBigWinPlaying && !bBigWinExiting && !m_Accumulator_winAmount.IsAdjusting())
			{
				EndBigWin();
			}
			else if (bBigWinExiting && pSprite_BigWinExit.ActionsComplete() && pSprite_BigWinDim.ActionsComplete())
			{
				HideBigWin();
			}

			pSprite_BigWinDim.Update();
			pSprite_BigWinEnter.Update();
			pSprite_BigWinExit.Update();
			pSprite_BigWinParticle.Update();
			pSprite_BigWinSounds.Update();
		}

		public override void DrawMainAreaCelebrations()
		{
			if (bBigWinPlaying)
			{
				pSprite_BigWinDim.Draw();
				pSprite_BigWinEnter.Draw();
				pSprite_BigWinExit.Draw();
				pSprite_BigWinParticle.Draw();
			}
			base.DrawMainAreaCelebrations();
		}

		#endregion
	}
}
