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

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_SamuraiMaster.pSample_GoldenSamuraiFreespinMusic, null, null);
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
