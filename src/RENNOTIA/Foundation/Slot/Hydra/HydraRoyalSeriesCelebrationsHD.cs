using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Celebrations of the Royal Series HD games. Besides the count-up, a big win washes the reel
	/// plate in the payline colours, one after another, drawn over the plate by
	/// RenderReelPlateTopCelebration.
	/// </summary>
	public class HydraRoyalSeriesCelebrationsHD : HydraSlotCelebrations
	{
		/// <summary>
		/// Time each payline colour stays on the plate during a big win, in milliseconds.
		/// </summary>
		protected const float COLOR_CYCLE_INTERVAL = 250.0f;
		protected const float PLATE_WASH_ALPHA = 0.35f;

		protected PhantomSample[] pSamples_Bangups;
		protected PhantomSample pSample_BigWin;
		protected bool bFreeSpinWinsCountupInstantly;

		protected PhantomSprite pSprite_PlateWash;
		protected PhantomColor[] pColors_PlateWash;
		protected int iPlateWashColor;
		protected float fNextColorChangeTime;

		public HydraRoyalSeriesCelebrationsHD(bool showingCash) : base(showingCash)
		{
		}

		/// <summary>
		/// Bangup i plays for celebration level i + 1; levels past the array use its last one.
		/// </summary>
		public void SetBangups(PhantomSample[] pBangups)
		{
			pSamples_Bangups = pBangups;
		}

		public void SetBigWinSound(PhantomSample pBigWin)
		{
			pSample_BigWin = pBigWin;
		}

		/// <summary>
		/// With this set, wins in free spins are shown at once, without a count-up.
		/// </summary>
		public void SetDoesFreeSpinWinsCountupInstantly(bool bInstantly)
		{
			bFreeSpinWinsCountupInstantly = bInstantly;
		}

		/// <summary>
		/// The plate wash: the white box stretched over pPlateRect, tinted with each payline
		/// colour in turn.
		/// </summary>
		public void SetupCelebrationSprites(PhantomTexture pWhiteBox, PhantomRect pPlateRect, PhantomColor[] pPaylineColors)
		{
			pColors_PlateWash = pPaylineColors;
			iPlateWashColor = 0;

			pSprite_PlateWash = new PhantomSprite(pWhiteBox);
			pSprite_PlateWash.SetMidPosition(pPlateRect.Center());
			if (pSprite_PlateWash.GetWidth() > 0.0f && pSprite_PlateWash.GetHeight() > 0.0f)
			{
				pSprite_PlateWash.SetXScale(pPlateRect.w / pSprite_PlateWash.GetWidth());
				pSprite_PlateWash.SetYScale(pPlateRect.h / pSprite_PlateWash.GetHeight());
			}
			pSprite_PlateWash.SetFadeLevel(0.0f);
		}

		public override void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			if (pSamples_Bangups == null || pSamples_Bangups.Length == 0)
			{
				return base.GetCelebrationSample(iCelebrationLevel);
			}

			int iIndex = Mathf.Clamp(iCelebrationLevel - 1, 0, pSamples_Bangups.Length - 1);
			return pSamples_Bangups[iIndex];
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			if (m_bDoingFreeSpins && bFreeSpinWinsCountupInstantly)
			{
				return 0.0f;
			}

			return base.GetCountupDuration(betAmount, totalWinAmount);
		}

		/// <summary>
		/// The big-win sting goes with the coin spray.
		/// </summary>
		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();

			if (pSample_BigWin != null && iCurrentCelebrationLevel > 0)
			{
				pSample_BigWin.Play();
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			if (pSample_BigWin != null && pSample_BigWin.IsPlaying())
			{
				pSample_BigWin.Stop();
			}
		}

		/// <summary>
		/// Draws the plate wash while a big win counts up.
		/// </summary>
		public void RenderReelPlateTopCelebration()
		{
			if (pSprite_PlateWash == null || pColors_PlateWash == null || pColors_PlateWash.Length == 0)
			{
				return;
			}

			if (iCurrentCelebrationLevel <= 0 || GetCurrentValue() == 0)
			{
				pSprite_PlateWash.SetFadeLevel(0.0f);
				return;
			}

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			if (fTimeMS >= fNextColorChangeTime)
			{
				iPlateWashColor = (iPlateWashColor + 1) % pColors_PlateWash.Length;
				fNextColorChangeTime = fTimeMS + COLOR_CYCLE_INTERVAL;
				pSprite_PlateWash.SetColor(pColors_PlateWash[iPlateWashColor]);
			}

			pSprite_PlateWash.SetFadeLevel(PLATE_WASH_ALPHA);
			pSprite_PlateWash.Update();
			pSprite_PlateWash.Draw();
		}
	}
}
