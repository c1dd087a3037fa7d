/*
 * Configures the Wicked Beauty slot on top of the deluxe GPlus game, with four rows, 100 paylines,
 * a main reel set and a free-spin reel set. The setup steps depend on each other. The asset map
 * must exist before the math model, which takes its loader from it, and both must be ready before
 * the symbol lists are built. The symbol lists then feed the reel sets. During play, the game adds
 * bonus-landing animations, an extra anticipation while a wild-or-cauldron line is building, and
 * its own free-spin music.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	public class WickedBeautySlotGame : HydraGPlusDeluxeSlotGame
	{
		protected WickedBeautyAssetMap assetMap_WickedBeauty;
		
		/// <summary>
		/// One symbol per ID for each reel set; entry i is built from pAnims_Main[i] or
		/// pAnims_Free[i].
		/// </summary>
		protected HydraSymbol[] pSymbols_Main = new HydraSymbol[(int)WickedBeautySlotEnums.SYMBOL_COUNT];
		protected HydraSymbol[] pSymbols_Free = new HydraSymbol[(int)WickedBeautySlotEnums.SYMBOL_COUNT];

		/// <summary>
		/// Payline cycle length, used both as the animation length of ordinary symbols and as the
		/// payline cycle interval.
		/// </summary>
		private const float paylineCycleDuration = 700.0f;
		
		public WickedBeautySlotGame()
		{
		}
		
		public override string GetSlotName()
		{
			return "Wicked Beauty";
		}
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			iNumberOfRows = 4;
			m_iNumberOfPaylines = 100;
			// The bet line count follows the payline count, so every line is bet.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}
		
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			
			assetMap_WickedBeauty = new WickedBeautyAssetMap(atlas);
			assetMapManager.Add(assetMap_WickedBeauty);
		}
		
		public override void InitMathModel()
		{
			base.InitMathModel();
			
			// The loader comes from the asset map, so asset loading must have run first, and
			// InitMathVars needs the loader to be set before it runs.
			mathModel = new WickedBeautyMathModel();
			mathModel.SetMathLoader(assetMap_WickedBeauty.ml_WickedBeauty);
			mathModel.InitMathVars();
		}
		
		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();
			
			// Only ranks 0 to 7 are set here; higher symbol IDs keep whatever the base assigned.
			iSymbolRank[0] = 0;
			iSymbolRank[1] = 1;
			iSymbolRank[2] = 2;
			iSymbolRank[3] = 3;
			iSymbolRank[4] = 4;
			iSymbolRank[5] = 5;
			iSymbolRank[6] = 6;
			iSymbolRank[7] = 7;
		}
		
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_100_Lines_5x4();
		}
		
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			
			int i = 0;
			// All symbols share the width and height of the COORDS_Symbol rectangle.
			PhantomRect pVisibleRect = assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Symbol);
			
			//Symbols for Main Reel
			for(i = 0; i < (int)WickedBeautySlotEnums.SYMBOL_COUNT; i++)
			{
				HydraSymbol pSymbol = new HydraSymbol(i, assetMap_WickedBeauty.pAnims_Main[i], pVisibleRect.w, pVisibleRect.h);
				
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				
				// In the main game, wild and bonus keep their own animation length. In free spins
				// only the bonus is excluded, so the free-spin wild runs for paylineCycleDuration.
				if(i != (int)WickedBeautySlotEnums.SYMBOL_WILD && i != (int)WickedBeautySlotEnums.SYMBOL_BONUS)
				{
					pSymbol.SetAnimationDuration(paylineCycleDuration);
				}
				
				pSymbol.SetSymbolRank(iSymbolRank[i]);
				
				pSymbols_Main[i] = pSymbol;
			}
			//Symbols for free games Reel
			for(i = 0; i < (int)WickedBeautySlotEnums.SYMBOL_COUNT; i++)
			{
				HydraSymbol pSymbol = new HydraSymbol(i, assetMap_WickedBeauty.pAnims_Free[i], pVisibleRect.w, pVisibleRect.h);
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				
				if(i != (int)WickedBeautySlotEnums.SYMBOL_BONUS)
				{
					pSymbol.SetAnimationDuration(paylineCycleDuration);
				}
				
				pSymbols_Free[i] = pSymbol;
			}
			// Set after both loops, once every symbol exists. The wild gets wild behavior, and the
			// bonus is flagged as scatter and bonus, the same way in both sets.
			pSymbols_Main[(int)WickedBeautySlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols_Main[(int)WickedBeautySlotEnums.SYMBOL_BONUS].SetWildBehavior(false, false);
			pSymbols_Main[(int)WickedBeautySlotEnums.SYMBOL_BONUS].SetIsScatterSymbol(true);
			pSymbols_Main[(int)WickedBeautySlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
			pSymbols_Main[(int)WickedBeautySlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
			
			pSymbols_Free[(int)WickedBeautySlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols_Free[(int)WickedBeautySlotEnums.SYMBOL_BONUS].SetWildBehavior(false, false);
			pSymbols_Free[(int)WickedBeautySlotEnums.SYMBOL_BONUS].SetIsScatterSymbol(true);
			pSymbols_Free[(int)WickedBeautySlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
			pSymbols_Free[(int)WickedBeautySlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
		}
		
		protected override void InitReelSets()
		{
			base.InitReelSets();
			
			// Set 0 takes the main symbols and strips, set 1 the free-spin ones, and both share
			// the payline shapes and colors.
			InitReelSet(
				0,
				m_iBetPerLine,
				pSymbols_Main,
				pPaylineConfiguration.GetPaylineShapes(),
				pPaylineConfiguration.GetPaylineColors(),
				((HydraGPlusMathClass)mathModel).GetReelProbsForSet(0)
				);
			InitReelSet(
				1,
				m_iBetPerLine,
				pSymbols_Free,
				pPaylineConfiguration.GetPaylineShapes(),
				pPaylineConfiguration.GetPaylineColors(),
				((HydraGPlusMathClass)mathModel).GetReelProbsForSet(1)
				);
			
			pListReelSets.At(0).SetUseConstantPaylineCycleRate(false);
			pListReelSets.At(1).SetUseConstantPaylineCycleRate(false);
		}
		
		public override float GetPaylineCycleInterval()
		{
			// Each call also sets the base payline cycle rate to the same value.
			SetBasePaylineCycleRate(paylineCycleDuration);
			return paylineCycleDuration;
		}
		
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			
			HydraReelSet pSymbolSet = pListReelSets.At(iSetID);
			// This runs once per InitReelSet call, so both reel sets get identical reel settings,
			// and the first-spin duration is set again with the same value.
			for(int r=0; r<pSymbolSet.GetNumberOfReels(); r++)
			{
				HydraSlotReel pReel = pSymbolSet.GetReel(r);
				pReel.SetAlwaysAdjustReelWhenStopping(true);
				pReel.SetDoesReelWindUpBeforeSpinning(false);
				pReel.SetStandardReelSpinSpeed(0.00257f);
			}
			SetFirstReelSpinDuration(400.0f);
		}
		
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			this.reelPlateDrawable = assetMap_WickedBeauty.pTexture_Reelplate;
			this.freeSpinReelPlateDrawable = assetMap_WickedBeauty.pTexture_Reelplate;
		}
		
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).SetShowCelebrations(!bInstaSpinsEnabled);
		}
		
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			
			for(int i=0; i<assetMap_WickedBeauty.pTextures_HelpScreen.Length; i++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_WickedBeauty.pTextures_HelpScreen[i]);
			}
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			// One stop per reel for each of the two reel sets; only set 0 receives values, so set
			// 1 keeps zeros.
			int[][][] cheat_FS = new int[2][][];
			
			for(int i=0; i<2; i++)
			{
				cheat_FS[i] = new int[iNumberOfReels][];
				for(int j=0; j<iNumberOfReels; j++)
				{
					cheat_FS[i][j] = new int[1];
				}
			}
			
			cheat_FS[0][0][0] = 31;
			cheat_FS[0][1][0] = 9;
			cheat_FS[0][2][0] = 65;
			cheat_FS[0][3][0] = 2;
			cheat_FS[0][4][0] = 29;
			
			pCheatWindow.ActivateFreeSpinCheat(cheat_FS);
		}
		
		/// <summary>
		/// Registers only the main free-spin music with the celebration manager; the other two
		/// sample slots are null.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).InitFreeSpinSamples(
				assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC,
				null,
				null);
		}
		
		protected override void PlayFSIntroLoop(float fTime)
		{
			// The intro fades in over 150 and loops. StopFSIntroLoop fades out the same sample, so
			// both methods must name the same sample.
			pSprite_ClickToContinueDummy.QueueFadeInSound(fTime, 150f, assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC_INTRO, true, 100);
		}
		
		protected override void StopFSIntroLoop(float fTime)
		{
			pSprite_ClickToContinueDummy.QueueFadeOutSound(fTime, 150f, assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC_INTRO, false);
		}
		
		protected override void PlayFSOutroLoop(float fTime)
		{
			pSprite_ClickToContinueDummy.QueuePlaySound(fTime, assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC_END, false);
		}
		
		protected override void StopFSOutroLoop(float fTime)
		{
			pSprite_ClickToContinueDummy.QueueStopSound(fTime, assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC_END, false);
		}

		protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			// Reel indices 0 to 4 map to COORDS_Reel1 to COORDS_Reel5, so both sets share the same
			// reel positions. Any other index falls back to the base rectangle.
			switch(iReelID)
			{
			case 0:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel1);
			case 1:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel2);
			case 2:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel3);
			case 3:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel4);
			case 4:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel5);
				
			default:
				return base.GetRectForReel(iSetID, iReelID);
			}
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			
			switch(GetCurrentBonusID())
			{
				case 93:
					
					// Landing animations are ended before the bonus begins. The special event
					// fires only when set 0 shows at least five trigger symbols.
					SetFreeSpinWinOffset();
					StopBonusLandingAnimations();
					if(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(0) >= 5)
					{
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
						UnityEngine.Debug.Log("Achievement Broadcast: #25 Hit the 20 Free Spins Bonus Round, ID = 1, Incr. = 1");
					}
					
					break;
					
				case 95:
					
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
					UnityEngine.Debug.Log("Achievement Broadcast: #24 Retrigger the Bonus Round 5 Times  ID = 0, Incr. = 1");
					
					break;
					
				default:
					break;
			}
		}

		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			base.PlayBonusLanding(iSetID, iReelID);
			
			if(!bInstaSpinsEnabled)
			{
				HydraReelSet pSet = pListReelSets.At(iSetID);
				
				// The hit animation starts 350 after the current time and lasts 1500. It uses the
				// main-game bonus animation in both reel sets and plays on the row that
				// GetSymbolRowOnReel reports for the bonus symbol.
				float fTimeToStart = PhantomUtil.PhantomGetTimeMS() + 350f;
				int iRow = pSet.GetSymbolRowOnReel(iReelID, (int)WickedBeautySlotEnums.SYMBOL_BONUS);
				HydraSymbol pSymbolImage = pSet.GetHydraSymbolImage(iReelID, iRow);
				pSymbolImage.AddHydraActionToQueue(new HydraSymbolActionHitAnimation(fTimeToStart, 1500.0f, assetMap_WickedBeauty.pAnims_Main[(int)WickedBeautySlotEnums.SYMBOL_BONUS]));
			}
		}
		
		/// <summary>
		/// Ends all queued actions on each symbol image of the current reel set, which also cuts
		/// off any running bonus-hit animations.
		/// </summary>
		private void StopBonusLandingAnimations()
		{
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			
			for(int r=0; r<pSet.GetNumberOfReels(); r++)
			{
				for(int iRow=0; iRow<=pSet.GetNumberOfVisibleRowsForReel(r); iRow++)
				{
					HydraSymbol pSymbolImage = pSet.GetHydraSymbolImage(r, iRow);
					pSymbolImage.EndAllActions();
				}
			}
		}
		
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Clears the landing animations left from the previous spin before the next one
			// starts.
			StopBonusLandingAnimations();
		}

		protected override void DoClickToStartMouseButtonUp()
		{
			base.DoClickToStartMouseButtonUp();
			
			assetMap_WickedBeauty.pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL.Play();
		}
		
		/// <summary>
		/// The count comes from the math model's table for the number of trigger symbols in iSetID,
		/// both in the base game and during free spins. Retriggers therefore award the same counts
		/// as an initial trigger.
		/// </summary>
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			int iScatterSymbolsWillTrigger = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
			
			if (m_bDoingFreeSpins)
			{
				return mathModel.GetNumberOfInitialFreeSpins(iScatterSymbolsWillTrigger);
			}
			else
			{
				return mathModel.GetNumberOfInitialFreeSpins(iScatterSymbolsWillTrigger);
			}
		}
		
		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
		}

		/// <summary>
		/// Left empty so that no five-of-a-kind bonus is queued.
		/// </summary>
		protected override void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}
		
		/// <summary>
		/// Selects the second anticipation sample. It is cleared on every reel landing and set only
		/// when HandleReelLandedEvent starts a five-in-a-row anticipation.
		/// </summary>
		bool playSuperDuperAnticipationSample = false;
		
		/// <summary>
		/// Returns true when some payline shows wild or cauldron on every reel from 0 to iReelID,
		/// stopping at the first other symbol. For example, after reel 2 lands, a line reading
		/// wild, cauldron, wild counts 3, which equals iReelID + 1, so it qualifies; wild, owl,
		/// wild stops at 1 and does not.
		/// </summary>
		private bool IsFiveInARowPossible(int iSetID, int iReelID)
		{
			HydraSymbol pSymbol;
			HydraReelSet pSymbolSetCurrent = pListReelSets[iSetID];
			
			int iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;
			
			for(int iPaylineID=0; iPaylineID<iNumberOfPaylines; iPaylineID++)
			{
				int numberOfMatchingSymbols = 0;
				
				for(int i=0; i<=iReelID; i++)
				{
					int iRowID = pPaylineConfiguration.GetPaylineShapes()[iPaylineID][i];
					pSymbol = pSymbolSetCurrent.GetHydraSymbolImage(i, iRowID);
					
					if(pSymbol.GetIndex() == (int)WickedBeautySlotEnums.SYMBOL_WILD || pSymbol.GetIndex() == (int)WickedBeautySlotEnums.SYMBOL_CAULDRON)
					{
						numberOfMatchingSymbols++;
					}
					else
					{
						break;
					}
				}
				
				if(numberOfMatchingSymbols == (iReelID+1))
				{
					return true;
				}
			}
			
			return false;
		}
		
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			if (m_bDoingAnticipation)
			{
				StopReelAnticipation(iSetID, iReelID);
				m_bDoingAnticipation = false;
			}
			
			playSuperDuperAnticipationSample = false;
			
			base.HandleReelLandedEvent(iSetID, iReelID);
			
			if (m_bDoingSkillStop)
			{
				StopBonusLandingAnimations();
			}
			
			// m_bDoingAnticipation is checked again after the base handler, so an anticipation
			// already active by then blocks this one. iReelID must be above 1 and below the last
			// reel index, which with five reels means indices 2 and 3, and the anticipation goes
			// on the next reel. The sample flag is set first so GetAnticipationSound returns the
			// second sample once the anticipation is underway.
			if(!bInstaSpinsEnabled && !m_bDoingSkillStop && !m_bDoingAnticipation && iReelID > 1 && iReelID < (iNumberOfReels-1) && IsFiveInARowPossible(iSetID, iReelID))
			{
				playSuperDuperAnticipationSample = true;
				DoReelAnticipation(iSetID, (iReelID + 1));
			}
		}
		
		/// <summary>
		/// Returns the base sound unless the five-in-a-row anticipation has set the flag.
		/// </summary>
		protected override PhantomSample GetAnticipationSound()
		{
			if(playSuperDuperAnticipationSample)
			{
				return assetMap_GPlusDeluxe.pSample_AnticipationTwo;
			}
			
			return base.GetAnticipationSound();
		}
	}
}
