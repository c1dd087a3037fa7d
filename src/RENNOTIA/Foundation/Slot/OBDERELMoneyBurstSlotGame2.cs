using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the OBDEREL money burst games: seven reels on the money burst plate, two burst
	/// reels (0 and 1) beside the five main ones. Free spins are won three ways, which the math
	/// model gets as the free-spin method:
	/// 0: four matching symbols across reels 0 to 3 together with three scattered bonus symbols,
	/// 1: the four matching symbols alone,
	/// 2: three scattered bonus symbols alone.
	/// With methods 0 and 1 the four matching reels are held for the whole free-spin round.
	/// A title supplies its art and sounds through the virtual getters; any it leaves null falls
	/// back to the five-reel engine's own.
	/// </summary>
	public abstract class OBDERELMoneyBurstSlotGame2 : OBDERELFiveReelSlotGame
	{
		protected const int MONEYBURST_REEL_COUNT = 7;
		/// <summary>
		/// The reels that must match for a four-of-a-kind free-spin win (0 to 3).
		/// </summary>
		protected const int MONEYBURST_MATCHING_REELS = 4;
		protected const int BONUS_SYMBOLS_TO_TRIGGER = 3;

		protected const int FREE_SPIN_METHOD_MATCH_AND_SCATTER = 0;
		protected const int FREE_SPIN_METHOD_MATCH_ONLY = 1;
		protected const int FREE_SPIN_METHOD_SCATTER_ONLY = 2;

		/// <summary>
		/// Free spins awarded. No count is in the math data; these are the counts the retrigger
		/// banners announce ("20 more" and "5 more"): 20 whenever scattered bonus symbols are part
		/// of the win, 5 for four matching symbols alone.
		/// </summary>
		protected const int FREE_SPINS_WITH_SCATTER = 20;
		protected const int FREE_SPINS_MATCH_ONLY = 5;

		/// <summary>
		/// The five-reel count-up lengths of its 19 bang-up tiers, in tier order. Working back from
		/// the length the base chose gives the tier, which picks one of the title's seven loops.
		/// </summary>
		private static readonly float[] fCountupLengths = new float[] {
			0.0f, 0.0f, 450.0f, 900.0f, 1200.0f, 1500.0f, 2400.0f, 2800.0f, 3500.0f, 3700.0f,
			5400.0f, 6800.0f, 9800.0f, 15500.0f, 22250.0f, 28000.0f, 34000.0f, 39500.0f, 48000.0f
		};

		/// <summary>
		/// Reel stop sounds: the plain stop, and the heavier one for a skill stop, when the reels
		/// come down together. The title loads them.
		/// </summary>
		protected PhantomSample reelstop;
		protected PhantomSample reelstopchunk;

		protected PhantomSample[] m_pSample_AmbientMusicSamples;

		/// <summary>
		/// How the current free spins were won (a FREE_SPIN_METHOD_ value), -1 outside free spins.
		/// </summary>
		protected int iCurrentFreeSpinMethod = -1;

		/// <summary>
		/// The revision keyword line a title keeps, "$Id: ... $".
		/// </summary>
		protected string revKeywordSubstitionIdString = string.Empty;

		protected int iBonusSymbolsLandedThisSpin;
		protected PhantomSprite pSprite_FreeSpinTransitionMessage;
		protected PhantomSprite[] pSprites_FreeSpinsRetrigger;
		protected int iRetriggerBanner = -1;

		#region Paychart touch zones
		/// <summary>
		/// The money burst games call the paychart button hit areas touch zones; they are the
		/// five-reel bounding rects.
		/// </summary>
		protected PhantomRect paychartPrevButtonTouchZone
		{
			get { return paychartPrevButtonBoundingRect; }
			set { paychartPrevButtonBoundingRect = value; }
		}

		protected PhantomRect paychartReturnButtonTouchZone
		{
			get { return paychartReturnButtonBoundingRect; }
			set { paychartReturnButtonBoundingRect = value; }
		}

		protected PhantomRect paychartNextButtonTouchZone
		{
			get { return paychartNextButtonBoundingRect; }
			set { paychartNextButtonBoundingRect = value; }
		}
		#endregion

		#region Set up
		/// <summary>
		/// The layout is set on waking, before any Start, because the controllers read it in their
		/// Start and the base lays out its coordinates by it.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			m_eSlotType = SlotTypes.OBDEREL_MONEYBURST_WIDE;
			m_iNumberOfReels = MONEYBURST_REEL_COUNT;
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			reelstop = new PhantomSample();
			reelstopchunk = new PhantomSample();
			iCurrentFreeSpinMethod = -1;
			InitRevInfo();
		}

		/// <summary>
		/// Samples and sprites the title has made by now take the place of the five-reel ones.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			m_pSample_AmbientMusicSamples = GetAmbientMusicSample();

			if(GetAnticipationSound() != null)
			{
				anticipationSound = GetAnticipationSound();
			}

			if(GetFreeSpinTransitionMessageTileMap() != null)
			{
				pSprite_FreeSpinTransitionMessage = new PhantomSprite(GetFreeSpinTransitionMessageTileMap());
				pSprite_FreeSpinTransitionMessage.SetMidPosition(0.5f, 0.4f);
				pSprite_FreeSpinTransitionMessage.SetFadeLevel(0.0f);
			}

			PhantomTileMap[] retriggerTileMaps = GetFreeSpinsRetriggerTileMap();
			if(retriggerTileMaps != null)
			{
				pSprites_FreeSpinsRetrigger = new PhantomSprite[retriggerTileMaps.Length];
				for(int i = 0; i < retriggerTileMaps.Length; i++)
				{
					pSprites_FreeSpinsRetrigger[i] = new PhantomSprite(retriggerTileMaps[i]);
					pSprites_FreeSpinsRetrigger[i].SetMidPosition(0.5f, 0.4f);
					pSprites_FreeSpinsRetrigger[i].SetFadeLevel(0.0f);
				}
			}
		}
		#endregion

		#region Spins
		/// <summary>
		/// The base game plays its ambience under the spinning reels.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			iBonusSymbolsLandedThisSpin = 0;
			base.SetAllReelsToSpin();

			PhantomSample leverPull = GetSlotSoundFilename(SoundTypes.LEVER_PULL);
			if(leverPull != null)
			{
				leverPull.Play();
			}

			if(!m_bDoingFreeSpins)
			{
				AmbientMusicFadeIn();
			}
		}

		public override void UpdateSpinningReelsState()
		{
			base.UpdateSpinningReelsState();

			for(int looper = 0; looper < m_iNumberOfReels; looper++)
			{
				if(slotReels[looper].IsSpinning())
				{
					return;
				}
			}
			AmbientMusicFadeOut();
		}

		/// <summary>
		/// Ambience fades in while the reels spin; a title changes the rule.
		/// </summary>
		protected virtual void AmbientMusicFadeIn()
		{
			if(m_pSample_AmbientMusicSamples == null)
			{
				return;
			}
			for(int i = 0; i < m_pSample_AmbientMusicSamples.Length; i++)
			{
				if(m_pSample_AmbientMusicSamples[i] != null && !m_pSample_AmbientMusicSamples[i].IsPlaying())
				{
					m_pSample_AmbientMusicSamples[i].SetFadeIn(100.0f);
				}
			}
		}

		protected void AmbientMusicFadeOut()
		{
			if(m_pSample_AmbientMusicSamples == null)
			{
				return;
			}
			for(int i = 0; i < m_pSample_AmbientMusicSamples.Length; i++)
			{
				if(m_pSample_AmbientMusicSamples[i] != null && m_pSample_AmbientMusicSamples[i].IsPlaying() && !m_pSample_AmbientMusicSamples[i].IsFading())
				{
					m_pSample_AmbientMusicSamples[i].SetFadeOut(250.0f);
				}
			}
		}

		/// <summary>
		/// Each reel plays its stop, and a bonus symbol landing plays its landing sound. With two
		/// bonus symbols down and reels still to come, the next reel gets the anticipation.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);

			PhantomSample stop = GetSlotSoundFilename(SoundTypes.REEL_STOP);
			if(stop == null)
			{
				stop = m_bDoingSkillStop ? reelstopchunk : reelstop;
			}
			if(stop != null)
			{
				stop.Play();
			}

			if(GetNumberOfSymbolsOnReel(reel, GetFreeSpinTriggerSymbol(), false) > 0)
			{
				iBonusSymbolsLandedThisSpin++;
				PlayBonusLandSound(reel);

				if(iBonusSymbolsLandedThisSpin == BONUS_SYMBOLS_TO_TRIGGER - 1 && reel + 1 < m_iNumberOfReels)
				{
					DoReelAnticipation(reel + 1);
				}
			}
		}

		/// <summary>
		/// The landing sound of the n-th bonus symbol of the spin.
		/// </summary>
		public override void PlayBonusLandSound(int reel)
		{
			PhantomSample[] samples = GetBonusTriggerLandingSample();
			if(samples == null || samples.Length == 0 || iBonusSymbolsLandedThisSpin <= 0)
			{
				return;
			}
			PhantomSample sample = samples[Mathf.Min(iBonusSymbolsLandedThisSpin, samples.Length) - 1];
			if(sample != null)
			{
				sample.Play();
			}
		}

		/// <summary>
		/// While free spins won with matching symbols run, the four matching reels keep their stops.
		/// </summary>
		protected override int GetNewReelStop(int reel)
		{
			if(m_bDoingFreeSpins && reel < MONEYBURST_MATCHING_REELS &&
			   (iCurrentFreeSpinMethod == FREE_SPIN_METHOD_MATCH_AND_SCATTER || iCurrentFreeSpinMethod == FREE_SPIN_METHOD_MATCH_ONLY))
			{
				return slotReels[reel].GetReelPosition();
			}
			return base.GetNewReelStop(reel);
		}

		/// <summary>
		/// Before each spin the last spin's state is cleared, and the intro loop of a free-spin
		/// round gives way to the round.
		/// </summary>
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();

			PhantomSample intro = GetBonusIntroLoopSample();
			if(intro != null && intro.IsPlaying())
			{
				intro.SetFadeOut(250.0f);
			}
			HideFreeSpinBanners();
		}

		/// <summary>
		/// Clears what belongs to one spin once it is over.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iBonusSymbolsLandedThisSpin = 0;
		}
		#endregion

		#region Free spins
		/// <summary>
		/// The symbol that wins free spins when scattered: the title's free-spin symbol, or its
		/// bonus symbol when it has none.
		/// </summary>
		protected int GetFreeSpinTriggerSymbol()
		{
			return (GetFreeSpinSymbol() >= 0) ? GetFreeSpinSymbol() : GetBonusSymbol();
		}

		/// <summary>
		/// True when reels 0 to 3 show the same symbol on their centre row, wilds standing in. The
		/// free-spin symbol does not match.
		/// </summary>
		protected virtual bool HasFourMatchingSymbols()
		{
			int iCentreRow = (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1) / 2;
			int iMatch = -1;
			for(int reel = 0; reel < MONEYBURST_MATCHING_REELS; reel++)
			{
				int iSymbol = GetSymbolImageIndex(reel, iCentreRow);
				if(iSymbol == GetFreeSpinTriggerSymbol())
				{
					return false;
				}
				if(iSymbol == GetWildSymbol())
				{
					continue;
				}
				if(iMatch == -1)
				{
					iMatch = iSymbol;
				}
				else if(iMatch != iSymbol)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Queues free spins when this spin won them, with its method as bonus id. During free spins
		/// scattered bonus symbols add spins to the round running, with the retrigger banner.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			base.AddPrePayBonusRoundsToQueue(pQueue);

			bool bScatter = GetTotalNumberOfSymbolsOnReels(GetFreeSpinTriggerSymbol()) >= BONUS_SYMBOLS_TO_TRIGGER;

			if(m_bDoingFreeSpins)
			{
				if(bScatter)
				{
					RetriggerFreeSpins();
				}
				return;
			}

			bool bMatch = HasFourMatchingSymbols();
			int iMethod = -1;
			if(bMatch && bScatter)
			{
				iMethod = FREE_SPIN_METHOD_MATCH_AND_SCATTER;
			}
			else if(bMatch)
			{
				iMethod = FREE_SPIN_METHOD_MATCH_ONLY;
			}
			else if(bScatter)
			{
				iMethod = FREE_SPIN_METHOD_SCATTER_ONLY;
			}

			if(iMethod == -1)
			{
				return;
			}
			int iSpins = (iMethod == FREE_SPIN_METHOD_MATCH_ONLY) ? FREE_SPINS_MATCH_ONLY : FREE_SPINS_WITH_SCATTER;

			BonusInformation info = new BonusInformation();
			info.eTaskType = BonusRoundTasks.FREE_SPINS;
			info.iUniqueID = iMethod;
			info.iFreeSpinCount = iSpins;
			info.fTimeToShowTriggered = 3000.0f;
			info.fTimeToTransitionOutOf = 0.0f;
			info.m_bUsePayoutTaskQueue = true;
			info.bNeedsToShowPaylineInfo = true;
			info.bNeedToShowTriggeredText = true;
			info.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
			info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			info.line.AddWinningSymbol(GetFreeSpinTriggerSymbol());
			for(int reel = 0; reel < m_iNumberOfReels; reel++)
			{
				for(int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
				{
					if(bScatter && GetSymbolImageIndex(reel, row) == GetFreeSpinTriggerSymbol())
					{
						info.line.AddSymbolOfInterest(reel, row);
					}
				}
			}
			AddBonusToQueue(info, pQueue);
		}

		/// <summary>
		/// Spins won again during free spins join the round running, with the retrigger banner and
		/// sound.
		/// </summary>
		protected void RetriggerFreeSpins()
		{
			int iSpins = (iCurrentFreeSpinMethod == FREE_SPIN_METHOD_MATCH_ONLY) ? FREE_SPINS_MATCH_ONLY : FREE_SPINS_WITH_SCATTER;
			AdjustNumberOfFreeSpins(iSpins, true);

			PhantomSample retrigger = GetRetriggerSample();
			if(retrigger != null)
			{
				retrigger.Play();
			}

			iRetriggerBanner = (iCurrentFreeSpinMethod == FREE_SPIN_METHOD_MATCH_ONLY) ? 1 : 0;
			if(pSprites_FreeSpinsRetrigger != null && iRetriggerBanner < pSprites_FreeSpinsRetrigger.Length)
			{
				pSprites_FreeSpinsRetrigger[iRetriggerBanner].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f);
			}
		}

		/// <summary>
		/// A free-spin round takes its method and swaps in the free-spin symbols (the engine lays
		/// on the free-spin strips when the round begins), plays its sounds and shows its message.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();

			float fNow = PhantomUtil.PhantomGetTimeMS();

			PlayTriggeredFeatureSound(GetFreeSpinTriggerSymbol());

			iCurrentFreeSpinMethod = GetCurrentBonusID();
			ChangeToFreeSpinSymbols();

			PhantomSample intro = GetBonusIntroLoopSample();
			if(intro != null)
			{
				intro.Loop();
			}

			if(pSprite_FreeSpinTransitionMessage != null)
			{
				pSprite_FreeSpinTransitionMessage.SetCurrentTile(GetFreeSpinTransitionMessageTile());
				pSprite_FreeSpinTransitionMessage.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
			}
		}

		/// <summary>
		/// Leaving free spins puts the base symbols back and plays the bonus end.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			base.TransitionOutOfFreeSpins();

			ChangeToBaseSymbols();
			HideFreeSpinBanners();
			iCurrentFreeSpinMethod = -1;

			PhantomSample end = GetBonusEndSample();
			if(end != null)
			{
				end.Play();
			}
		}

		protected void HideFreeSpinBanners()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			if(pSprite_FreeSpinTransitionMessage != null)
			{
				pSprite_FreeSpinTransitionMessage.ClearActionsQueue();
				pSprite_FreeSpinTransitionMessage.QueueFade(fNow, 0.0f, 0.0f, 0.0f);
			}
			if(pSprites_FreeSpinsRetrigger != null)
			{
				for(int i = 0; i < pSprites_FreeSpinsRetrigger.Length; i++)
				{
					pSprites_FreeSpinsRetrigger[i].ClearActionsQueue();
					pSprites_FreeSpinsRetrigger[i].QueueFade(fNow, 0.0f, 0.0f, 0.0f);
				}
			}
			iRetriggerBanner = -1;
		}

		/// <summary>
		/// Swaps the symbol art for the free-spin set and back; the title has the art.
		/// </summary>
		protected virtual void ChangeToFreeSpinSymbols()
		{
		}

		protected virtual void ChangeToBaseSymbols()
		{
		}
		#endregion

		#region Wins
		/// <summary>
		/// Each further winning line shown in the base game plays the next win-line sound.
		/// </summary>
		public override void AdvanceWinningLines()
		{
			base.AdvanceWinningLines();

			PhantomSample[] samples = GetWinLineSample();
			if(samples != null && samples.Length > 0 && !m_bShownAllWinningPaylines && !m_bDoingFreeSpins)
			{
				PhantomSample sample = samples[m_iCurrentWinningLineIndex % samples.Length];
				if(sample != null)
				{
					sample.Play();
				}
			}
		}

		/// <summary>
		/// During free spins a big win keeps the title's bonus sound going instead of the big-win
		/// sound.
		/// </summary>
		public override void BigWinHelperMethod()
		{
			PhantomSample bonusBigWin = GetBigWinBonusSample();
			if(m_bDoingFreeSpins && bonusBigWin != null)
			{
				bShowingBigWin = true;
				bigWinTimer = PhantomUtil.PhantomGetTimeMS();
				bigWinSoundDone = false;
				if(!bonusBigWin.IsPlaying())
				{
					bonusBigWin.Loop();
				}
				return;
			}
			base.BigWinHelperMethod();
		}

		/// <summary>
		/// The base picks the count-up length from the win; the title's bang-up loop for that length
		/// then replaces the five-reel one: seven loops for the base game, one for free spins.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			base.PlayPayingOutSound();

			int iTier = GetCountupTier();
			PhantomSample loop = null;
			PhantomSample stinger = null;

			if(m_bDoingFreeSpins)
			{
				loop = GetFreeSpinBangupLoopSample();
				stinger = GetFreeSpinBangupStingerSample();
			}
			else
			{
				PhantomSample[] loops = GetBaseGameBangupLoopSample();
				PhantomSample[] stingers = GetBaseGameBangupStingerSample();
				if(loops != null && loops.Length > 0)
				{
					loop = loops[Mathf.Min(iTier * loops.Length / fCountupLengths.Length, loops.Length - 1)];
				}
				if(stingers != null && stingers.Length > 0)
				{
					stinger = stingers[Mathf.Min(iTier * stingers.Length / fCountupLengths.Length, stingers.Length - 1)];
				}
			}

			if(loop != null)
			{
				CreditCounterLoopTypes eType = CreditCounterLoopTypes.NORMAL;
				if(m_fFreeSpinsMusicFadeInDelay <= 0.0f)
				{
					eType = CreditCounterLoopTypes.GENERIC_DING;
				}
				else if(iTier >= 16)
				{
					eType = CreditCounterLoopTypes.LARGE_JACKPOT;
				}
				else if(iTier >= 12)
				{
					eType = CreditCounterLoopTypes.SMALL_JACKPOT;
				}
				payoutMusic.Start(loop, stinger, GetCounterLoopBeatTime(eType));
			}
		}

		/// <summary>
		/// The five-reel bang-up tier (0 to 18) of the count-up length the base chose.
		/// </summary>
		protected int GetCountupTier()
		{
			for(int i = fCountupLengths.Length - 1; i >= 0; i--)
			{
				if(m_fFreeSpinsMusicFadeInDelay >= fCountupLengths[i])
				{
					return i;
				}
			}
			return 0;
		}

		#endregion

		#region Drawing
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			if(pSprite_FreeSpinTransitionMessage != null)
			{
				pSprite_FreeSpinTransitionMessage.Update();
				pSprite_FreeSpinTransitionMessage.Draw();
			}
			if(pSprites_FreeSpinsRetrigger != null)
			{
				for(int i = 0; i < pSprites_FreeSpinsRetrigger.Length; i++)
				{
					pSprites_FreeSpinsRetrigger[i].Update();
					pSprites_FreeSpinsRetrigger[i].Draw();
				}
			}
		}

		/// <summary>
		/// The five-reel base marks a shown specific-symbols line (scatters, the free spin trigger)
		/// on a 5 x 4 highlight grid. Reels 5 and 6 of this cabinet are off that grid, so a line with
		/// symbols there gets its payboxes only.
		/// </summary>
		public override void RenderPaylineLayer()
		{
			WinningLineInfo line = null;
			if(m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				line = (currentWinningLines.Size() > 0) ? currentWinningLines[0] : null;
			}
			else if(m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				line = (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0) ? currentWinningLines[m_iCurrentWinningLineIndex] : null;
			}
			bool bOffGrid = false;
			for(int i = 0; line != null && line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS && i < line.symbolsOfInterest.Size(); i++)
			{
				bOffGrid |= line.symbolsOfInterest[i].reel >= 5 || line.symbolsOfInterest[i].row > 4;
			}
			if(!bOffGrid || bInstaSpinsEnabled)
			{
				base.RenderPaylineLayer();
				return;
			}
			if(DrawPayboxesAroundSpecificSymbols(line.GetWinningSymbol()))
			{
				for(int i = 0; i < line.symbolsOfInterest.Size(); i++)
				{
					paylineRenderer.DrawPaybox(line.symbolsOfInterest[i].reel, line.symbolsOfInterest[i].row, line.creditsWon, line.payboxColor);
				}
			}
			if(highlighter != null)
			{
				highlighter.Update();
			}
		}

		/// <summary>
		/// While free spins are being won the title's triggered text, when it has one, takes the
		/// place of the five-reel "BONUS!".
		/// </summary>
		public override void SetMessageText(string text, PhantomColor color)
		{
			if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED && GetTriggeredBonusText() != string.Empty)
			{
				text = GetTriggeredBonusText();
			}
			base.SetMessageText(text, color);
		}
		#endregion

		#region Title getters







		protected virtual PhantomSample[] GetAmbientMusicSample()
		{
			return null;
		}

		protected virtual PhantomSample GetAnticipationSound()
		{
			return null;
		}

		protected virtual PhantomSample[] GetBaseGameBangupLoopSample()
		{
			return null;
		}

		protected virtual PhantomSample[] GetBaseGameBangupStingerSample()
		{
			return null;
		}

		protected virtual PhantomSample GetFreeSpinBangupLoopSample()
		{
			return null;
		}

		protected virtual PhantomSample GetFreeSpinBangupStingerSample()
		{
			return null;
		}

		protected virtual PhantomSample GetBigWinBonusSample()
		{
			return null;
		}

		protected virtual PhantomSample GetBonusIntroLoopSample()
		{
			return null;
		}

		protected virtual PhantomSample GetBonusEndSample()
		{
			return null;
		}

		protected virtual PhantomSample[] GetBonusTriggerLandingSample()
		{
			return null;
		}

		protected virtual PhantomSample GetRetriggerSample()
		{
			return null;
		}

		protected virtual PhantomSample[] GetWinLineSample()
		{
			return null;
		}

		/// <summary>
		/// Banners for free spins won again: index 0 for a scatter round, 1 for a matching-symbols
		/// round.
		/// </summary>
		protected virtual PhantomTileMap[] GetFreeSpinsRetriggerTileMap()
		{
			return null;
		}

		protected virtual PhantomTileMap GetFreeSpinTransitionMessageTileMap()
		{
			return null;
		}

		protected virtual int GetFreeSpinTransitionMessageTile()
		{
			return 0;
		}
		#endregion

		#region Revision info
		/// <summary>
		/// A title stores its revision keyword line here.
		/// </summary>
		protected virtual void InitRevInfo()
		{
		}

		/// <summary>
		/// The text inside the "$Id: ... $" keyword line, or the whole line when it has no such
		/// form.
		/// </summary>
		public string GetLastRevInfo()
		{
			string sRev = revKeywordSubstitionIdString;
			int iStart = sRev.IndexOf("$Id:");
			if(iStart < 0)
			{
				return sRev;
			}
			iStart += 4;
			int iEnd = sRev.IndexOf('$', iStart);
			if(iEnd < 0)
			{
				iEnd = sRev.Length;
			}
			return sRev.Substring(iStart, iEnd - iStart).Trim();
		}
		#endregion
	}
}
