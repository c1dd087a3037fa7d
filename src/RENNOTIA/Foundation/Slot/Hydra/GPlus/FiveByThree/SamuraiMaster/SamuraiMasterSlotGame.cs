namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SamuraiMaster
{
	/// <summary>
	/// Samurai Master: a G+ 5x3 game on 40 lines. The math (SamuraiMaster96Percent, which the
	/// controller plugs in) lists its symbols by math ID - 0 the wild, 8 to 16 the samurai down to
	/// the bonsai, 42 the bonus - and the game draws them as SamuraiMasterSlotEnums, so the math
	/// is handed that map before it builds its strips and pays. Three or more bonus symbols start
	/// the free spins (10, 25 or 100), played on the free spin strips with the free spin art.
	/// </summary>
	public class SamuraiMasterSlotGame : HydraGPlusFiveByThreeSlotGame
	{
		protected SamuraiMasterAssetMap assetMap_SamuraiMaster;

		protected HydraSymbol[] pSymbols_Main = new HydraSymbol[SamuraiMasterSlotEnums.SYMBOL_COUNT];
		protected HydraSymbol[] pSymbols_Free = new HydraSymbol[SamuraiMasterSlotEnums.SYMBOL_COUNT];

		/// <summary>
		/// Math symbol ID of the bonus symbol (the wild is 0, the others 8 to 16).
		/// </summary>
		private const int MATH_SYMBOL_BONUS = 42;
		private const int MATH_SYMBOL_FIRST_PAYING = 8;
		private const int NUMBER_OF_PAYLINES = 40;
		private const int NUMBER_OF_HELP_PAGES = 2;
		/// <summary>
		/// How long the free spins total stays up before the game goes on (ms).
		/// </summary>
		private const float TALLY_DURATION = 3000.0f;
		private const float TALLY_FADE_DURATION = 250.0f;

		/// <summary>
		/// The free spins award ("Free spins awarded" and the number of spins), shown over the
		/// reels with the click to continue prompt.
		/// </summary>
		protected PhantomSprite pSprite_FreeSpinsAwardedText;
		protected PhantomSprite pSprite_FreeSpinsAwardedNumbers;
		/// <summary>
		/// The free spins total: its frame and the credits won in it.
		/// </summary>
		protected PhantomSprite pSprite_TallyFrame;
		protected PhantomSprite pSprite_TallyCredits;
		protected PhantomSprite pSprite_TallyTimer = new PhantomSprite();
		protected bool bTallyDone;

		public SamuraiMasterSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Samurai Master";
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = NUMBER_OF_PAYLINES;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_SamuraiMaster = new SamuraiMasterAssetMap(atlas);
			assetMapManager.Add(assetMap_SamuraiMaster);
		}

		/// <summary>
		/// The controller normally plugs SamuraiMaster96Percent in; it is built here when it did
		/// not.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new SamuraiMaster96Percent();
			}

			int[] piSymbolsToImageIndices = new int[MATH_SYMBOL_BONUS + 1];
			piSymbolsToImageIndices[0] = SamuraiMasterSlotEnums.SYMBOL_WILD;
			for (int i = SamuraiMasterSlotEnums.SYMBOL_SAMURAI; i < SamuraiMasterSlotEnums.SYMBOL_BONUS; i++)
			{
				piSymbolsToImageIndices[MATH_SYMBOL_FIRST_PAYING + i - SamuraiMasterSlotEnums.SYMBOL_SAMURAI] = i;
			}
			piSymbolsToImageIndices[MATH_SYMBOL_BONUS] = SamuraiMasterSlotEnums.SYMBOL_BONUS;

			mathModel.SetSymbolImageIndices(piSymbolsToImageIndices);
			mathModel.InitMathVars();
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_GPlusDeluxe_5x3();
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			reelPlateDrawable = assetMap_SamuraiMaster.pTexture_ReelPlateDrawable;
			freeSpinReelPlateDrawable = assetMap_SamuraiMaster.pTexture_FSReelPlateDrawable;
		}

		/// <summary>
		/// One symbol a reel row high (the reel rect holds three), base art on set 0 and free spin
		/// art on set 1.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect pReelRect = GetRectForReel(HydraGPlusSlotEnums.REEL_SET_MAIN, 0);
			float fSymbolWidth = pReelRect.w;
			float fSymbolHeight = pReelRect.h / iNumberOfRows;

			for (int i = 0; i < SamuraiMasterSlotEnums.SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_SamuraiMaster.pAnimTilemap_Main[i], fSymbolWidth, fSymbolHeight);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));

				pSymbols_Free[i] = new HydraSymbol(i, assetMap_SamuraiMaster.pAnimTilemap_Free[i], fSymbolWidth, fSymbolHeight);
				pSymbols_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}

			SetUpSpecialSymbols(pSymbols_Main);
			SetUpSpecialSymbols(pSymbols_Free);
		}

		private void SetUpSpecialSymbols(HydraSymbol[] pSymbols)
		{
			pSymbols[SamuraiMasterSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols[SamuraiMasterSlotEnums.SYMBOL_BONUS].SetWildBehavior(false, false);
			pSymbols[SamuraiMasterSlotEnums.SYMBOL_BONUS].SetIsScatterSymbol(true);
			pSymbols[SamuraiMasterSlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
			pSymbols[SamuraiMasterSlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			HydraGPlusMathClass pMath = (HydraGPlusMathClass)mathModel;
			InitReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main,
				pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(),
				pMath.GetReelProbsForSet(HydraGPlusSlotEnums.REEL_SET_MAIN));
			InitReelSet(HydraGPlusSlotEnums.REEL_SET_FREE, m_iBetPerLine, pSymbols_Free,
				pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(),
				pMath.GetReelProbsForSet(HydraGPlusSlotEnums.REEL_SET_FREE));
		}

		/// <summary>
		/// The award and tally sprites sit over the middle of the reels, the award's number under
		/// its text.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			PhantomPoint pReelsMid = GetRectForAllReels(HydraGPlusSlotEnums.REEL_SET_MAIN).Center();

			pSprite_FreeSpinsAwardedText = new PhantomSprite(assetMap_SamuraiMaster.pTileMap_FreeSpinsAwardedText);
			pSprite_FreeSpinsAwardedText.SetMidPosition(pReelsMid);
			pSprite_FreeSpinsAwardedText.SetFadeLevel(0.0f);

			pSprite_FreeSpinsAwardedNumbers = new PhantomSprite(assetMap_SamuraiMaster.pTileMap_FreeSpinsAwardedNumbers);
			pSprite_FreeSpinsAwardedNumbers.SetMidPosition(new PhantomPoint(pReelsMid.x, pReelsMid.y + pSprite_FreeSpinsAwardedText.GetHeight()));
			pSprite_FreeSpinsAwardedNumbers.SetFadeLevel(0.0f);

			pSprite_TallyFrame = new PhantomSprite(assetMap_SamuraiMaster.pTileMap_CreditsWon);
			pSprite_TallyFrame.SetMidPosition(pReelsMid);
			pSprite_TallyFrame.SetFadeLevel(0.0f);

			pSprite_TallyCredits = new PhantomSprite(string.Empty, assetMap_SamuraiMaster.pFont_CreditsWonFont);
			pSprite_TallyCredits.SetMidPosition(pReelsMid);
			pSprite_TallyCredits.SetFadeLevel(0.0f);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_SamuraiMaster.pSample_GoldenSamuraiFreespinMusic, null, null);
		}

		/// <summary>
		/// The pays pages, HelpScreen_01 and on in its bundle, and their previous, return to game
		/// and next buttons, on the five-reel engine's paychart button rects. The art of both is not
		/// in this project, so they draw blank.
		/// </summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();

			for (int i = 0; i < NUMBER_OF_HELP_PAGES; i++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_SamuraiMaster.GetPhantomTextureFromJSON("HelpScreen_0" + (i + 1)));
			}

			string[] sButtonNames = { "PaychartPrevious_0", "PaychartReturnToGame_0", "PaychartNext_0" };
			PhantomRect[] pButtonRects = { new PhantomRect(0.3078125f, 0.73333335f, 0.075f, 0.06111111f), new PhantomRect(0.4421875f, 0.7291666f, 0.11484375f, 0.06666667f), new PhantomRect(0.61640626f, 0.73333335f, 0.075f, 0.06111111f) };
			PhantomSample[][] pButtonSounds = { assetMap_HydraBase.pSample_helpPrevious, assetMap_HydraBase.pSample_helpReturnToGame, assetMap_HydraBase.pSample_helpNext };
			for (int i = 0; i < sButtonNames.Length; i++)
			{
				PhantomTexture[] pTextures = new PhantomTexture[4];
				for (int j = 0; j < pTextures.Length; j++)
				{
					pTextures[j] = assetMap_SamuraiMaster.GetPhantomTextureFromJSON(sButtonNames[i] + (j + 1));
				}
				m_pPaychartObject.ActivateNavigationButton(i, pTextures, pButtonRects[i], pButtonRects[i].Center(), pButtonSounds[i]);
			}
		}

		/// <summary>
		/// The free spins intro plays as the click to continue prompt comes up.
		/// </summary>
		protected override void DoClickToStartInitial()
		{
			base.DoClickToStartInitial();

			if (!bInstaSpinsEnabled && !bHasRetriggered)
			{
				assetMap_SamuraiMaster.pSample_GoldenSamuraiFreespinIntro.Play();
			}
		}

		/// <summary>
		/// The number tile follows the award: 0 for three bonus symbols' award, 1 for four's, 2 for
		/// five's.
		/// </summary>
		protected override void ShowFreeSpinsAwardedText(float fTime)
		{
			base.ShowFreeSpinsAwardedText(fTime);

			int iTile = 0;
			if (m_iNumberOfFreeSpins >= mathModel.GetNumberOfInitialFreeSpins(5))
			{
				iTile = 2;
			}
			else if (m_iNumberOfFreeSpins >= mathModel.GetNumberOfInitialFreeSpins(4))
			{
				iTile = 1;
			}
			pSprite_FreeSpinsAwardedNumbers.SetCurrentTile(iTile);

			pSprite_FreeSpinsAwardedText.ClearActionsQueue();
			pSprite_FreeSpinsAwardedText.QueueFade(fTime, 0.0f, 1.0f, TALLY_FADE_DURATION);
			pSprite_FreeSpinsAwardedNumbers.ClearActionsQueue();
			pSprite_FreeSpinsAwardedNumbers.QueueFade(fTime, 0.0f, 1.0f, TALLY_FADE_DURATION);
		}

		protected override void FadeFreeSpinsAwardedText(float fTime)
		{
			base.FadeFreeSpinsAwardedText(fTime);

			pSprite_FreeSpinsAwardedText.ClearActionsQueue();
			pSprite_FreeSpinsAwardedText.QueueFadeFromCurrent(fTime, 0.0f, TALLY_FADE_DURATION);
			pSprite_FreeSpinsAwardedNumbers.ClearActionsQueue();
			pSprite_FreeSpinsAwardedNumbers.QueueFadeFromCurrent(fTime, 0.0f, TALLY_FADE_DURATION);
		}

		/// <summary>
		/// The free spins total comes up in its frame with the tally sound.
		/// </summary>
		protected override void InitFSTallyBonus()
		{
			base.InitFSTallyBonus();

			float fNow = PhantomUtil.PhantomGetTimeMS();
			bTallyDone = false;
			pSprite_TallyCredits.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, (SlotMachineDenominations)m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));

			pSprite_TallyTimer.ClearActionsQueue();
			if (bInstaSpinsEnabled)
			{
				return;
			}

			pSprite_TallyFrame.ClearActionsQueue();
			pSprite_TallyFrame.QueueFade(fNow, 0.0f, 1.0f, TALLY_FADE_DURATION);
			pSprite_TallyCredits.ClearActionsQueue();
			pSprite_TallyCredits.QueueFade(fNow, 0.0f, 1.0f, TALLY_FADE_DURATION);
			pSprite_TallyTimer.QueuePlaySound(fNow, assetMap_SamuraiMaster.pSample_Bonus_Tally);
			pSprite_TallyTimer.QueueDummyAction(fNow, TALLY_DURATION);
		}

		/// <summary>
		/// The total stays up for its time (a click cuts it short), then fades as the game goes on.
		/// </summary>
		protected override void UpdateFSTallyBonus()
		{
			base.UpdateFSTallyBonus();

			if (bTallyDone)
			{
				return;
			}

			if (pSprite_TallyTimer.ActionsComplete() || PhantomUtil.IsMouseButtonUp())
			{
				float fNow = PhantomUtil.PhantomGetTimeMS();
				bTallyDone = true;
				pSprite_TallyTimer.ClearActionsQueue();
				pSprite_TallyFrame.ClearActionsQueue();
				pSprite_TallyFrame.QueueFadeFromCurrent(fNow, 0.0f, TALLY_FADE_DURATION);
				pSprite_TallyCredits.ClearActionsQueue();
				pSprite_TallyCredits.QueueFadeFromCurrent(fNow, 0.0f, TALLY_FADE_DURATION);
				CheckPayoutStatus();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			pSprite_TallyTimer.Update();
			PhantomSprite[] pSprites = { pSprite_FreeSpinsAwardedText, pSprite_FreeSpinsAwardedNumbers, pSprite_TallyFrame, pSprite_TallyCredits };
			for (int i = 0; i < pSprites.Length; i++)
			{
				pSprites[i].Update();
				pSprites[i].Draw();
			}
		}

		/// <summary>
		/// Each bonus symbol of the spin lands with the next rising trigger sound (trig1v2 to
		/// trig5v2).
		/// </summary>
		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			base.PlayBonusLanding(iSetID, iReelID);

			PhantomSample[] pSamples = assetMap_SamuraiMaster.pSamples_trigv2;
			int iIndex = iNumberOfBonusSymbolsLanded;
			if (iIndex >= pSamples.Length)
			{
				iIndex = pSamples.Length - 1;
			}
			if (iIndex >= 0 && pSamples[iIndex] != null)
			{
				pSamples[iIndex].Play();
			}
		}

		protected override PhantomSample GetAnticipationSound()
		{
			return assetMap_SamuraiMaster.pSample_zeusanticipation;
		}

		protected override void StopAllAnticipationSounds()
		{
			base.StopAllAnticipationSounds();
			assetMap_SamuraiMaster.pSample_zeusanticipation.Stop();
		}
	}
}
