using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost
{
	/// <summary>
	/// Celebrations of the Reel Boost games. A big win (levels 1 big, 2 super, 3 mega) darkens
	/// the game behind a background panel with a white flash, frames the reels with borders and
	/// shows its panel with a tally meter; the game draws the layer behind the reels and the one
	/// in front of them. The free spins music fades in and out here.
	/// </summary>
	public class HydraReelBoostSlotCelebrations : HydraSlotCelebrations
	{
		protected const float FLASH_DURATION = 250.0f;
		protected const float PANEL_FADE_DURATION = 250.0f;

		protected CoordLoader pCoordLoader;

		protected PhantomSample[] pSample_Bangups;
		protected PhantomSample[] pSample_Stingers;
		protected PhantomSample pSample_BigWin;
		protected PhantomSample pSample_SuperBigWin;
		protected PhantomSample pSample_MegaBigWin;
		protected PhantomSample pSample_BonusEnd;
		protected float fBonusEndSampleDuration;
		protected float fFreeSpinMusicFadeInDuration = 150.0f;

		protected PhantomSprite pSprite_BigWinBackground;
		protected PhantomSprite pSprite_WhiteBoxFlash;
		protected PhantomSprite pSprite_ControlScaling;
		protected PhantomSprite pSprite_BorderLeft;
		protected PhantomSprite pSprite_BorderRight;
		protected PhantomSprite pSprite_BorderColorLeft;
		protected PhantomSprite pSprite_BorderColorRight;
		protected PhantomSprite pSprite_TallyMeter;
		protected PhantomSprite pSprite_TallyText;
		protected PhantomSprite pSprite_MusicTimer = new PhantomSprite();

		protected bool bDoingBigWin;

		public HydraReelBoostSlotCelebrations(bool showingCash) : base(showingCash)
		{
		}

		#region Set-up

		public void SetCoordLoader(CoordLoader pLoader)
		{
			pCoordLoader = pLoader;
		}

		/// <summary>
		/// The meter under the big-win panel: tile n - 1 for level n, with the counted amount
		/// written over it.
		/// </summary>
		public void AddTallyMeter(PhantomTileMap pMeter, PhantomFont pFont)
		{
			pSprite_TallyMeter = new PhantomSprite(pMeter);
			pSprite_TallyMeter.SetMidPosition(0.5f, 0.6f);
			pSprite_TallyMeter.SetFadeLevel(0.0f);

			pSprite_TallyText = new PhantomSprite(string.Empty, pFont);
			pSprite_TallyText.SetMidPosition(0.5f, 0.6f);
			pSprite_TallyText.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Borders down both sides of the reels, the right ones as drawn and the left ones
		/// mirrored.
		/// </summary>
		public void AddBigWinBorders(PhantomTexture pBorder, PhantomTexture pBorderColor)
		{
			pSprite_BorderRight = CreateBorder(pBorder, 0.95f, false);
			pSprite_BorderLeft = CreateBorder(pBorder, 0.05f, true);
			pSprite_BorderColorRight = CreateBorder(pBorderColor, 0.95f, false);
			pSprite_BorderColorLeft = CreateBorder(pBorderColor, 0.05f, true);
		}

		/// <summary>
		/// Plain white version of the borders, flashed when a big win starts.
		/// </summary>
		public void SetBigWinBorderTexture(PhantomTexture pBorder)
		{
			if (pBorder != null)
			{
				pSprite_BorderRight = CreateBorder(pBorder, 0.95f, false);
				pSprite_BorderLeft = CreateBorder(pBorder, 0.05f, true);
			}
		}

		private PhantomSprite CreateBorder(PhantomTexture pTexture, float fX, bool bFlip)
		{
			PhantomSprite pSprite = new PhantomSprite(pTexture);
			pSprite.SetMidPosition(fX, 0.5f);
			pSprite.SetHorizontalFlip(bFlip);
			pSprite.SetFadeLevel(0.0f);
			return pSprite;
		}

		public void SetBigWinBackgroundSprite(PhantomSprite pSprite)
		{
			pSprite_BigWinBackground = pSprite;
		}

		public void SetWhiteBoxForFlash(PhantomSprite pSprite)
		{
			pSprite_WhiteBoxFlash = pSprite;
		}

		/// <summary>
		/// The game's reel scaling sprite; the big-win layers follow its scale.
		/// </summary>
		public void SetControlSpriteForScaling(PhantomSprite pSprite)
		{
			pSprite_ControlScaling = pSprite;
		}

		public void SetBangups(PhantomSample[] pBangups)
		{
			pSample_Bangups = pBangups;
		}

		public void SetStingers(PhantomSample[] pStingers)
		{
			pSample_Stingers = pStingers;
		}

		public void SetBigWinSounds(PhantomSample pBigWin, PhantomSample pSuperBigWin, PhantomSample pMegaBigWin)
		{
			pSample_BigWin = pBigWin;
			pSample_SuperBigWin = pSuperBigWin;
			pSample_MegaBigWin = pMegaBigWin;
		}

		/// <summary>
		/// Sting played as the free spins music stops, and how long it lasts.
		/// </summary>
		public void SetBonusEndSample(PhantomSample pSample, float fDuration)
		{
			pSample_BonusEnd = pSample;
			fBonusEndSampleDuration = fDuration;
		}

		public void SetFreeSpinMusicFadeInDuration(float fDuration)
		{
			fFreeSpinMusicFadeInDuration = fDuration;
		}

		#endregion

		#region Free Spins Music

		public override void StartFreeSpinMusic()
		{
			if (pSample_FreeSpinsMusic == null)
			{
				return;
			}

			pSprite_MusicTimer.ClearActionsQueue();
			pSprite_MusicTimer.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS(), fFreeSpinMusicFadeInDuration, pSample_FreeSpinsMusic, true, 100);
		}

		public override void StopFreeSpinMusic(float fFadeOutDuration)
		{
			float fTimeMS = PhantomUtil.PhantomGetTimeMS();

			pSprite_MusicTimer.ClearActionsQueue();
			if (pSample_FreeSpinsMusic != null && pSample_FreeSpinsMusic.IsPlaying())
			{
				pSprite_MusicTimer.QueueFadeOutSound(fTimeMS, fFadeOutDuration, pSample_FreeSpinsMusic, false);
			}
			if (pSample_BonusEnd != null)
			{
				pSprite_MusicTimer.QueuePlaySound(fTimeMS, pSample_BonusEnd);
				pSprite_MusicTimer.QueueDummyAction(fTimeMS, fBonusEndSampleDuration);
			}
		}

		/// <summary>
		/// Volume of the free spins music, 0 to 100; it is ducked under a payout count-up.
		/// </summary>
		public void SetFreeSpinMusicVolume(float fVolume)
		{
			if (pSample_FreeSpinsMusic != null)
			{
				pSample_FreeSpinsMusic.SetVolume(fVolume);
			}
		}

		#endregion

		#region Big Win

		/// <summary>
		/// Celebration level of a win for a bet: 0 none, 1 big, 2 super, 3 mega.
		/// </summary>
		public int GetPayoutLevel(long betAmount, long winAmount)
		{
			return GetPayoutThreshold(betAmount, winAmount);
		}

		public bool IsDoingBigWin()
		{
			return bDoingBigWin;
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			if (pSample_Bangups == null || pSample_Bangups.Length == 0)
			{
				return base.GetCelebrationSample(iCelebrationLevel);
			}

			return pSample_Bangups[Mathf.Clamp(iCelebrationLevel, 0, pSample_Bangups.Length - 1)];
		}

		protected PhantomSample GetBigWinSampleForCelebrationLevel()
		{
			switch (iCurrentCelebrationLevel)
			{
				case 2:
					return pSample_SuperBigWin;
				case 3:
					return pSample_MegaBigWin;
				default:
					return pSample_BigWin;
			}
		}

		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();

			if (iCurrentCelebrationLevel <= 0 || pSprite_MainAreaTexture[iCurrentCelebrationLevel] == null)
			{
				return;
			}

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			bDoingBigWin = true;

			if (pSprite_WhiteBoxFlash != null)
			{
				pSprite_WhiteBoxFlash.ClearActionsQueue();
				pSprite_WhiteBoxFlash.QueueFade(fTimeMS, 1.0f, 0.0f, FLASH_DURATION);
			}
			FadeSprite(pSprite_BigWinBackground, fTimeMS, 1.0f);
			FadeSprite(pSprite_BorderLeft, fTimeMS, 1.0f);
			FadeSprite(pSprite_BorderRight, fTimeMS, 1.0f);
			FadeSprite(pSprite_BorderColorLeft, fTimeMS, 1.0f);
			FadeSprite(pSprite_BorderColorRight, fTimeMS, 1.0f);
			FadeSprite(pSprite_MainAreaTexture[iCurrentCelebrationLevel], fTimeMS, 1.0f);

			if (pSprite_TallyMeter != null)
			{
				pSprite_TallyMeter.SetCurrentTile(iCurrentCelebrationLevel - 1);
				FadeSprite(pSprite_TallyMeter, fTimeMS, 1.0f);
				FadeSprite(pSprite_TallyText, fTimeMS, 1.0f);
			}

			PhantomSample pSting = GetBigWinSampleForCelebrationLevel();
			if (pSting != null)
			{
				pSting.Play();
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			bDoingBigWin = false;

			FadeSprite(pSprite_BigWinBackground, fTimeMS, 0.0f);
			FadeSprite(pSprite_BorderLeft, fTimeMS, 0.0f);
			FadeSprite(pSprite_BorderRight, fTimeMS, 0.0f);
			FadeSprite(pSprite_BorderColorLeft, fTimeMS, 0.0f);
			FadeSprite(pSprite_BorderColorRight, fTimeMS, 0.0f);
			FadeSprite(pSprite_TallyMeter, fTimeMS, 0.0f);
			FadeSprite(pSprite_TallyText, fTimeMS, 0.0f);
			for (int i = 0; i < pSprite_MainAreaTexture.Length; i++)
			{
				FadeSprite(pSprite_MainAreaTexture[i], fTimeMS, 0.0f);
			}

			PhantomSample pSting = GetBigWinSampleForCelebrationLevel();
			if (pSting != null && pSting.IsPlaying())
			{
				pSting.Stop();
			}
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			if (pSample_Stingers != null && iCurrentCelebrationLevel > 0 && iCurrentCelebrationLevel < pSample_Stingers.Length && pSample_Stingers[iCurrentCelebrationLevel] != null)
			{
				pSample_Stingers[iCurrentCelebrationLevel].Play();
			}
		}

		private void FadeSprite(PhantomSprite pSprite, float fTimeMS, float fTo)
		{
			if (pSprite != null)
			{
				pSprite.ClearActionsQueue();
				pSprite.QueueFadeFromCurrent(fTimeMS, fTo, PANEL_FADE_DURATION);
			}
		}

		#endregion

		#region Update And Render

		public override void Update()
		{
			base.Update();

			pSprite_MusicTimer.Update();

			if (pSprite_TallyText != null)
			{
				pSprite_TallyText.SetText(PhantomSlotUtil.GetCreditsString(GetCurrentValue(), SlotMachineDenominations.PENNY, m_bShowWinAsCash, false, GetBetPerLine() < 100, GetBetPerLine()));
			}
		}

		/// <summary>
		/// Behind the reels: the darkening panel and the white flash.
		/// </summary>
		public void RenderBigWinBackgroundLayer()
		{
			DrawSprite(pSprite_BigWinBackground);
			DrawSprite(pSprite_WhiteBoxFlash);
		}

		/// <summary>
		/// In front of the reels: the borders, the panel and the tally meter.
		/// </summary>
		public void RenderBigWinForegroundLayer()
		{
			float fScale = (pSprite_ControlScaling != null) ? pSprite_ControlScaling.GetScale() : 1.0f;

			DrawSprite(pSprite_BorderColorLeft, fScale);
			DrawSprite(pSprite_BorderColorRight, fScale);
			DrawSprite(pSprite_BorderLeft, fScale);
			DrawSprite(pSprite_BorderRight, fScale);
			DrawSprite(pSprite_TallyMeter);
			DrawSprite(pSprite_TallyText);
		}

		private void DrawSprite(PhantomSprite pSprite)
		{
			if (pSprite != null)
			{
				pSprite.Update();
				pSprite.Draw();
			}
		}

		private void DrawSprite(PhantomSprite pSprite, float fScale)
		{
			if (pSprite != null)
			{
				pSprite.SetScale(fScale);
				DrawSprite(pSprite);
			}
		}

		#endregion
	}
}
