using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Big win celebrations of Clue 2: each level plays its intro and background sounds and shows
	/// the sprites added for it (the magnifying glass, the chasing lights, the coins), each with
	/// its own enter, exit and fade out steps; the game is told how long the glass holds so it can
	/// wait for it. The win meter only follows the count while the game wants it to.
	/// </summary>
	public class Clue2SlotCelebrations : HydraSlotCelebrations
	{
		/// <summary>
		/// Asks the game to wait fDuration ms from fStartTime before its next step.
		/// </summary>
		public delegate void QueueUpTimer(float fStartTime, float fDuration);

		/// <summary>
		/// One sprite of a celebration level: shown fShowDelay ms after the level starts, hidden
		/// fHideDelay ms after the celebration stops.
		/// </summary>
		protected class SpriteCelebration
		{
			public PhantomSprite pSprite;
			public int iLevel;
			public float fShowDelay;
			public float fHideDelay;
			public Action<PhantomSprite, float> enter;
			public Func<PhantomSprite, float, float> exit;
			public Action<PhantomSprite, float> fadeOut;
			public bool bShowing;
		}

		/// <summary>
		/// While false the win meter keeps what it shows (a room spin counts its wins apart).
		/// </summary>
		public bool DoIReallyWantToUpdateTheWinAmount;

		protected PhantomSample[] pSamples_Intros;
		protected PhantomSample[] pSamples_CelebrationBackground;
		/// <summary>
		/// The rooms' spin loops, bangups and intros (the game hands them in with the rest).
		/// </summary>
		protected PhantomSample[] pSamples_RoomSpinLoops;
		protected PhantomSample[] pSamples_RoomBangups;
		protected Dictionary<int, PhantomSample> pDict_RoomSpinIntros;
		protected float fGlassDuration;
		protected float fSpriteFadeDuration;
		protected PhantomSprite pSprite_WinNumber;
		protected QueueUpTimer queueUpTimer;
		protected List<SpriteCelebration> pList_SpriteCelebrations;

		public Clue2SlotCelebrations(bool showAsCash, PhantomSample[] pSamplesIntros, PhantomSample[] pSamplesBangups, PhantomSample[] pSamplesStingers,
			PhantomSample[] pSamplesCelebrationBackground, float fGlassDurationIn, float fSpriteFadeDurationIn, PhantomSprite pSpriteWinNumber,
			PhantomSample[] pSamplesRoomSpinLoops, PhantomSample[] pSamplesRoomBangups, Dictionary<int, PhantomSample> pDictRoomSpinIntros, QueueUpTimer queueUpTimerIn)
			: base(showAsCash)
		{
			pSamples_Intros = pSamplesIntros;
			pSamples_CelebrationBackground = pSamplesCelebrationBackground;
			pSamples_RoomSpinLoops = pSamplesRoomSpinLoops;
			pSamples_RoomBangups = pSamplesRoomBangups;
			pDict_RoomSpinIntros = pDictRoomSpinIntros;
			fGlassDuration = fGlassDurationIn;
			fSpriteFadeDuration = fSpriteFadeDurationIn;
			pSprite_WinNumber = pSpriteWinNumber;
			queueUpTimer = queueUpTimerIn;
			pList_SpriteCelebrations = new List<SpriteCelebration>();
			DoIReallyWantToUpdateTheWinAmount = true;

			InitBaseSamples(pSamplesBangups, pSamplesStingers);
		}

		public void AddSpriteCelebration(PhantomSprite pSprite, int iLevel, float fShowDelay, float fHideDelay,
			Action<PhantomSprite, float> enter, Func<PhantomSprite, float, float> exit, Action<PhantomSprite, float> fadeOut)
		{
			SpriteCelebration pCelebration = new SpriteCelebration();
			pCelebration.pSprite = pSprite;
			pCelebration.iLevel = iLevel;
			pCelebration.fShowDelay = fShowDelay;
			pCelebration.fHideDelay = fHideDelay;
			pCelebration.enter = enter;
			pCelebration.exit = exit;
			pCelebration.fadeOut = fadeOut;
			pList_SpriteCelebrations.Add(pCelebration);
		}

		/// <summary>
		/// The celebration level a win reaches (0 none).
		/// </summary>
		public int CalcPayoutThreshold(long betAmount, long winAmount)
		{
			return GetPayoutThreshold(betAmount, winAmount);
		}

		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();

			if (iCurrentCelebrationLevel <= 0)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();

			PlayLevelSample(pSamples_Intros, iCurrentCelebrationLevel);
			PlayLevelSample(pSamples_CelebrationBackground, iCurrentCelebrationLevel);

			for (int i = 0; i < pList_SpriteCelebrations.Count; i++)
			{
				SpriteCelebration pCelebration = pList_SpriteCelebrations[i];
				if (pCelebration.iLevel != iCurrentCelebrationLevel)
				{
					continue;
				}

				pCelebration.pSprite.ClearActionsQueue();
				if (pCelebration.enter != null)
				{
					pCelebration.enter(pCelebration.pSprite, fNow + pCelebration.fShowDelay);
				}
				pCelebration.bShowing = true;
			}

			if (queueUpTimer != null)
			{
				queueUpTimer(fNow, fGlassDuration);
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			float fNow = PhantomUtil.PhantomGetTimeMS();

			for (int i = 0; i < pList_SpriteCelebrations.Count; i++)
			{
				SpriteCelebration pCelebration = pList_SpriteCelebrations[i];
				if (!pCelebration.bShowing)
				{
					continue;
				}

				float fTime = fNow + pCelebration.fHideDelay;
				if (pCelebration.exit != null)
				{
					fTime = pCelebration.exit(pCelebration.pSprite, fTime);
				}
				if (pCelebration.fadeOut != null)
				{
					pCelebration.fadeOut(pCelebration.pSprite, fTime);
				}
				pCelebration.bShowing = false;
			}
		}

		protected override void UpdateWinAmount()
		{
			if (!DoIReallyWantToUpdateTheWinAmount)
			{
				return;
			}

			base.UpdateWinAmount();

			if (pSprite_WinNumber != null)
			{
				long lValue = m_Accumulator_winAmount.GetCurrentValue();
				pSprite_WinNumber.SetText((lValue > 0) ? PhantomSlotUtil.GetCreditsString(lValue, m_eDenomination, m_bShowWinAsCash, false, m_iBetPerLine < 100, m_iBetPerLine) : string.Empty);
			}
		}

		public override void Update()
		{
			base.Update();

			for (int i = 0; i < pList_SpriteCelebrations.Count; i++)
			{
				pList_SpriteCelebrations[i].pSprite.Update();
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();

			for (int i = 0; i < pList_SpriteCelebrations.Count; i++)
			{
				if (pList_SpriteCelebrations[i].pSprite.GetFadeLevel() > 0.0f)
				{
					pList_SpriteCelebrations[i].pSprite.Draw();
				}
			}
		}

		protected void PlayLevelSample(PhantomSample[] pSamples, int iLevel)
		{
			if (pSamples == null || pSamples.Length == 0)
			{
				return;
			}

			PhantomSample pSample = pSamples[Math.Min(iLevel, pSamples.Length - 1)];
			if (pSample != null)
			{
				pSample.Play();
			}
		}
	}
}
