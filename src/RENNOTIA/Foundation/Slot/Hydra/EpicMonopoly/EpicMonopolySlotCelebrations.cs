using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Big win celebrations of Epic Monopoly on the G+ 5x3 count-ups: a big win (level 1) shows
	/// the big win text over the logo with the big win sound and one of the two voice lines, an
	/// epic win (level 2 and up) shows the epic win text with the rockets music looping until the
	/// celebration stops.
	/// </summary>
	public class EpicMonopolySlotCelebrations : HydraGPlusFiveByThreeSlotCelebrations
	{
		protected const float BIG_WIN_TEXT_FADE_DURATION = 250.0f;

		protected PhantomTexture pTexture_BigWinText;
		protected PhantomTexture pTexture_EpicWinText;
		protected PhantomSprite pSprite_CelebrationText;
		protected PhantomSprite pSprite_Logo;
		protected PhantomSample pSample_EpicWinLoop;
		protected PhantomSample[] pSamples_BigWinVO;
		protected bool bDoingBigWin;

		public EpicMonopolySlotCelebrations(bool showingCash, PhantomTexture pTextureBigWinText, PhantomTexture pTextureEpicWinText, PhantomPoint pTextCenter,
			PhantomSprite pSpriteLogo, PhantomSample pSampleBigWin, PhantomSample pSampleEpicWinLoop, PhantomSample pSampleBigWinVO1, PhantomSample pSampleBigWinVO2)
			: base(showingCash)
		{
			pTexture_BigWinText = pTextureBigWinText;
			pTexture_EpicWinText = pTextureEpicWinText;
			pSprite_Logo = pSpriteLogo;
			pSample_EpicWinLoop = pSampleEpicWinLoop;
			pSamples_BigWinVO = new PhantomSample[] { pSampleBigWinVO1, pSampleBigWinVO2 };
			SetBigWinSounds(pSampleBigWin);

			pSprite_CelebrationText = new PhantomSprite();
			pSprite_CelebrationText.CreateFromPhantomTexture(pTexture_BigWinText);
			pSprite_CelebrationText.SetMidPosition(pTextCenter);
			pSprite_CelebrationText.SetFadeLevel(0.0f);
			bDoingBigWin = false;
		}

		public bool IsDoingBigWin()
		{
			return bDoingBigWin;
		}

		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();

			if (iCurrentCelebrationLevel <= 0)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();
			bool bEpic = iCurrentCelebrationLevel > 1;
			bDoingBigWin = true;

			pSprite_CelebrationText.ClearActionsQueue();
			pSprite_CelebrationText.CreateFromPhantomTexture(bEpic ? pTexture_EpicWinText : pTexture_BigWinText);
			pSprite_CelebrationText.QueueFade(fNow, pSprite_CelebrationText.GetFadeLevel(), 1.0f, BIG_WIN_TEXT_FADE_DURATION);
			if (pSprite_Logo != null)
			{
				pSprite_Logo.QueueFade(fNow, pSprite_Logo.GetFadeLevel(), 0.0f, BIG_WIN_TEXT_FADE_DURATION);
			}

			if (bEpic)
			{
				if (pSample_EpicWinLoop != null)
				{
					pSample_EpicWinLoop.Loop(100);
				}
			}
			else
			{
				PhantomSample pVO = pSamples_BigWinVO[UnityEngine.Random.Range(0, pSamples_BigWinVO.Length)];
				if (pVO != null)
				{
					pSprite_Timer.QueuePlaySound(fNow + BIG_WIN_TEXT_FADE_DURATION, pVO);
				}
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			if (!bDoingBigWin)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();
			bDoingBigWin = false;

			pSprite_CelebrationText.ClearActionsQueue();
			pSprite_CelebrationText.QueueFade(fNow, pSprite_CelebrationText.GetFadeLevel(), 0.0f, BIG_WIN_TEXT_FADE_DURATION);
			if (pSprite_Logo != null)
			{
				pSprite_Logo.QueueFade(fNow, pSprite_Logo.GetFadeLevel(), 1.0f, BIG_WIN_TEXT_FADE_DURATION);
			}
			if (pSample_EpicWinLoop != null && pSample_EpicWinLoop.IsPlaying())
			{
				pSample_EpicWinLoop.SetFadeOut(BIG_WIN_TEXT_FADE_DURATION);
			}
		}

		public override void Update()
		{
			base.Update();
			pSprite_CelebrationText.Update();
		}

		/// <summary>
		/// The big (or epic) win text, drawn by the game in its logo layer.
		/// </summary>
		public void DrawBigWinText()
		{
			if (pSprite_CelebrationText.GetFadeLevel() > 0.0f)
			{
				pSprite_CelebrationText.Draw();
			}
		}
	}
}
