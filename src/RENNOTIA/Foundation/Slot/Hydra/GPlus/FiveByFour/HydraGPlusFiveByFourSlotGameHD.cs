/*
 * Specialises a Hydra G-Plus slot game for a grid of five reels by four rows, building its
 * sprites, reel sets, big-win celebrations and free-spin presentation from two asset maps. Setup
 * runs in order: InitPreAssetVariables fixes the grid size, InitializeAssetMaps creates and
 * registers the maps, and the later init methods read coordinates, textures and sounds from those
 * maps. Timed sequences are built by queuing timestamped actions on sprites. Invisible dummy
 * sprites carry a final no-op action, and the Update methods poll for its completion before moving
 * a sequence on and calling CheckPayoutStatus. RenderGameOverlay calls Update on each overlay
 * sprite every frame, including the dummies, which it never draws.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	/// <summary>
	/// Abstract 5x4 layer that concrete games derive from; it adds its own asset maps and overlay
	/// sprites on top of HydraGPlusSlotGame.
	/// </summary>
	public abstract class HydraGPlusFiveByFourSlotGameHD : HydraGPlusSlotGame
	{
#region Assets
#region Asset maps
		/// <summary>
		/// Both maps are created in InitializeAssetMaps, so every init step that reads them must
		/// run after that call.
		/// </summary>
		protected HydraGPlusFiveByFourAssetMapHD pAssetMap_HydraGPlusFiveByFour;
		protected HydraGPlusFiveByFourSoundAssetMapHD pAssetMap_HydraGPlusFiveByFourSounds;
#endregion
		
#region Asset coords
		protected PhantomRect[] pRects_GPlusFiveByFourCoords = new PhantomRect[43];
#endregion
#endregion
		
#region Sprites		
		protected PhantomSprite pSprite_ClickToContinue;
		protected PhantomSprite pSprite_CreditsWonPanel;
		protected PhantomSprite pSprite_TallyText;
		protected PhantomSprite pSprite_Retrigger;
		protected PhantomSprite pSprite_ReelFrame;
		
		protected PhantomSprite pSprite_FiveOfAKindSingular;
		protected PhantomSprite pSprite_FiveOfAKindPlural;
		protected PhantomSprite pSprite_FiveOfAKindNumber;
		
		protected PhantomSprite pSprite_FreeSpinsWords;
		protected PhantomSprite pSprite_AwardedWord;
		protected PhantomSprite pSprite_FreeSpinNumber;
		
#region Dummy sprites to help with chaining
		/// <summary>
		/// These sprites have no image and are never drawn; they only act as timers.
		/// ClickToContinueDummy gates each step of UpdateFSClickToContinue, FiveOfAKindDummy marks
		/// the end of the five-of-a-kind display, and FiveOfAKindSoundTimer schedules the play and
		/// stop of the transition sample.
		/// </summary>
		protected PhantomSprite pSprite_ClickToContinueDummy = new PhantomSprite();
		protected PhantomSprite pSprite_FiveOfAKindDummy = new PhantomSprite();
		protected PhantomSprite pSprite_FiveOfAKindSoundTimer = new PhantomSprite();
#endregion
#endregion        
		
		/// <summary>
		/// Tile frame range for looping the free-spin number animation. A value of -1 means no
		/// loop, and ResetSpinBasedVariables sets both fields back to -1 on every spin.
		/// </summary>
		protected int iFSNumStartFrame;
		protected int iFSNumEndFrame;
				
		/// <summary>
		/// Holds an EFSClickToContinueSequenceState value cast to int; InitFSClickToContinue resets
		/// it to kInitial.
		/// </summary>
		protected int m_eHydraGPlusFiveByFourSubGameState;
		
		/// <summary>
		/// When set, HandleReelLandedEvent plays a per-reel trigger sound. bBaseTrigToggle is
		/// copied from it at each spin reset and cleared at the first landed reel without a bonus
		/// symbol, so sounds play only for an unbroken run. Example: bonus symbols on the first two
		/// reels to land and none on the third gives two sounds, and any later reel stays silent
		/// even if it holds a bonus.
		/// </summary>
		protected bool bOkToPlayBaseBonusTrigSound;
		private bool bBaseTrigToggle;
		
		
#region Control panel additions		

#region Base Game Settings
#region Basic Trigger Sounds
		/// <summary>
		/// Static, so the value is shared by every instance. It is read when InitCelebrations runs,
		/// so it must be set before that call, and OnDestroy puts it back to false.
		/// </summary>
		public static bool CONFIG_BigWinsUseAnimations = false;
#endregion
#endregion
				
#endregion

#region Pre-Initialization Functions
		/// <summary>
		/// Runs after the base call so these values replace whatever the base set. Every later loop
		/// and array sized by reels or rows depends on them.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			iNumberOfReels = 5;
			iNumberOfRows = 4;
		}
		
#endregion
		
#region Asset-based intiialization functions

		
		
		/// <summary>
		/// The sound map is told whether slimmed assets are in use. Registering both maps with
		/// assetMapManager is what attaches them to the shared asset handling.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			
			pAssetMap_HydraGPlusFiveByFour = new HydraGPlusFiveByFourAssetMapHD(atlas);
			pAssetMap_HydraGPlusFiveByFourSounds = new HydraGPlusFiveByFourSoundAssetMapHD(atlas, CONFIG_UsingSlimmedAssets);
			
			assetMapManager.Add(pAssetMap_HydraGPlusFiveByFour);
			assetMapManager.Add(pAssetMap_HydraGPlusFiveByFourSounds);
		}

		
		
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
#region Full reel anticipation sprites
			// One anticipation sprite per reel, hidden at start; DoReelAnticipation picks the
			// sprite by reel id.
			int i = 0;
			pSprites_FullReelAnticipation = new PhantomSprite[iNumberOfReels];

			for (i = 0; i < iNumberOfReels; ++i)
			{
				pSprites_FullReelAnticipation[i] = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_GPlus5x4AnticipationFrame[i]);
							
				pSprites_FullReelAnticipation[i].SetFadeLevel(0.0f);
			}
#endregion
			
			// Sprites here start at fade level 0 and are shown later by queued fades. The
			// exceptions are the credits-won panel and the reel frame, which start fully visible.
			pSprite_ClickToContinue = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pAEComp_TouchToStartG5x4AECompData);
			pSprite_ClickToContinue.SetFadeLevel(0.0f);
			pSprite_ClickToContinue.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(19));
						
			pSprite_FiveOfAKindSingular = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_5ofaKindAnim);
			pSprite_FiveOfAKindSingular.SetFadeLevel(0.0f);
			pSprite_FiveOfAKindSingular.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(21));
			
			pSprite_FiveOfAKindPlural = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_5ofAKindsAnim);
			pSprite_FiveOfAKindPlural.SetFadeLevel(0.0f);
			pSprite_FiveOfAKindPlural.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(21));
			
			pSprite_FiveOfAKindNumber = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTileMap_FiveOfAKindNumbers);
			pSprite_FiveOfAKindNumber.SetFadeLevel(0.0f);
			pSprite_FiveOfAKindNumber.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(22));
			
			pSprite_CreditsWonPanel = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CreditsWonBar);
			pSprite_CreditsWonPanel.SetFadeLevel(1.0f);
			pSprite_CreditsWonPanel.SetMidPosition(0.5f, 0.5f);
			
			// The tally text starts empty; InitFSTallyBonus fills it in. It is centred in
			// coordinate rect 8 and constrained to that rect's width.
			pSprite_TallyText = new PhantomSprite(string.Empty, assetMap_GPlus.pFont_GPlus5x4BigWinPanelFont);
			pSprite_TallyText.SetFadeLevel(0.0f);
			pSprite_TallyText.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(8).Center());
			pSprite_TallyText.SetDrawWithinWidth(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(8).w);	
			
			pSprite_FreeSpinsWords = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_FreeSpins);
			pSprite_FreeSpinsWords.SetFadeLevel(0.0f);
			pSprite_FreeSpinsWords.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(15));
			
			pSprite_AwardedWord = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_Awarded);
			pSprite_AwardedWord.SetFadeLevel(0.0f);
			pSprite_AwardedWord.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(17));
			
			// Created with no content; ShowFreeSpinsAwardedText rebuilds it from a font each time
			// free spins are awarded.
			pSprite_FreeSpinNumber = new PhantomSprite();
			pSprite_FreeSpinNumber.SetFadeLevel(0.0f);
			pSprite_FreeSpinNumber.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(16));
			
			pSprite_Retrigger = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_Retrigger);
			pSprite_Retrigger.SetFadeLevel(0.0f);
			pSprite_Retrigger.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(20));		
		
			// Drawn every frame by RenderReelPlateLayer rather than in the overlay.
			pSprite_ReelFrame = new PhantomSprite();
			pSprite_ReelFrame.CreateFromPhantomTexture(pAssetMap_HydraGPlusFiveByFour.pTexture_ReelFrame);
			pSprite_ReelFrame.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(0));
			pSprite_ReelFrame.SetFadeLevel(1.0f);
		}
	
		/// <summary>
		/// Clearing the five-of-a-kind display here stops an animation or sound left over from the
		/// previous spin from carrying into the new one. It also re-arms the trigger-sound toggle
		/// and clears the free-spin number loop.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			
			DoFiveOfKindClickThrough();
			
			bBaseTrigToggle = bOkToPlayBaseBonusTrigSound;
			
			iFSNumStartFrame = -1;
			iFSNumEndFrame = -1;
		}
		
		/// <summary>
		/// Builds one reel set, attaches its reels and payline renderer, then appends it to
		/// pListReelSets. reelProbs must hold at least iNumberOfReels rows, because reel i takes
		/// row i. Set 1 is created hidden, inactive and silent for line info, and any other id is
		/// live. DoReelAnticipation later uses pListReelSets[iSetID], which matches the set id only
		/// when sets are initialised in id order.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, 
		                                    int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet Set = new HydraReelSet();
			
			Set.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
			Set.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			
			Set.SetReelSetID(iSetID);
			Set.AttachPaylineShapes(paylines);
			Set.AttachPaylineColors(paylineColors);
			Set.SetBetPerLine(betPerLine);
			Set.SetPaylinesBetCount(m_iPaylinesBetCount);
			
			// The same thickness is used for both the payline and the highlighter.
			float fPaylineThickness = 9.0f;
			
			for (int i = 0; i < iNumberOfReels; ++i)
			{
				HydraSlotReel Reel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetRectForReel(iSetID, i));
				// Each reel scales toward the centre of the combined reel rect of its set.
				Reel.SetMinimumScalePosition(GetRectForAllReels(iSetID).Center());
				Set.Add(Reel);
			}
			
			Set.SetRenderTransformForSymbols(rt_ControlSprite);
			
			HydraPaylineRendererHD PaylineRenderer = GetPaylineRendererHD();
			
			PaylineRenderer.SetPaylineThickness(fPaylineThickness);
			PaylineRenderer.SetHighlighterThickness(fPaylineThickness);
			
			Set.AttachPaylineRenderer(PaylineRenderer);
			
			if (iSetID == 1) //Bonus
			{
				Set.SetIsActive(false);
				Set.SetIsVisible(false);
				Set.SetDoBroadcastLineInfo(false);
			}
			else
			{
				Set.SetIsActive(true);
				Set.SetIsVisible(true);
				Set.SetDoBroadcastLineInfo(true);
			}
			
			// Init runs only after every reel, delegate and renderer has been attached.
			Set.Init();
			
			pListReelSets.Add(Set);
		}
		
		/// <summary>
		/// Virtual so a derived game can supply its own renderer. A new renderer is built for each
		/// reel set.
		/// </summary>
		protected virtual HydraPaylineRendererHD GetPaylineRendererHD()
		{
			return new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
		}
		
		protected override void InitDashboard()
		{
			base.InitDashboard();
		}

		/// <summary>
		/// Fills eight slots with empty rects so that indices 5 to 7 can be assigned directly.
		/// Slots 0 to 2 hold the big-win texture areas for tiers 1 to 3, and slots 5 to 7 hold
		/// their count-up areas. Slots 3 and 4 stay as zero rects.
		/// </summary>
		protected override void InitCelebrationCoords()
		{
			base.InitCelebrationCoords();
			
			pList_HydraCelebrationCoords = new PhantomArrayList<PhantomRect>();

			for (int i = 0; i < 8; ++i)
			{
				pList_HydraCelebrationCoords.Add(new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f));
			}
			
			pList_HydraCelebrationCoords[0] = pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(9);
			pList_HydraCelebrationCoords[1] = pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(13);
			pList_HydraCelebrationCoords[2] = pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(11);
			pList_HydraCelebrationCoords[5] = pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(10);
			pList_HydraCelebrationCoords[6] = pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(14);
			pList_HydraCelebrationCoords[7] = pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(12);
	
		}
		
		/// <summary>
		/// Depends on InitCelebrationCoords having filled pList_HydraCelebrationCoords. Tiers 1, 2
		/// and 3 each get a main texture, a count-up area and a particle spray, plus one big-win
		/// sound per tier in that order.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			
			pSlotCelebrationManager = new HydraGPlusFiveByFourSlotCelebrationsHD(m_bShowAsCash);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).SetBigWinsUseAnimations(CONFIG_BigWinsUseAnimations);

			pSlotCelebrationManager.InitCelebrationCountupFont(pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4BigWinPanelFont,
				pList_HydraCelebrationCoords[5]);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainTexture(pAssetMap_HydraGPlusFiveByFour.pTexture_Bigwin,
				1, pList_HydraCelebrationCoords[0]);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainTexture(pAssetMap_HydraGPlusFiveByFour.pTexture_SuperBigWin, 
				2, pList_HydraCelebrationCoords[1]);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainTexture(pAssetMap_HydraGPlusFiveByFour.pTexture_MegaBigWin,
				3, pList_HydraCelebrationCoords[2]);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainAreaCelebrationCountup(1,
				pList_HydraCelebrationCoords[5]);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainAreaCelebrationCountup(2,
				pList_HydraCelebrationCoords[6]);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainAreaCelebrationCountup(3,
				pList_HydraCelebrationCoords[7]);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainParticleSystem(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CoinSpray_GPlus,
				1);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainParticleSystem(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CoinDiamondSpray_GPlus,
				2);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).AddMainParticleSystem(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CoinColoredGemSpray_GPlus,
				3);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).SetBigWinSounds(
				assetMap_GPlusSounds.pSample_GPLUSBigWin,
				pAssetMap_HydraGPlusFiveByFourSounds.pSample_SuperBigWin,
				pAssetMap_HydraGPlusFiveByFourSounds.pSample_MegaBigWin);
			
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).SetBangups(assetMap_GPlusSounds.pSample_BangUps);
			(pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrationsHD).SetStingers(assetMap_GPlusSounds.pSample_Stingers);
		}
		
		
#endregion

#region Free Spins Game State Functions
		
		
		
		/// <summary>
		/// The time is read before the base call, so the black-box fade is stamped with the moment
		/// this method was entered. The fade takes the black box from 0 to 0.4 with zero duration,
		/// so it changes at once.
		/// </summary>
		protected override void InitFSClickToContinue()
		{
			float fCurrentDelay = PhantomUtil.PhantomGetTimeMS();
			
			base.InitFSClickToContinue();
			
			m_eHydraGPlusFiveByFourSubGameState = (int)EFSClickToContinueSequenceState.kInitial;
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_BlackBox.QueueFade(fCurrentDelay, 0.0f, 0.4f, 0.0f);
			}
		}
		
		/// <summary>
		/// Advances the click-to-continue sequence by at most one state per call, and only once the
		/// dummy's queue has finished. kInitial shows the award text and the prompt,
		/// kBeginMouseUpWait waits for a mouse-up (skipped under insta spins), kClickedTrigger
		/// shrinks the prompt away, and kWaitAfterClick returns to kInitial and calls
		/// CheckPayoutStatus.
		/// </summary>
		protected override void UpdateFSClickToContinue()
		{
			// Restarts the free-spin number tile animation whenever the previous run has finished,
			// with full assets only. The loop skips the first five frames. Example: with start 30
			// and end 44, each restart plays frames 35 to 44 at 16.
			if (iFSNumEndFrame != -1 && !CONFIG_UsingSlimmedAssets &&
				pSprite_FreeSpinNumber.ActionsComplete() && !bInstaSpinsEnabled)
			{
				pSprite_FreeSpinNumber.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(),
					iFSNumStartFrame + 5, iFSNumEndFrame, 16);
			}
			
			if (pSprite_ClickToContinueDummy.ActionsComplete())
			{
				if (m_eHydraGPlusFiveByFourSubGameState == (int)EFSClickToContinueSequenceState.kInitial)
				{
					DoClickToStartInitial();
					m_eHydraGPlusFiveByFourSubGameState = (int)EFSClickToContinueSequenceState.kBeginMouseUpWait;
				}
				else if (m_eHydraGPlusFiveByFourSubGameState == (int)EFSClickToContinueSequenceState.kBeginMouseUpWait)
				{
					if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
					{
						DoClickToStartMouseButtonUp();
						m_eHydraGPlusFiveByFourSubGameState = (int)EFSClickToContinueSequenceState.kClickedTrigger;
					}
				}
				else if (m_eHydraGPlusFiveByFourSubGameState == (int)EFSClickToContinueSequenceState.kClickedTrigger)
				{
					DoClickToStartClicked();
					m_eHydraGPlusFiveByFourSubGameState = (int)EFSClickToContinueSequenceState.kWaitAfterClick;
				}
				else if (m_eHydraGPlusFiveByFourSubGameState == (int)EFSClickToContinueSequenceState.kWaitAfterClick)
				{						
					m_eHydraGPlusFiveByFourSubGameState = (int)EFSClickToContinueSequenceState.kInitial;
					CheckPayoutStatus();
				}
			}
		}
		
		
		
		/// <summary>
		/// Fades the retrigger banner in over 150 ms, starts its animation, and fades it out 1700
		/// ms later. Under insta spins nothing is queued, and UpdateFSRetrigger waits for the
		/// banner's queue.
		/// </summary>
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			
			float fCurrentDelay = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_Retrigger.QueueFade(fCurrentDelay, 0.0f, 1.0f, 150.0f);
				pSprite_Retrigger.QueueStartAnimation(fCurrentDelay);
			
				fCurrentDelay += 1700.0f;
			
				pSprite_Retrigger.QueueFade(fCurrentDelay, 1.0f, 0.0f, 150.0f);
			}
		}
		
		protected override void UpdateFSRetrigger()
		{
			if (pSprite_Retrigger.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		
		
		/// <summary>
		/// Uses the plural sprite when more than one payline won. With slimmed assets, fades last
		/// 500*25/30 ≈ 416.7 ms. The banner fades in, holds until 833.3 ms, fades out until 1250
		/// ms, then fades in again. With full assets the banner appears at once. In both branches
		/// the transition sound restarts at +1250 ms, and the dummy ends at +2500 ms.
		/// </summary>
		protected override void InitFiveOfAKind()
		{
			base.InitFiveOfAKind();
			
			int iNumPaylines = GetNumberOfFiveOfAKindPaylines();
			
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			PhantomSprite Sprite = (iNumPaylines > 1) ? pSprite_FiveOfAKindPlural : pSprite_FiveOfAKindSingular;

			if (CONFIG_UsingSlimmedAssets)
			{
				Sprite.QueueFade(fCurrentTime, 0.0f, 1.0f, 500.0f * (25.0f / 30.0f));
			}
			else
			{
				Sprite.QueueFade(fCurrentTime, 0.0f, 1.0f, 0.0f);
			}
			
			Sprite.QueueStartAnimation(fCurrentTime);
			
			pSprite_FiveOfAKindSoundTimer.QueuePlaySound(fCurrentTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
			
			// The count graphic is shown only for 2 to 10 paylines, using the held single frame
			// n-1. Example: 3 paylines shows frame 2 while it scales from 0 to 1 over 250 ms.
			if (iNumPaylines > 1 && iNumPaylines < 11)
			{
				int iFrameToDo = Mathf.Min(iNumPaylines, 10);
				
				pSprite_FiveOfAKindNumber.QueueTileMapAnimation(fCurrentTime, iFrameToDo - 1, iFrameToDo - 1, 16.0f);
				pSprite_FiveOfAKindNumber.QueueScale(fCurrentTime, 0.0f, 1.0f, 250.0f);
				pSprite_FiveOfAKindNumber.QueueFade(fCurrentTime, 0.0f, 1.0f, 0.0f);
			}
			
			if (CONFIG_UsingSlimmedAssets)
			{
				float fDuration = 500.0f * (25.0f / 30.0f);
				
				fCurrentTime += 500.0f * (50.0f/30.0f);
				
				Sprite.QueueFade(fCurrentTime, 1.0f, 0.0f, fDuration);
				
				fCurrentTime += fDuration;
				
				Sprite.QueueFade(fCurrentTime, 0.0f, 1.0f, fDuration);
			}
			else
			{
				fCurrentTime += 1250;
			}
			
			pSprite_FiveOfAKindSoundTimer.QueueStopSound(fCurrentTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
			pSprite_FiveOfAKindSoundTimer.QueuePlaySound(fCurrentTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
			
			fCurrentTime += 1250;
			
			pSprite_FiveOfAKindDummy.QueueDummyAction(fCurrentTime, 1.0f);
		}
		
		/// <summary>
		/// After the dummy's 2500 ms, this clears the banner's queue and hides it, along with the
		/// count graphic. It takes the line count again to pick the same sprite Init used, then
		/// hands control back through CheckPayoutStatus.
		/// </summary>
		protected override void UpdateFiveOfAKind()
		{
			base.UpdateFiveOfAKind();
			
			if (pSprite_FiveOfAKindDummy.ActionsComplete())
			{
				int iNumPaylines = GetNumberOfFiveOfAKindPaylines();
				
				float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
				
				PhantomSprite Sprite = (iNumPaylines > 1) ? pSprite_FiveOfAKindPlural : pSprite_FiveOfAKindSingular;

				Sprite.ClearActionsQueue();
				
				if (CONFIG_UsingSlimmedAssets)
				{
					Sprite.QueueFade(fCurrentTime, 1.0f, 0.0f, 500.0f * (25.0f / 30.0f));
				}
				else
				{
					Sprite.QueueFade(fCurrentTime, 1.0f, 0.0f, 0.0f);
				}

				if (iNumPaylines > 1 && iNumPaylines < 11)
				{
					if (CONFIG_UsingSlimmedAssets)
					{
						pSprite_FiveOfAKindNumber.QueueFade(fCurrentTime, 1.0f, 0.0f, 500.0f * (25.0f / 30.0f));
						pSprite_FiveOfAKindNumber.QueueScale(fCurrentTime, 1.0f, 0.0f, 500.0f * (25.0f / 30.0f));
					}
					else
					{
						pSprite_FiveOfAKindNumber.QueueFade(fCurrentTime, 1.0f, 0.0f, 0.0f);
						pSprite_FiveOfAKindNumber.QueueScale(fCurrentTime, 1.0f, 0.0f, 0.0f);
					}
				}
				
				CheckPayoutStatus();
			}
		}
			
		/// <summary>
		/// Skipping the display stops every queued five-of-a-kind action, hides all three sprites,
		/// and fades the transition sample out over 150 ms. It is also called on every spin reset.
		/// </summary>
		protected override void DoFiveOfKindClickThrough()
		{
			base.DoFiveOfKindClickThrough();
			
			pSprite_FiveOfAKindSoundTimer.ClearActionsQueue();
			
			pSprite_FiveOfAKindNumber.ClearActionsQueue();
			pSprite_FiveOfAKindSingular.ClearActionsQueue();
			pSprite_FiveOfAKindPlural.ClearActionsQueue();
			
			pSprite_FiveOfAKindNumber.SetFadeLevel(0.0f);
			pSprite_FiveOfAKindSingular.SetFadeLevel(0.0f);
			pSprite_FiveOfAKindPlural.SetFadeLevel(0.0f);
			
			assetMap_GPlusSounds.pSample_GPLUSSymbolTransition.SetFadeOut(150.0f);
		}
		
		
		
		/// <summary>
		/// The tally step ends once the credits panel's queued animation completes.
		/// </summary>
		protected override void UpdateFSTallyBonus()
		{
			base.UpdateFSTallyBonus();
			
			if (pSprite_CreditsWonPanel.ActionsComplete())
			{
				CheckPayoutStatus();
				return;
			}
		}
		
		/// <summary>
		/// The text is set to the formatted credits while still invisible, fades in at +1500 ms, is
		/// blanked at +6000 ms and set to fade 0 at +8000 ms. The credits string uses the current
		/// celebration value, denomination and cash flag, and a flag set when the bet per line is
		/// below 100. Under insta spins nothing is queued.
		/// </summary>
		protected override void InitFSTallyBonus()
		{
			base.InitFSTallyBonus();
			
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_CreditsWonPanel.ClearActionsQueue();
				
				pSprite_CreditsWonPanel.QueueStartAnimation(fCurrentTime);
				
				pSprite_TallyText.QueueFade(fCurrentTime + 1500.0f, 0.0f, 1.0f, 10.0f);
				
				pSprite_TallyText.QueueChangeText(
					fCurrentTime,
					PhantomSlotUtil.GetCreditsString(pSlotCelebrationManager.GetCurrentValue(),
						(SlotMachineDenominations)m_eCurrentDenomination, 
						m_bShowAsCash,
						false,
						m_iBetPerLine < 100,
						m_iBetPerLine)
				);
				
				fCurrentTime += 6000.0f;
				
				pSprite_TallyText.QueueChangeText(fCurrentTime, string.Empty);
				
				fCurrentTime += 2000.0f;
				
				pSprite_TallyText.QueueFade(fCurrentTime, 1.0f, 0.0f, 0.0f);
			}
		}
		
		
		/// <summary>
		/// Shows the award text, then grows the prompt in over 500 ms. The dummy action at +500 ms
		/// keeps the state machine from accepting a mouse-up until the grow-in is done.
		/// </summary>
		protected virtual void DoClickToStartInitial()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			ShowFreeSpinsAwardedText(fCurrentTime);
			
			pSprite_ClickToContinue.ClearActionsQueue();
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_ClickToContinue.QueueFadeFromCurrent(fCurrentTime, 1.0f, 250.0f);
				
				pSprite_ClickToContinue.QueueStartAnimation(fCurrentTime);
				
				pSprite_ClickToContinue.QueueScale(fCurrentTime, 0.0f, 1.0f, 500.0f);
				
				fCurrentTime += 500.0f;
				
				pSprite_ClickToContinueDummy.QueueDummyAction(fCurrentTime, 1.0f);
			}
		}
		
		/// <summary>
		/// Rebuilding the number sprite from the font on each call replaces any earlier text before
		/// the spin count is written. The three parts fade in together over 250 ms.
		/// </summary>
		protected virtual void ShowFreeSpinsAwardedText(float fTime)
		{
			int iNumFreeSpins = m_iNumberOfFreeSpins;
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_FreeSpinNumber.CreateFromText(string.Empty, pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4FSAwarded);
				pSprite_FreeSpinNumber.SetText(iNumFreeSpins.ToString());
				pSprite_FreeSpinNumber.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				pSprite_FreeSpinsWords.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				pSprite_AwardedWord.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			}
		}
		
		/// <summary>
		/// Fades the number, the words and the award label out together over 250 ms, unless insta
		/// spins are on.
		/// </summary>
		protected virtual void FadeFreeSpinsAwardedText(float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_FreeSpinNumber.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
				pSprite_FreeSpinsWords.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
				pSprite_AwardedWord.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
			}
		}
		
		protected virtual void DoClickToStartMouseButtonUp()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			FadeFreeSpinsAwardedText(fCurrentTime);
		}
		
		/// <summary>
		/// Removes the black box at once, shrinks the prompt over 500 ms and stops its animation at
		/// the end. The dummy at +500 ms delays the final state until the shrink has finished.
		/// </summary>
		protected virtual void DoClickToStartClicked()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_BlackBox.ClearActionsQueue();
				pSprite_BlackBox.SetFadeLevel(0.0f);
				pSprite_ClickToContinue.ClearActionsQueue();
				pSprite_ClickToContinue.QueueScale(fCurrentTime, 1.0f, 0.0f, 500.0f);
				fCurrentTime += 500.0f;
				
				pSprite_ClickToContinue.QueueStopAnimation(fCurrentTime);
				
				pSprite_ClickToContinueDummy.QueueDummyAction(fCurrentTime, 1.0f);
			}
		}
				
		/// <summary>
		/// The frame is drawn after the base plate layer, so it sits over it.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			
			pSprite_ReelFrame.Update();
			pSprite_ReelFrame.Draw();
		}
		
		/// <summary>
		/// Draw order sets the layering: each sprite drawn later covers the ones before it, and the
		/// retrigger banner is drawn last. The clip rect limits only the black box to the reel area
		/// of the active set.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			//Draw overlay to stencil symbols not in the low area.
			DrawUtils.SetClipRect(GetRectForAllReels(GetAppropriateReelSet()));
			
			pSprite_BlackBox.Update();
			pSprite_BlackBox.Draw();
		
			DrawUtils.UnSetClipRect();
			
			pSprite_FiveOfAKindDummy.Update();
			pSprite_FiveOfAKindSoundTimer.Update();

			pSprite_FiveOfAKindSingular.Update();
			pSprite_FiveOfAKindSingular.Draw();

			pSprite_FiveOfAKindPlural.Update();
			pSprite_FiveOfAKindPlural.Draw();
			
			pSprite_FiveOfAKindNumber.Update();
			pSprite_FiveOfAKindNumber.Draw();
			
			pSprite_ClickToContinueDummy.Update();
			
			pSprite_ClickToContinue.Update();
			pSprite_ClickToContinue.Draw();

			pSprite_FreeSpinNumber.Update();
			pSprite_FreeSpinNumber.Draw();

			pSprite_FreeSpinsWords.Update();
			pSprite_FreeSpinsWords.Draw();

			pSprite_AwardedWord.Update();
			pSprite_AwardedWord.Draw();

			pSprite_CreditsWonPanel.Update();
			pSprite_CreditsWonPanel.Draw();

			pSprite_TallyText.Update();
			pSprite_TallyText.Draw();

			pSprite_Retrigger.Update();
			pSprite_Retrigger.Draw();
		}
	#endregion
		
		protected override float GetAnticipationYScale()
		{
			return 1.2f;
		}
		
		/// <summary>
		/// Indexed by landed bonus count minus one, so the count must be at least 1 and no more
		/// than the array length. Example: 2 landed bonus symbols play entry 1.
		/// </summary>
		protected override PhantomSample GetAnticipationSound()
		{
			return pAssetMap_HydraGPlusFiveByFourSounds.pSample_Anticipations[iNumberOfBonusSymbolsLanded - 1];
		}
		
		/// <summary>
		/// Stops every per-count anticipation sample, not only the one that was playing.
		/// </summary>
		protected override void StopAllAnticipationSounds()
		{
			base.StopAllAnticipationSounds();
		
			for (int i = 0; i < pAssetMap_HydraGPlusFiveByFourSounds.pSample_Anticipations.Length; ++i)
			{
				pAssetMap_HydraGPlusFiveByFourSounds.pSample_Anticipations[i].Stop();
			}
		}
		
		/// <summary>
		/// All four transition durations in this class return the same value of 10.
		/// </summary>
		protected override float GetTransitionOutOfBonusRoundDuration()
		{
			return 10.0f;
		}
		
		public override float GetTransitionIntoFreeSpinsFadeDuration()
		{
			return 10.0f;
		}
		
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 10.0f;
		}
		
		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 10.0f;
		}
		
		/// <summary>
		/// Reel i maps to coordinate rect i+1, and the set id is ignored, so base and bonus sets
		/// share one layout. Any other reel id falls back to the rect (0, 0, 1, 1).
		/// </summary>
		protected override PhantomRect GetRectForReel(int iReelSetID, int iReelID)
		{
			switch (iReelID)
			{
				case 0:
					return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(1);
				case 1:
					return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(2);
				case 2:
					return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(3);
				case 3:
					return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(4);
				case 4:
					return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(5);
			}
			return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}
		
		/// <summary>
		/// With slimmed assets each award count has one frame (0 to 4). With full assets each count
		/// has a 15-frame block starting at 0, 15, 30, 45 or 60. Counts not listed here fall back
		/// to frame 0.
		/// </summary>
		protected int GetStartingFrameNumberForFreeSpinsNumber(int iNumberOfFreeSpins)
		{
			switch (iNumberOfFreeSpins)
			{
				case 5:
					return 0;
				case 8:
					return CONFIG_UsingSlimmedAssets ? 1 : 15;
				case 10:
					return CONFIG_UsingSlimmedAssets ? 2 : 30;
				case 20:
					return CONFIG_UsingSlimmedAssets ? 3 : 45;
				case 50:
					return CONFIG_UsingSlimmedAssets ? 4 : 60;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// With slimmed assets the end frame equals the start frame. With full assets it is
		/// start+14, so 20 spins gives frames 45 to 59 and an unlisted count gives 0 to 14.
		/// </summary>
		protected int GetEndingFrameNumberForFreeSpinsNumber(int iNumberOfFreeSpins)
		{
			if (CONFIG_UsingSlimmedAssets)
			{
				return GetStartingFrameNumberForFreeSpinsNumber(iNumberOfFreeSpins);
			}
			else
			{
				int iTemp = GetStartingFrameNumberForFreeSpinsNumber(iNumberOfFreeSpins);
				
				if (!CONFIG_UsingSlimmedAssets)
				{
					iTemp += 14;
				}
				
				return iTemp;
			}
		}
		
		/// <summary>
		/// Resetting the static flag keeps the next game instance from inheriting this one's
		/// big-win setting.
		/// </summary>
		public override void OnDestroy()
		{
			base.OnDestroy();
			CONFIG_BigWinsUseAnimations = false;
		}
		
		/// <summary>
		/// The trigger sample is picked by reel id, so pSample_Trigs needs an entry for every reel.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			
			if (bOkToPlayBaseBonusTrigSound && bBaseTrigToggle)
			{
				int iNumBonusSymbolsOnReel = GetNumberOfBonusSymbolsOnReel(GetAppropriateReelSet(), iReelID);
				
				if (iNumBonusSymbolsOnReel > 0)
				{
					pAssetMap_HydraGPlusFiveByFourSounds.pSample_Trigs[iReelID].Play();
				}
				else
				{
					bBaseTrigToggle = false;
				}
			}
		}
		
		/// <summary>
		/// Skipped during insta spins or a skill stop, and for reel ids past the last reel.
		/// Otherwise it shows that reel's anticipation sprite at the reel centre, offset
		/// vertically, stops the reel after the anticipation delay, and plays the sound for the
		/// current bonus count.
		/// </summary>
		protected override void DoReelAnticipation(int iSetID, int iReelID)
		{
			if (bInstaSpinsEnabled || m_bDoingSkillStop || iReelID > iNumberOfReels - 1)
			{
				return;
			}
			
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			m_bDoingAnticipation = true;
			
			pSprites_FullReelAnticipation[iReelID].SetFadeLevel(1.0f);
			pSprites_FullReelAnticipation[iReelID].SetMidPositionXY(
												GetRectForReel(iSetID, iReelID).Center().x,
												GetRectForReel(iSetID, iReelID).Center().y + GetAnticipationYOffset());
			pSprites_FullReelAnticipation[iReelID].QueueStartAnimation(fCurrentTime);
			
			//Delay stopping of the reel so that the last reel has a delay
			pListReelSets[iSetID].StopReel(iReelID, GetAnticipationStopDelay());
			
			PlayAnticipationSound();
		}
	}
}
