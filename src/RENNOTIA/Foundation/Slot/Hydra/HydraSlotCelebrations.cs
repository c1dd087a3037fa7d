using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Win celebrations of a Hydra slot. Each payout is counted up on the win meter over a time
	/// that grows with the win, with a bangup sound (looped while it counts when it is a counter
	/// loop) and a stinger at the end; wins at or above a multiple of the total bet (fThresholds,
	/// one per celebration level) also get the main-area celebration of their level (a panel and
	/// a coin spray over the reels, and the count-up shown large). In free spins the win meter keeps
	/// the free spins total and the free spins music is ducked while a win counts.
	/// The game updates it every frame (Update) and draws DrawMainAreaCelebrations over the reels
	/// and DrawWinMeterCelebrations on its win meter.
	/// </summary>
	public class HydraSlotCelebrations : HydraSlotCelebrationsManager
	{
		/// <summary>
		/// Levels of the big-win celebrations; level 1 is the plain win celebration.
		/// </summary>
		public const int BIG_WIN = 2;
		public const int SUPER_BIG_WIN = 3;
		public const int MEGA_BIG_WIN = 4;

		/// <summary>
		/// Levels as games with one or two big-win tiers name them.
		/// </summary>
		public static class Celebration
		{
			public const int NONE = 0;
			public const int BIG_WIN = 1;
			public const int MEGA_WIN = 2;
		}

		/// <summary>
		/// Number of celebration levels (0 is no celebration).
		/// </summary>
		protected const int MAX_CELEBRATION_LEVELS = 10;
		/// <summary>
		/// How long a main-area celebration stays after its count-up has finished, in ms.
		/// </summary>
		protected const float MAIN_AREA_HOLD_DURATION = 2000.0f;
		protected const float MAIN_AREA_FADE_DURATION = 250.0f;
		protected const float FREE_SPIN_MUSIC_FADE_DURATION = 500.0f;

		protected bool m_bShowWinAsCash;
		protected bool m_bDoingFreeSpins;
		protected long m_iBetPerLine;
		protected long m_lTotalBet;
		protected long m_lTotalMaxBet;
		protected SlotMachineDenominations m_eDenomination;

		/// <summary>
		/// Win, as a multiple of the total bet, that reaches each celebration level.
		/// </summary>
		protected float[] fThresholds;
		protected int iCurrentCelebrationLevel;
		protected bool bShowCelebrations;

		/// <summary>
		/// Count-up tiers: a win of at least iWinAmounts[i] times the total bet counts up over
		/// fCountupDurations[i] ms with bangup i.
		/// </summary>
		protected int[] iWinAmounts;
		protected float[] fCountupDurations;
		protected int iBangupSampleIndex;
		protected float fBangupFadeOutDuration;
		public bool playTrailingAudioForBangups;
		protected bool bUsesCounterLoop;
		protected bool bDoesBangupLoop;

		/// <summary>
		/// Part of the next payout already counted up by DoPrePayCountup.
		/// </summary>
		protected long lPrePayOffset;
		protected CreditAccumulator m_Accumulator_winAmount;
		protected bool bCountingUp;

		protected PhantomSample[] pSamples_BaseBangups;
		protected PhantomSample[] pSamples_BaseStingers;
		protected PhantomSample pSample_FreeSpinsMusic;
		protected PhantomSample pSample_FreeSpinsBangup;
		protected PhantomSample pSample_FreeSpinsStinger;
		/// <summary>
		/// The music under a count-up that loops until the count ends (IsCounterLoop).
		/// </summary>
		protected OBDERELSlotCounterLoop m_pSlotCounterLoop;
		protected PhantomSample pSample_CounterLoop;
		protected bool bCounterLoopRunning;
		protected float fCounterLoopStopTime;
		/// <summary>
		/// The bangup played once (not a counter loop) for the count-up running now, or null.
		/// </summary>
		protected PhantomSample pSample_PlayingBangup;

		/// <summary>
		/// Never drawn: their queued actions schedule sounds and mark the count-ups and stingers
		/// under way.
		/// </summary>
		protected PhantomSprite pSprite_Timer;
		protected PhantomSprite pSprite_BaseCountersController;
		protected PhantomSprite pSprite_BaseStingersController;
		protected PhantomSprite pSprite_MainAreaHoldTimer;
		protected bool bMainAreaCelebrationShowing;

		protected PhantomFont pFont_WinAmount;
		protected PhantomFont pFont_FS_WinAmount;
		protected PhantomFont pFont_CelebrationCountup;
		protected PhantomSprite pSprite_WinAmount;
		protected PhantomSprite pSprite_CelebrationCountup;
		/// <summary>
		/// 0 the base game win meter, 1 the free spins win meter, 2 the main-area count-up,
		/// 3 the free spins count-up, 4 the count-up's home.
		/// </summary>
		protected PhantomArrayList<PhantomRect> pList_CelebrationRects;

		protected PhantomSprite[] pSprite_MainAreaTexture;
		protected PhantomRect[] pRect_MainAreaTexture;
		protected PhantomSprite[] pMainAreaAward_Sprite;

		public HydraSlotCelebrations(bool showAsCash)
		{
			m_bShowWinAsCash = showAsCash;
			InitVariables();
			InitThresholdLevels();
		}

		#region Set-up

		protected virtual void InitVariables()
		{
			fThresholds = new float[MAX_CELEBRATION_LEVELS];
			for (int i = 0; i < fThresholds.Length; i++)
			{
				fThresholds[i] = float.MaxValue;
			}
			fThresholds[0] = 0.0f;

			iCurrentCelebrationLevel = 0;
			bShowCelebrations = true;
			m_bDoingFreeSpins = false;
			m_iBetPerLine = 1;
			m_lTotalBet = 0;
			m_lTotalMaxBet = 0;
			m_eDenomination = SlotMachineDenominations.PENNY;

			iWinAmounts = new int[] { 0, 1, 3, 5, 10, 25, 50, 100, 250 };
			fCountupDurations = new float[] { 1000.0f, 1500.0f, 2500.0f, 3500.0f, 5000.0f, 8000.0f, 12000.0f, 16000.0f, 20000.0f };
			iBangupSampleIndex = 0;
			fBangupFadeOutDuration = 250.0f;
			playTrailingAudioForBangups = false;
			bUsesCounterLoop = false;
			bDoesBangupLoop = false;

			lPrePayOffset = 0;
			m_pSlotCounterLoop = new OBDERELSlotCounterLoop();
			bCounterLoopRunning = false;
			fCounterLoopStopTime = -1.0f;
			m_Accumulator_winAmount = new CreditAccumulator(null);
			bCountingUp = false;

			pSprite_Timer = new PhantomSprite();
			pSprite_BaseCountersController = new PhantomSprite();
			pSprite_BaseStingersController = new PhantomSprite();
			pSprite_MainAreaHoldTimer = new PhantomSprite();
			bMainAreaCelebrationShowing = false;

			pList_CelebrationRects = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < 5; i++)
			{
				pList_CelebrationRects.Add(new PhantomRect(0.5f, 0.5f, 0.0f, 0.0f));
			}

			pSprite_MainAreaTexture = new PhantomSprite[MAX_CELEBRATION_LEVELS];
			pRect_MainAreaTexture = new PhantomRect[MAX_CELEBRATION_LEVELS];
			pMainAreaAward_Sprite = new PhantomSprite[MAX_CELEBRATION_LEVELS];
		}

		/// <summary>
		/// Default levels: 25, 100 and 250 times the total bet.
		/// </summary>
		protected virtual void InitThresholdLevels()
		{
			fThresholds[1] = 25.0f;
			fThresholds[2] = 100.0f;
			fThresholds[3] = 250.0f;
		}

		public void SetThreshold(int iCelebrationLevel, float fThreshold)
		{
			if (iCelebrationLevel > 0 && iCelebrationLevel < fThresholds.Length)
			{
				fThresholds[iCelebrationLevel] = fThreshold;
			}
		}

		public void SetUsesCounterloop(bool bUses)
		{
			bUsesCounterLoop = bUses;
		}

		public void SetDoesBangupLoop(bool bLoops)
		{
			bDoesBangupLoop = bLoops;
		}

		public void SetDoingFreeSpins(bool bDoingFreeSpins)
		{
			m_bDoingFreeSpins = bDoingFreeSpins;
		}

		public void SetBetPerLine(long lBetPerLine)
		{
			m_iBetPerLine = lBetPerLine;
		}

		public long GetBetPerLine()
		{
			return (m_iBetPerLine > 0) ? m_iBetPerLine : 1;
		}

		/// <summary>
		/// Total bet of the last spin (at least 1).
		/// </summary>
		public long GetTotalBetAmount()
		{
			return (m_lTotalBet > 0) ? m_lTotalBet : 1;
		}

		/// <summary>
		/// Highest total bet the game takes, as the last spin reported it.
		/// </summary>
		public long GetTotalMaxBet()
		{
			return (m_lTotalMaxBet > 0) ? m_lTotalMaxBet : GetTotalBetAmount();
		}

		public bool GetShowCelebrations()
		{
			return bShowCelebrations;
		}

		public int GetCurrentCelebrationLevel()
		{
			return iCurrentCelebrationLevel;
		}

		/// <summary>
		/// Bangups and stingers of the base game, chosen by count-up tier.
		/// </summary>
		public void InitBaseSamples(PhantomSample[] pBangups, PhantomSample[] pStingers)
		{
			pSamples_BaseBangups = pBangups;
			pSamples_BaseStingers = pStingers;
		}

		/// <summary>
		/// The free spins music, and the bangup and stinger of wins in free spins (null keeps the
		/// base game ones).
		/// </summary>
		public void InitFreeSpinSamples(PhantomSample pMusic, PhantomSample pBangup, PhantomSample pStinger)
		{
			pSample_FreeSpinsMusic = pMusic;
			pSample_FreeSpinsBangup = pBangup;
			pSample_FreeSpinsStinger = pStinger;
		}

		/// <summary>
		/// The win meter texts of the base game and of free spins.
		/// </summary>
		public virtual void InitWinFonts(PhantomFont pWinFont, PhantomFont pFSWinFont, PhantomRect pRect_WinFont, PhantomRect pRect_FSWinFont)
		{
			pFont_WinAmount = pWinFont;
			pFont_FS_WinAmount = pFSWinFont;
			pList_CelebrationRects.ReplaceAt(0, pRect_WinFont);
			pList_CelebrationRects.ReplaceAt(1, pRect_FSWinFont);
			CreateWinAmountSprite(m_bDoingFreeSpins);
		}

		protected void CreateWinAmountSprite(bool bFreeSpins)
		{
			PhantomFont pFont = (bFreeSpins && pFont_FS_WinAmount != null) ? pFont_FS_WinAmount : pFont_WinAmount;
			if (pFont == null)
			{
				return;
			}
			PhantomRect pRect = pList_CelebrationRects.At(bFreeSpins ? 1 : 0);
			pSprite_WinAmount = new PhantomSprite();
			pSprite_WinAmount.CreateFromText(string.Empty, pFont);
			pSprite_WinAmount.SetMidPosition(pRect.Center());
			pSprite_WinAmount.SetDrawWithinWidth(pRect.w);
			pSprite_WinAmount.SetFadeLevel(1.0f);
			UpdateWinAmount();
		}

		/// <summary>
		/// The large count-up shown with a main-area celebration, at the centre of pRect.
		/// </summary>
		public virtual void InitCelebrationCountupFont(PhantomFont pCountupFont, PhantomRect pRect)
		{
			pFont_CelebrationCountup = pCountupFont;
			pList_CelebrationRects.ReplaceAt(2, pRect);
			pList_CelebrationRects.ReplaceAt(3, pRect);
			pList_CelebrationRects.ReplaceAt(4, pRect);
			pSprite_CelebrationCountup = new PhantomSprite();
			pSprite_CelebrationCountup.CreateFromText(string.Empty, pCountupFont);
			pSprite_CelebrationCountup.SetMidPosition(pRect.Center());
			pSprite_CelebrationCountup.SetDrawWithinWidth(pRect.w);
			pSprite_CelebrationCountup.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// The panel of a celebration level, hidden until its celebration fades it in.
		/// </summary>
		public void AddMainTexture(PhantomTexture pTexture, int celebrationLevel, PhantomRect pRect)
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTexture);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect.Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);
		}

		/// <summary>
		/// The coin spray of a celebration level, played in the middle of the screen.
		/// </summary>
		public virtual void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			AddMainParticleSystem((NewPhantomParticleSystem)pParticle, celebrationLevel);
		}

		public virtual void AddMainParticleSystem(NewPhantomParticleSystem pParticle, int celebrationLevel)
		{
			pMainAreaAward_Sprite[celebrationLevel] = new PhantomSprite();
			pMainAreaAward_Sprite[celebrationLevel].CreateFromParticleSystem(pParticle);
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.5f);
			pMainAreaAward_Sprite[celebrationLevel].SetFadeLevel(0.0f);
		}

		public void SetMainAreaParticleSystemMidPosition(PhantomPoint pPoint, int celebrationLevel)
		{
			if (celebrationLevel >= 0 && celebrationLevel < pMainAreaAward_Sprite.Length && pMainAreaAward_Sprite[celebrationLevel] != null)
			{
				pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(pPoint);
			}
		}

		#endregion

		#region Levels and count-up

		/// <summary>
		/// The celebration level of a win: the highest level whose threshold (times the total bet)
		/// the win reaches, 0 for none.
		/// </summary>
		public int GetPayoutThreshold(long betAmount, long winAmount)
		{
			if (winAmount <= 0 || betAmount <= 0)
			{
				return 0;
			}
			int iLevel = 0;
			for (int i = 1; i < fThresholds.Length; i++)
			{
				if ((double)winAmount >= (double)fThresholds[i] * betAmount)
				{
					iLevel = i;
				}
			}
			return iLevel;
		}

		/// <summary>
		/// How long a win counts up, in ms; also picks the bangup tier (iBangupSampleIndex) from the
		/// win as a multiple of the total bet.
		/// </summary>
		protected virtual float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			iBangupSampleIndex = 0;
			if (totalWinAmount <= 0)
			{
				return 0.0f;
			}
			long lMultiple = (betAmount > 0) ? totalWinAmount / betAmount : 0;
			for (int i = iWinAmounts.Length - 1; i >= 0; i--)
			{
				if (lMultiple >= iWinAmounts[i])
				{
					iBangupSampleIndex = i;
					break;
				}
			}
			if (iBangupSampleIndex >= fCountupDurations.Length)
			{
				iBangupSampleIndex = fCountupDurations.Length - 1;
			}
			return fCountupDurations[iBangupSampleIndex];
		}

		/// <summary>
		/// Counts amount more onto the win meter from fStartTime over fDuration ms.
		/// </summary>
		public void AddToAccumulator(long amount, float fDuration, float fStartTime)
		{
			m_Accumulator_winAmount.Add(amount, fDuration, fStartTime);
			bCountingUp = true;
			if (fDuration > 0.0f)
			{
				pSprite_BaseCountersController.ClearActionsQueue();
				pSprite_BaseCountersController.QueueDummyAction(fStartTime, fDuration);
			}
		}

		/// <summary>
		/// Counts up a win before the spin pays it (bonus prizes shown as they are won); the payout
		/// that follows counts only what is left.
		/// </summary>
		public void DoPrePayCountup(long lCredits, float fDuration, float fStartTime)
		{
			AddToAccumulator(lCredits, fDuration, fStartTime);
			lPrePayOffset += lCredits;
		}

		public void ResetWinOffset()
		{
			lPrePayOffset = 0;
		}

		/// <summary>
		/// Empties the win meter.
		/// </summary>
		public void ResetWinAmount()
		{
			m_Accumulator_winAmount.Reset();
			bCountingUp = false;
			UpdateWinAmount();
		}

		/// <summary>
		/// Moves the count on now (outside Update) and shows it.
		/// </summary>
		public void UpdateAccumulator()
		{
			m_Accumulator_winAmount.Update();
			UpdateWinAmount();
		}

		/// <summary>
		/// What the win meter shows now.
		/// </summary>
		public long GetCurrentValue()
		{
			return m_Accumulator_winAmount.GetCurrentValue();
		}

		/// <summary>
		/// Ends the count-up now: the meter shows its total and the count-up sound ends.
		/// </summary>
		public void AwardRemainingCredits()
		{
			if (!m_Accumulator_winAmount.IsAdjusting())
			{
				return;
			}
			m_Accumulator_winAmount.AwardRemainingCredits();
			UpdateWinAmount();
			StopCreditCounterLoop();
		}

		/// <summary>
		/// A win is still counting up on the meter.
		/// </summary>
		public bool IsCountingUp()
		{
			return m_Accumulator_winAmount.IsAdjusting();
		}

		/// <summary>
		/// Writes the count to the win meter and the count-up texts.
		/// </summary>
		protected virtual void UpdateWinAmount()
		{
			long lValue = m_Accumulator_winAmount.GetCurrentValue();
			string sText = (lValue > 0) ? PhantomSlotUtil.GetCreditsString(lValue, m_eDenomination, m_bShowWinAsCash, false, m_iBetPerLine < 100, m_iBetPerLine) : string.Empty;
			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount.SetText(sText);
			}
			if (pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.SetText(sText);
			}
		}

		#endregion

		#region Sounds

		protected int GetBangupTier(PhantomSample[] pSamples)
		{
			if (pSamples == null || pSamples.Length == 0)
			{
				return -1;
			}
			return Mathf.Clamp(iBangupSampleIndex, 0, pSamples.Length - 1);
		}

		/// <summary>
		/// The bangup of the current tier (the free spins one in free spins when set).
		/// </summary>
		protected virtual PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			return SelectBangup();
		}

		/// <summary>
		/// The stinger of the current tier (the free spins one in free spins when set).
		/// </summary>
		public PhantomSample GetCelebrationStinger(int iCelebrationLevel)
		{
			return SelectStinger();
		}

		private PhantomSample SelectBangup()
		{
			if (m_bDoingFreeSpins && pSample_FreeSpinsBangup != null)
			{
				return pSample_FreeSpinsBangup;
			}
			int iTier = GetBangupTier(pSamples_BaseBangups);
			return (iTier >= 0) ? pSamples_BaseBangups[iTier] : null;
		}

		private PhantomSample SelectStinger()
		{
			if (m_bDoingFreeSpins && pSample_FreeSpinsStinger != null)
			{
				return pSample_FreeSpinsStinger;
			}
			int iTier = GetBangupTier(pSamples_BaseStingers);
			return (iTier >= 0) ? pSamples_BaseStingers[iTier] : null;
		}

		/// <summary>
		/// The sound under a count-up.
		/// </summary>
		protected virtual PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			return SelectBangup();
		}

		/// <summary>
		/// The sound at the end of a count-up.
		/// </summary>
		protected virtual PhantomSample GetStinger(int iCelebrationLevel)
		{
			return SelectStinger();
		}

		/// <summary>
		/// The count-up sound of this level loops until the count ends (rather than playing once).
		/// </summary>
		protected virtual bool IsCounterLoop(int celebrationLevel)
		{
			return bUsesCounterLoop || bDoesBangupLoop;
		}

		/// <summary>
		/// Length of one beat of the counter loop in ms; the stinger waits for the end of the beat.
		/// 0 plays it at once.
		/// </summary>
		protected virtual float GetCounterLoopBeatTime(int celebrationLevel)
		{
			return 0.0f;
		}

		/// <summary>
		/// Free spins music volume (0-100) while a win counts up.
		/// </summary>
		protected virtual int GetFreeSpinFadeVolumeDuringBangup()
		{
			return 30;
		}

		public virtual float GetFreeSpinMusicVolumeDuringCountup()
		{
			return GetFreeSpinFadeVolumeDuringBangup();
		}

		/// <summary>
		/// Starts the sound of the payout: ducks the free spins music, then runs the counter loop
		/// (the bangup looped until the count ends, its stinger on the stop) or plays the bangup
		/// once.
		/// </summary>
		protected virtual void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			if (m_bDoingFreeSpins)
			{
				FadeOutFreeSpinMusic(FREE_SPIN_MUSIC_FADE_DURATION, GetFreeSpinFadeVolumeDuringBangup());
			}

			if (!m_Accumulator_winAmount.IsAdjusting())
			{
				return;
			}

			PhantomSample pLoop = GetCounterLoop(iCurrentCelebrationLevel);
			if (pLoop == null)
			{
				return;
			}

			if (IsCounterLoop(iCurrentCelebrationLevel))
			{
				fCounterLoopStopTime = -1.0f;
				pSample_CounterLoop = pLoop;
				m_pSlotCounterLoop.Start(pLoop, GetStinger(iCurrentCelebrationLevel), fBangupFadeOutDuration);
				bCounterLoopRunning = true;
			}
			else
			{
				pSample_PlayingBangup = pLoop;
				pLoop.SetVolume(100.0f);
				pLoop.Play();
			}
		}

		/// <summary>
		/// Ends the count-up sound, once per count-up: the counter loop stops with its stinger at the
		/// end of its beat, or the stinger of a one-shot bangup plays; the free spins music comes
		/// back up.
		/// </summary>
		public virtual void StopCreditCounterLoop()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();

			if (bCounterLoopRunning)
			{
				float fBeat = GetCounterLoopBeatTime(iCurrentCelebrationLevel);
				float fDelay = 0.0f;
				if (fBeat > 0.0f && pSample_CounterLoop != null && pSample_CounterLoop.IsPlaying())
				{
					fDelay = fBeat - (pSample_CounterLoop.GetCurrentPosMS() % fBeat);
				}
				if (fDelay > 0.0f)
				{
					// The loop stops (and its stinger hits) on the beat; Update does it.
					fCounterLoopStopTime = fNow + fDelay;
				}
				else
				{
					StopCounterLoopNow();
				}
			}
			else if (bCountingUp && pSprite_BaseStingersController.ActionsComplete())
			{
				PhantomSample pStinger = GetStinger(iCurrentCelebrationLevel);
				if (pStinger != null)
				{
					pSprite_Timer.QueuePlaySound(fNow, pStinger);
					pSprite_BaseStingersController.QueueDummyAction(fNow, pStinger.GetSampleLength());
				}
			}
			bCountingUp = false;

			if (m_bDoingFreeSpins)
			{
				FadeInFreeSpinMusic(FREE_SPIN_MUSIC_FADE_DURATION);
			}
		}

		protected void StopCounterLoopNow()
		{
			m_pSlotCounterLoop.Stop();
			bCounterLoopRunning = false;
			fCounterLoopStopTime = -1.0f;
		}

		/// <summary>
		/// Stops a bangup that plays once rather than looping.
		/// </summary>
		public virtual void StopNonCounterLoopSounds()
		{
			if (pSample_PlayingBangup != null && pSample_PlayingBangup.IsPlaying())
			{
				pSample_PlayingBangup.Stop();
			}
			pSample_PlayingBangup = null;
		}

		public virtual void StartFreeSpinMusic()
		{
			if (pSample_FreeSpinsMusic == null)
			{
				return;
			}
			pSample_FreeSpinsMusic.SetVolume(100.0f);
			if (!pSample_FreeSpinsMusic.IsPlaying())
			{
				pSample_FreeSpinsMusic.Loop();
			}
		}

		public virtual void StopFreeSpinMusic(float fFadeOutDuration)
		{
			if (pSample_FreeSpinsMusic == null || !pSample_FreeSpinsMusic.IsPlaying())
			{
				return;
			}
			if (fFadeOutDuration > 0.0f)
			{
				pSample_FreeSpinsMusic.SetFadeOut(fFadeOutDuration);
			}
			else
			{
				pSample_FreeSpinsMusic.Stop();
			}
		}

		/// <summary>
		/// Brings the ducked free spins music back to full volume over fDuration ms.
		/// </summary>
		protected void FadeInFreeSpinMusic(float fDuration)
		{
			if (pSample_FreeSpinsMusic != null && pSample_FreeSpinsMusic.IsPlaying())
			{
				pSample_FreeSpinsMusic.SetFade(fDuration, pSample_FreeSpinsMusic.GetVolume(), 100.0f);
			}
		}

		/// <summary>
		/// Ducks the free spins music to iVolume (0-100) over fDuration ms; it keeps playing.
		/// </summary>
		protected void FadeOutFreeSpinMusic(float fDuration, int iVolume)
		{
			if (pSample_FreeSpinsMusic != null && pSample_FreeSpinsMusic.IsPlaying())
			{
				pSample_FreeSpinsMusic.SetFade(fDuration, pSample_FreeSpinsMusic.GetVolume(), iVolume);
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Counts the payout up (less what a pre-pay count-up already showed), starts the
		/// celebration of its level and the payout sound.
		/// </summary>
		protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			m_eDenomination = denom;
			if (betAmount > 0)
			{
				m_lTotalBet = betAmount;
			}

			long lToCount = credits - lPrePayOffset;
			lPrePayOffset = 0;
			if (lToCount < 0)
			{
				lToCount = 0;
			}

			iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);
			float fNow = PhantomUtil.PhantomGetTimeMS();
			AddToAccumulator(lToCount, GetCountupDuration(betAmount, lToCount), fNow);

			if (GetShowCelebrations())
			{
				HandleMainAreaCelebrations();
				HandleWinMeterCelebrations();
			}
			PlayPayingOutSound(bDoingFreeSpins);
		}

		/// <summary>
		/// A new paid spin ends the celebrations and empties the win meter; a free spin keeps the
		/// free spins total.
		/// </summary>
		protected override void HandleSpinStarted(SlotEvent e)
		{
			SlotEventSpinStarted pSpin = e as SlotEventSpinStarted;
			if (pSpin != null)
			{
				if (pSpin.creditsPerLine > 0)
				{
					m_iBetPerLine = pSpin.creditsPerLine;
				}
				if (!pSpin.bFreeSpin && pSpin.totalBetAmount > 0)
				{
					m_lTotalBet = pSpin.totalBetAmount;
				}
				if (pSpin.maxBetAmount > 0)
				{
					m_lTotalMaxBet = pSpin.maxBetAmount;
				}
			}

			if (iCurrentCelebrationLevel > 0 || m_Accumulator_winAmount.IsAdjusting())
			{
				StopCelebrations();
			}
			if (!m_bDoingFreeSpins)
			{
				ResetWinAmount();
			}
			iCurrentCelebrationLevel = 0;
		}

		/// <summary>
		/// The win meter moves to its free spins place and starts from the win already made.
		/// </summary>
		protected override void HandleFreeSpinsStarted(SlotEvent e)
		{
			SetDoingFreeSpins(true);
			ResetWinAmount();
			SlotEventFreeSpinsStarted pStarted = e as SlotEventFreeSpinsStarted;
			if (pStarted != null && pStarted.iFreeSpinWinOffset > 0)
			{
				AddToAccumulator(pStarted.iFreeSpinWinOffset, 0.0f, PhantomUtil.PhantomGetTimeMS());
				bCountingUp = false;
			}
			CreateWinAmountSprite(true);
		}

		protected override void HandleFreeSpinsEnded(SlotEvent e)
		{
			SetDoingFreeSpins(false);
			CreateWinAmountSprite(false);
			if (pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.SetMidPosition(pList_CelebrationRects.At(4).Center());
			}
			StopFreeSpinMusic(FREE_SPIN_MUSIC_FADE_DURATION);
		}

		#endregion

		#region Main area and win meter

		protected virtual void HandleMainAreaCelebrations()
		{
			if (iCurrentCelebrationLevel <= 0)
			{
				return;
			}
			bMainAreaCelebrationShowing = true;
			pSprite_MainAreaHoldTimer.ClearActionsQueue();
			HandleMainAreaTextures();
			HandleMainAreaParticles();
		}

		/// <summary>
		/// Fades in the panel of the level, with the count-up over it.
		/// </summary>
		protected virtual void HandleMainAreaTextures()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite pPanel = GetMainAreaTexture(iCurrentCelebrationLevel);
			if (pPanel == null)
			{
				return;
			}
			pPanel.ClearActionsQueue();
			pPanel.QueueFade(fNow, pPanel.GetFadeLevel(), 1.0f, MAIN_AREA_FADE_DURATION);

			if (pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				pSprite_CelebrationCountup.SetMidPosition(pList_CelebrationRects.At(m_bDoingFreeSpins ? 3 : 2).Center());
				pSprite_CelebrationCountup.QueueFade(fNow, pSprite_CelebrationCountup.GetFadeLevel(), 1.0f, MAIN_AREA_FADE_DURATION);
			}
		}

		/// <summary>
		/// Starts the coin spray of the level.
		/// </summary>
		protected virtual void HandleMainAreaParticles()
		{
			PhantomSprite pSpray = GetMainAreaAward(iCurrentCelebrationLevel);
			if (pSpray == null)
			{
				return;
			}
			pSpray.ClearActionsQueue();
			pSpray.SetFadeLevel(1.0f);
			pSpray.StartAnimation();
		}

		/// <summary>
		/// Flashes the win meter as a win starts counting.
		/// </summary>
		protected virtual void HandleWinMeterCelebrations()
		{
			if (pSprite_WinAmount == null)
			{
				return;
			}
			float fNow = PhantomUtil.PhantomGetTimeMS();
			pSprite_WinAmount.ClearActionsQueue();
			pSprite_WinAmount.SetScale(1.0f);
			pSprite_WinAmount.QueueScale(fNow, 1.0f, 1.15f, 125.0f);
			pSprite_WinAmount.QueueScale(fNow + 125.0f, 1.15f, 1.0f, 125.0f);
		}

		protected PhantomSprite GetMainAreaTexture(int iLevel)
		{
			return (iLevel >= 0 && iLevel < pSprite_MainAreaTexture.Length) ? pSprite_MainAreaTexture[iLevel] : null;
		}

		protected PhantomSprite GetMainAreaAward(int iLevel)
		{
			return (iLevel >= 0 && iLevel < pMainAreaAward_Sprite.Length) ? pMainAreaAward_Sprite[iLevel] : null;
		}

		/// <summary>
		/// Fades out the panel and the count-up and stops the coin spray.
		/// </summary>
		protected virtual void StopMainAreaCelebrations()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < pSprite_MainAreaTexture.Length; i++)
			{
				if (pSprite_MainAreaTexture[i] != null && pSprite_MainAreaTexture[i].GetFadeLevel() > 0.0f)
				{
					pSprite_MainAreaTexture[i].ClearActionsQueue();
					pSprite_MainAreaTexture[i].QueueFade(fNow, pSprite_MainAreaTexture[i].GetFadeLevel(), 0.0f, MAIN_AREA_FADE_DURATION);
				}
				if (pMainAreaAward_Sprite[i] != null)
				{
					pMainAreaAward_Sprite[i].ClearActionsQueue();
					pMainAreaAward_Sprite[i].StopAnimation();
				}
			}
			if (pSprite_CelebrationCountup != null && pSprite_CelebrationCountup.GetFadeLevel() > 0.0f)
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				pSprite_CelebrationCountup.QueueFade(fNow, pSprite_CelebrationCountup.GetFadeLevel(), 0.0f, MAIN_AREA_FADE_DURATION);
			}
			bMainAreaCelebrationShowing = false;
		}

		/// <summary>
		/// Ends everything at once: the count jumps to its total, the sounds stop and the main
		/// area celebration goes.
		/// </summary>
		public virtual void StopCelebrations()
		{
			bool bWasCounting = m_Accumulator_winAmount.IsAdjusting() || bCounterLoopRunning;
			m_Accumulator_winAmount.AwardRemainingCredits();
			UpdateWinAmount();
			if (bWasCounting)
			{
				StopCreditCounterLoop();
			}
			if (bCounterLoopRunning)
			{
				StopCounterLoopNow();
			}
			StopNonCounterLoopSounds();
			pSprite_MainAreaHoldTimer.ClearActionsQueue();
			StopMainAreaCelebrations();
		}

		#endregion

		#region Update and draw

		public override void Update()
		{
			bool bWasAdjusting = m_Accumulator_winAmount.IsAdjusting();
			m_Accumulator_winAmount.Update();
			UpdateWinAmount();

			// The count has reached its total: end its sound, and let the main area celebration
			// stay a moment before it goes.
			if (bWasAdjusting && !m_Accumulator_winAmount.IsAdjusting())
			{
				StopCreditCounterLoop();
				if (bMainAreaCelebrationShowing)
				{
					pSprite_MainAreaHoldTimer.ClearActionsQueue();
					pSprite_MainAreaHoldTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), MAIN_AREA_HOLD_DURATION);
				}
			}

			if (bCounterLoopRunning && fCounterLoopStopTime >= 0.0f && PhantomUtil.PhantomGetTimeMS() >= fCounterLoopStopTime)
			{
				StopCounterLoopNow();
			}

			pSprite_MainAreaHoldTimer.Update();
			if (bMainAreaCelebrationShowing && !m_Accumulator_winAmount.IsAdjusting() && pSprite_MainAreaHoldTimer.GetActionCount() > 0 && pSprite_MainAreaHoldTimer.ActionsComplete())
			{
				pSprite_MainAreaHoldTimer.ClearActionsQueue();
				StopMainAreaCelebrations();
			}

			pSprite_Timer.Update();
			pSprite_BaseCountersController.Update();
			pSprite_BaseStingersController.Update();

			for (int i = 0; i < pSprite_MainAreaTexture.Length; i++)
			{
				if (pSprite_MainAreaTexture[i] != null)
				{
					pSprite_MainAreaTexture[i].Update();
				}
				if (pMainAreaAward_Sprite[i] != null)
				{
					pMainAreaAward_Sprite[i].Update();
				}
			}
			if (pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.Update();
			}
			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount.Update();
			}
		}

		protected virtual void DrawMainAreaParticleSystems()
		{
			for (int i = 0; i < pMainAreaAward_Sprite.Length; i++)
			{
				if (pMainAreaAward_Sprite[i] != null)
				{
					pMainAreaAward_Sprite[i].Draw();
				}
			}
		}

		/// <summary>
		/// Panels, then the coin sprays, then the count-up on top.
		/// </summary>
		public override void DrawMainAreaCelebrations()
		{
			for (int i = 0; i < pSprite_MainAreaTexture.Length; i++)
			{
				if (pSprite_MainAreaTexture[i] != null && pSprite_MainAreaTexture[i].GetFadeLevel() > 0.0f)
				{
					pSprite_MainAreaTexture[i].Draw();
				}
			}
			DrawMainAreaParticleSystems();
			if (pSprite_CelebrationCountup != null && pSprite_CelebrationCountup.GetFadeLevel() > 0.0f)
			{
				pSprite_CelebrationCountup.Draw();
			}
		}

		public override void DrawWinMeterCelebrations()
		{
			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount.Draw();
			}
		}

		#endregion
	}
}
