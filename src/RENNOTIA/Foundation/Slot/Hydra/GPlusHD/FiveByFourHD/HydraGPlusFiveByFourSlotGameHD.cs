using Mathf = UnityEngine.Mathf;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD
{
	/* Class is an abstract class
	 * It encompasses all base game functionality for G+
	 * Games extend from here to define specific denom implementations
	 * Game states are defined in the HydraGPlusFiveByFourSlotGameHD.cs class since the sub game state functionality is unique to 5x4s
	 */
    public abstract class HydraGPlusFiveByFourSlotGameHD : HydraGPlusSlotGameHD
    {
		/// <summary>
        /// The asset mapping class for 5x4 G+ games
        /// </summary>
        protected HydraGPlusFiveByFourAssetMapHD pAssetMap_HydraGPlusFiveByFour;
		/// <summary>
        /// The sound asset mapping class for 5x4 G+ games
        /// </summary>
        protected HydraGPlusFiveByFourSoundAssetMapHD pAssetMap_HydraGPlusFiveByFourSounds;
		/// <summary>
        /// Dummy used to time the steps of the Click To Continue sequence
        /// </summary>
        protected PhantomSprite pSprite_ClickToContinueDummy = new PhantomSprite();
        /// <summary>
        /// Standard sprite for the Click To Continue prompt
        /// </summary>
        protected PhantomSprite pSprite_ClickToContinue;
		/// <summary>
        /// Standard sprite for showing how many credits were won in the payout
        /// </summary>
        protected PhantomSprite pSprite_CreditsWonPanel;
		/// <summary>
        /// Standard sprite for showing how many credits were won in the payout tally bonus
        /// </summary>
        protected PhantomSprite pSprite_TallyText;
		/// <summary>
        /// Standard sprite for showing Retrigger
        /// </summary>
        protected PhantomSprite pSprite_Retrigger;
		/// <summary>
        /// Sprite that is placed on top of the reel area (for 5x4 HD games)
        /// </summary>
        protected PhantomSprite pSprite_ReelFrame;
		/// <summary>
        /// Sprite that plays the scatter singular particle animation
        /// </summary>
		protected PhantomSprite pSprite_FiveOfAKindSingular;
		/// <summary>
        /// Sprite that plays the scatter plural particle animation
        /// </summary>
		protected PhantomSprite pSprite_FiveOfAKindPlural;
		/// <summary>
        /// Sprite that plays the scatter number animation
        /// </summary>
        protected PhantomSprite pSprite_FiveOfAKindNumber;
		/// <summary>
        /// Dummy for the Five of a Kind effects to play
        /// Primarily used for fast forwards, to fade effects out
        /// </summary>
        protected PhantomSprite pSprite_FiveOfAKindDummy = new PhantomSprite();
		/// <summary>
        /// Sprite for the Five Of A Kind sound. Used to stop a transition sound that was played over the FOAK animation.
        /// </summary>
        protected PhantomSprite pSprite_FiveOfAKindSoundTimer = new PhantomSprite();
		/// <summary>
        /// Sprite that plays the free games words
        /// </summary>
        protected PhantomSprite pSprite_FreeSpinsWords;
		/// <summary>
        /// Sprite that plays the awarded words
        /// </summary>
        protected PhantomSprite pSprite_AwardedWord;
		/// <summary>
        /// Sprite that plays the free games numbers
        /// </summary>
        protected PhantomSprite pSprite_FreeSpinNumber;
		/// <summary>
        /// During the Free Spins Number animation, this indicates the starting frame
        /// </summary>
        protected int iFSNumStartFrame;
		/// <summary>
        /// During the Free Spins Number animation, this indicates the ending frame
        /// </summary>
        protected int iFSNumEndFrame;
		/// <summary>
        /// This indicates whether or not we can play base game bonus trigger sounds in this game
        /// </summary>
        protected bool bOkToPlayBaseBonusTrigSound;
		/// <summary>
        /// This toggles whether or not we can play base game bonus trigger sounds in this game
        /// </summary>
		private bool bBaseTrigToggle;
		/// <summary>
        /// Whether or not to use the animated big wins, as opposed to the count up
        /// </summary>
        public static bool CONFIG_BigWinsUseAnimations = false;
		/// <summary>
        /// The current sub state of the Click To Continue sequence
        /// </summary>
        protected int m_eHydraGPlusFiveByFourSubGameState;
		
        protected HydraGPlusFiveByFourSlotGameHD()
            : base()
        {
        }

        /// <summary>
        /// Sets the rows and columns
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // Sets up a layout of 5 reels with 4 rows. This happens after base, so the base values
            // are overwritten.
            iNumberOfReels = 5;
            iNumberOfRows = 4;
        }

        /// <summary>
        /// Initializes the asset maps for different areas of the game
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

			//all 5x4 games should use this asset map
            pAssetMap_HydraGPlusFiveByFour = new HydraGPlusFiveByFourAssetMapHD(atlas);
            pAssetMap_HydraGPlusFiveByFourSounds = new HydraGPlusFiveByFourSoundAssetMapHD(atlas, CONFIG_UsingSlimmedAssets);
            assetMapManager.Add(pAssetMap_HydraGPlusFiveByFour);
            assetMapManager.Add(pAssetMap_HydraGPlusFiveByFourSounds);
        }

        /// <summary>
        /// Creates the phantom sprites used in the game.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

			//instantiates reel anticipation arrays
            int iIndex = 0;
            // Depends on InitPreAssetVariables having already set iNumberOfReels to 5.
            pSprites_FullReelAnticipation = new PhantomSprite[iNumberOfReels];
            for (iIndex = 0; iIndex < iNumberOfReels; ++iIndex)
            {
                // One anticipation sprite per reel, built from that reel's frame particle system.
                // The asset array needs at least iNumberOfReels entries.
                pSprites_FullReelAnticipation[iIndex] = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_GPlus5x4AnticipationFrame[iIndex]);
                pSprites_FullReelAnticipation[iIndex].SetFadeLevel(0);
            }

			//instantiates main reel cover black box
			//this doesnt have a physical texture attached since its all colored aspects
            pSprite_BlackBox = new PhantomSprite(assetMap_HydraBase.pTexture_coloredBox);
            pSprite_BlackBox.SetFadeLevel(0);
            pSprite_BlackBox.SetMidPositionXY(.5f, .5f);
			pSprite_BlackBox.SetXScale(20.5f);
            pSprite_BlackBox.SetYScale(20.0f);
			
			//instantiates click to start prompt
            pSprite_ClickToContinue = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pAEComp_TouchToStartG5x4AECompData);
            pSprite_ClickToContinue.SetFadeLevel(0);
            pSprite_ClickToContinue.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.COUNT_UP_TOUCH_TO_START_MID));
			
			//instantiates Five of A Kind singular
			pSprite_FiveOfAKindSingular = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_5ofaKindAnim);
			pSprite_FiveOfAKindSingular.SetFadeLevel(0);
			pSprite_FiveOfAKindSingular.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.BONUS_TRIGGER_HYDRA_MID));

			//instantiates Five of A Kind plural
			pSprite_FiveOfAKindPlural = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_5ofAKindsAnim);
			pSprite_FiveOfAKindPlural.SetFadeLevel(0);
			pSprite_FiveOfAKindPlural.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.BONUS_TRIGGER_HYDRA_MID));
			
			//instantiates Five of A Kind number
			pSprite_FiveOfAKindNumber = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTileMap_FiveOfAKindNumbers);
			pSprite_FiveOfAKindNumber.SetFadeLevel(0);
			pSprite_FiveOfAKindNumber.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.BONUS_TRIGGER_HYDRA_NUMBER_MID));

			//instantiates credits won panel
            pSprite_CreditsWonPanel = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CreditsWonBar);
            pSprite_CreditsWonPanel.SetFadeLevel(1);
            pSprite_CreditsWonPanel.SetMidPosition(.5f, .5f);
			
			//instantiates tally text bit
            pSprite_TallyText = new PhantomSprite(string.Empty, assetMap_GPlus.pFont_GPlus5x4BigWinPanelFont);
            pSprite_TallyText.SetFadeLevel(0);
            pSprite_TallyText.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.TALLY_WIN_MID));
            pSprite_TallyText.SetDrawWithinWidth(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.TALLY_WIN_MID).w);
			
			//instantiates free spins words
            pSprite_FreeSpinsWords = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_FreeSpins);
            pSprite_FreeSpinsWords.SetFadeLevel(0);
            pSprite_FreeSpinsWords.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.FSN_FREE_SPINS_HYDRA_MID));
			
			//instantiates awarded words
            pSprite_AwardedWord = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_Awarded);
            pSprite_AwardedWord.SetFadeLevel(0);
            pSprite_AwardedWord.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.AWARDED_WORD_MID));

			//instantiates number of free spins
            pSprite_FreeSpinNumber = new PhantomSprite();
            pSprite_FreeSpinNumber.SetFadeLevel(0);
            pSprite_FreeSpinNumber.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.FSN_FREE_SPINS_NUMBER_MID));

			//instantiates Retrigger prompt
            pSprite_Retrigger = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_Retrigger);
            pSprite_Retrigger.SetFadeLevel(0);
            pSprite_Retrigger.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.RETRIGGER_HYDRA_MID));

			//instantiates reel frame overlay
            pSprite_ReelFrame = new PhantomSprite();
            pSprite_ReelFrame.CreateFromPhantomTexture(pAssetMap_HydraGPlusFiveByFour.pTexture_ReelFrame);
            pSprite_ReelFrame.SetMidPosition(pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetMidPoint(PhantomCoordLoader.REEL_FRAME));
            pSprite_ReelFrame.SetFadeLevel(1);
        }

        /// <summary>
        /// Resets the spin based variables
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            
            //stops any playing five of a kind sounds and effects
            DoFiveOfKindClickThrough();

			//resets whether or not we can play the trigger sounds
			bBaseTrigToggle = bOkToPlayBaseBonusTrigSound;
			
            //stops any existing celebrations
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).StopCelebrations();
			
			//resets variables
			iFSNumStartFrame = -1;
            iFSNumEndFrame = -1;
        }

        /// <summary>
        /// Initializes a reel set
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            HydraReelSet hrsTemp;
            int iIndex = 0;
            float fLineThickness = 9;

            hrsTemp = new HydraReelSet();

            //attach event handler for reel landing
            hrsTemp.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
            //attach the function to grab the multiplier needed for payout. This is the multi-line multiplier
            hrsTemp.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            hrsTemp.SetReelSetID(iSetID);
            hrsTemp.AttachPaylineShapes(paylines);
            hrsTemp.AttachPaylineColors(paylineColors);
            hrsTemp.SetBetPerLine(betPerLine);
            hrsTemp.SetPaylinesBetCount(m_iPaylinesBetCount);

			//initialize reels in the reel set
            for (iIndex = 0; iIndex < iNumberOfReels; ++iIndex)
            {
                // reelProbs needs one strip per reel; fewer than iNumberOfReels entries would
                // throw here.
                HydraSlotReel reelSkypTemp = new HydraSlotReel(iIndex, symbols, reelProbs[iIndex], iNumberOfRows, GetRectForReel(iSetID, iIndex));
                reelSkypTemp.SetMinimumScalePosition(GetRectForAllReels(iSetID).Center());

                hrsTemp.Add(reelSkypTemp);
            }
			
			//need to set the render transform for all the symbols that need to be rendered
			//we have to do this AFTER we add reels because otherwise we sit around waiting for the transform to be loaded (and we've already loaded it here)
			hrsTemp.SetRenderTransformForSymbols(rt_ControlSprite);
			
			//set the payline thickness stuff here
            HydraPaylineRendererHD hydraPaylineRendererHD = GetPaylineRendererHD();
            hydraPaylineRendererHD.SetPaylineThickness(fLineThickness);
            hydraPaylineRendererHD.SetHighlighterThickness(fLineThickness);
            hrsTemp.AttachPaylineRenderer(hydraPaylineRendererHD);
			
			//the buy MyFriend Contest reels set does not show up by default
            if (iSetID == 1) //MyFriend Contest
            {
                hrsTemp.SetIsActive(false);
                hrsTemp.SetIsVisible(false);
                hrsTemp.SetDoBroadcastLineInfo(false);

            }
            else
            {
                hrsTemp.SetIsActive(true);
                hrsTemp.SetIsVisible(true);
                hrsTemp.SetDoBroadcastLineInfo(true);
            }

            // Init runs after every attach and setting above, and only then is the set added to
            // the list.
            hrsTemp.Init();
            pListReelSets.Add(hrsTemp);
        }

        /// <summary>
        /// Returns the HD payline renderer
        /// </summary>
        protected virtual HydraPaylineRendererHD GetPaylineRendererHD()
        {
            return new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
        }
		
        /// <summary>
        /// Initializes the dashboard for a hydra framework game
        /// </summary>
        protected override void InitDashboard()
        {
            base.InitDashboard();
        }

        /// <summary>
        /// Initializes where celebrations show up
        /// </summary>
        protected override void InitCelebrationCoords()
        {
            base.InitCelebrationCoords();

			//we're just going to have a list of these positions as to where they render within the reel graphics
			pList_HydraCelebrationCoords = new PhantomArrayList<PhantomRect>();

            // Eight placeholder celebration rects, all zero-sized.
            for (int iIndex = 0; iIndex < 8; ++iIndex)
            {
                pList_HydraCelebrationCoords.Add(new PhantomRect(0, 0, 0, 0));
            }
        }
		
        /// <summary>
        /// Initializes the asset set and events for celebrations
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();
            //allocate space for our celebration comp
            pSlotCelebrationManager = new HydraGPlusFiveByFourSlotCelebrationsHD(m_bShowAsCash);
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).SetBigWinsUseAnimations(CONFIG_BigWinsUseAnimations);
			
			//supply the count up font
            pSlotCelebrationManager.InitCelebrationCountupFont(
                pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4BigWinPanelFont,
                pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.BIGWIN_CHRTL_HD_COUNTUP_MID)
                );

			//payout types are the main 3
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainTexture(
                 pAssetMap_HydraGPlusFiveByFour.pTexture_Bigwin,
                 (int)HydraBaseAssetMap.PayoutTypes.BIGWIN,
                 pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.BIGWIN_CHRTL_HD_X_MID)
            );
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainTexture(
                pAssetMap_HydraGPlusFiveByFour.pTexture_SuperBigWin,
                (int)HydraBaseAssetMap.PayoutTypes.SUPERBIGWIN,
                pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.BIGWIN_DIMAG_HD_X_MID)
            );
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainTexture(
                pAssetMap_HydraGPlusFiveByFour.pTexture_MegaBigWin,
                (int)HydraBaseAssetMap.PayoutTypes.MEGABIGWIN,
                pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.BIGWIN_CGEM_HD_X_MID)
            );
            // count up positions per each celebration
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainAreaCelebrationCountup((int)HydraBaseAssetMap.PayoutTypes.BIGWIN,
                pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.BIGWIN_CHRTL_HD_COUNTUP_MID));
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainAreaCelebrationCountup((int)HydraBaseAssetMap.PayoutTypes.SUPERBIGWIN,
                pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.BIGWIN_DIMAG_HD_COUNTUP_MID));
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainAreaCelebrationCountup((int)HydraBaseAssetMap.PayoutTypes.MEGABIGWIN,
                pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.BIGWIN_CGEM_HD_COUNTUP_MID));

            //particle systems are the 3 above
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainParticleSystem(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CoinSpray_GPlus,
                (int)HydraBaseAssetMap.PayoutTypes.BIGWIN);
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainParticleSystem(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CoinDiamondSpray_GPlus,
                (int)HydraBaseAssetMap.PayoutTypes.SUPERBIGWIN);
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).AddMainParticleSystem(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CoinColoredGemSpray_GPlus,
                (int)HydraBaseAssetMap.PayoutTypes.MEGABIGWIN);
            
			//big win sounds are set with a base (in SlotMachineAssetMap) and one added here
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).SetBigWinSounds(
                assetMap_GPlusSounds.pSample_GPLUSBigWin, //big win sound
                pAssetMap_HydraGPlusFiveByFourSounds.pSample_SuperBigWin, //super big win sound
                pAssetMap_HydraGPlusFiveByFourSounds.pSample_MegaBigWin //mega big win sound
            );

			//we use the same logic in G+ for both wager type games
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).SetBangups(assetMap_GPlusSounds.pSample_BangUps);
            ((HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager).SetStingers(assetMap_GPlusSounds.pSample_Stingers);
		}

        /// <summary>
        /// Initializes the click to start state for Free Spins
        /// </summary>
        protected override void InitFSClickToContinue()
        {
            float fTimeMS = PhantomUtil.PhantomGetTimeMS();
            base.InitFSClickToContinue();

            // Every entry starts at FIRST. Each later sub-state is reached only by the update loop
            // stepping forward from the one before it.
            m_eHydraGPlusFiveByFourSubGameState = (int)HydraBaseSlot.HydraClickToContinueSubStates.FIRST;
			
            if (!bInstaSpinsEnabled)
            {
                // Fades the reel cover black box from 0 to 0.4 at once (duration 0).
                // DoClickToStartClicked clears it back to 0.
                pSprite_BlackBox.QueueFade(fTimeMS, 0, .4f, 0);
            }
        }

        /// <summary>
        /// Function keeps track of what's going on in the Click To Continue state
        /// </summary>
        protected override void UpdateFSClickToContinue()
        {
            // An end frame of -1 means no frame range was set this spin; ResetSpinBasedVariables
            // puts it back to -1. Slimmed assets are skipped because their start and end frame are
            // the same, so there is nothing to loop.
            if (iFSNumEndFrame != -1 && !CONFIG_UsingSlimmedAssets)
            {
                if (pSprite_FreeSpinNumber.ActionsComplete() && !bInstaSpinsEnabled)
                {
                    // Restarts the loop every time the previous tile-map run finishes, so the
                    // number keeps animating while the prompt waits. It begins at start+5, not at
                    // start, so the intro frames play only once. For example, with 10 free spins
                    // and full assets the start is 30 and the end is 44, so the loop covers frames
                    // 35 to 44.
                    pSprite_FreeSpinNumber.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(),
                                                                iFSNumStartFrame + 5,
                                                                iFSNumEndFrame,
                                                                16f);
                }
            }
            // The dummy sprite gates every sub-state step. A state only advances once its queued
            // dummy action has expired, so a step can wait for the previous step's animation to
            // finish.
            if (pSprite_ClickToContinueDummy.ActionsComplete())
            {
                if (m_eHydraGPlusFiveByFourSubGameState == (int)HydraBaseSlot.HydraClickToContinueSubStates.FIRST)
                {
                    DoClickToStartInitial();

                    m_eHydraGPlusFiveByFourSubGameState = (int)HydraBaseSlot.HydraClickToContinueSubStates.SECOND;
                }
                else if (m_eHydraGPlusFiveByFourSubGameState == (int)HydraBaseSlot.HydraClickToContinueSubStates.SECOND)
                {
                    // With insta-spins the state advances without a click. In that mode the dummy
                    // never has anything queued, so all four sub-states run on consecutive
                    // updates.
                    if ((PhantomUtil.IsMouseButtonUp()) || (bInstaSpinsEnabled))
                    {
                        DoClickToStartMouseButtonUp();

                        m_eHydraGPlusFiveByFourSubGameState = (int)HydraBaseSlot.HydraClickToContinueSubStates.THIRD;
                    }
                }
                else if (m_eHydraGPlusFiveByFourSubGameState == (int)HydraBaseSlot.HydraClickToContinueSubStates.THIRD)
                {
                    DoClickToStartClicked();

                    m_eHydraGPlusFiveByFourSubGameState = (int)HydraBaseSlot.HydraClickToContinueSubStates.FOURTH;
                }
                else if (m_eHydraGPlusFiveByFourSubGameState == (int)HydraBaseSlot.HydraClickToContinueSubStates.FOURTH)
                {
                    // Moves back to FIRST before calling CheckPayoutStatus, so that the next
                    // click-to-continue entry starts the sequence from the beginning.
                    // InitFSClickToContinue sets FIRST again as well.
                    m_eHydraGPlusFiveByFourSubGameState = (int)HydraBaseSlot.HydraClickToContinueSubStates.FIRST;
                    CheckPayoutStatus();
                }
            }
        }

        /// <summary>
        /// Initializes the Retrigger Free Spins Sprite
        /// </summary>
        protected override void InitFSRetrigger()
        {
            base.InitFSRetrigger();
            float fTimeMS = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // The retrigger prompt fades in over 150 ms, stays up for 1700 ms, then fades out
                // over 150 ms. UpdateFSRetrigger waits until this whole queue is done.
                pSprite_Retrigger.QueueFade(fTimeMS, 0, 1, 150);
                pSprite_Retrigger.QueueStartAnimation(fTimeMS);

                fTimeMS += 1700;

                pSprite_Retrigger.QueueFade(fTimeMS, 1, 0, 150);
            }
        }

        /// <summary>
        /// Update function for the Retrigger state
        /// </summary>
        protected override void UpdateFSRetrigger()
        {
            if (pSprite_Retrigger.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
	
	/// <summary>
        /// Initializes the Five Of A Kind state
        /// </summary>
        protected override void InitFiveOfAKind()
        {
            base.InitFiveOfAKind();

            int iNumberOfLines = GetNumberOfFiveOfAKindPaylines();
            float dTimeMS = PhantomUtil.PhantomGetTimeMS();
            // Two or more five-of-a-kind lines use the plural animation; one line, or zero, uses
            // the singular one.
            PhantomSprite pTemp = iNumberOfLines > 1 ? pSprite_FiveOfAKindPlural : pSprite_FiveOfAKindSingular;

            if (CONFIG_UsingSlimmedAssets)
            {
                pTemp.QueueFade(dTimeMS, 0, 1, 416.66666f);
            }
            else
            {
                pTemp.QueueFade(dTimeMS, 0, 1, 0);
            }
            pTemp.QueueStartAnimation(dTimeMS);
            pSprite_FiveOfAKindSoundTimer.QueuePlaySound(dTimeMS, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);

            // The number tile map only covers counts from 2 to 10, so a count of 11 or more shows
            // no number. Frame index = count - 1; for example, 3 lines shows frame 2. The
            // Mathf.Min has no effect inside this range.
            if (iNumberOfLines > 1 && iNumberOfLines < 11)
            {
                int iFrameNumber = Mathf.Min(iNumberOfLines, 10);
                pSprite_FiveOfAKindNumber.QueueTileMapAnimation(dTimeMS, iFrameNumber - 1, iFrameNumber - 1, 16f);
                pSprite_FiveOfAKindNumber.QueueScale(dTimeMS, 0, 1, 250);
                pSprite_FiveOfAKindNumber.QueueFade(dTimeMS, 0, 1, 0);
            }

            if (CONFIG_UsingSlimmedAssets)
            {
                float fTime = 416.66666f;

                // Slimmed timeline with f = 416.67 ms: fade-in ends at f, the sprite holds until
                // 2f, fades out from 2f to 3f, then fades back in from 3f to 4f. The sound restart
                // happens at 3f (1250 ms), and the dummy expires at 3f + 1250, about 2500 ms after
                // start.
                dTimeMS += 2f * fTime;

                pTemp.QueueFade(dTimeMS, 1, 0, fTime);

                dTimeMS += fTime;

                pTemp.QueueFade(dTimeMS, 0, 1, fTime);
            }
            else
            {
                // Full assets reach the same 1250 ms mark before the sound restarts, so both asset
                // modes restart the transition sound at the same time.
                dTimeMS += 1250;
            }

            // Stops, then immediately replays the transition sound, so it restarts from the
            // beginning instead of layering over itself.
            pSprite_FiveOfAKindSoundTimer.QueueStopSound(dTimeMS, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
            pSprite_FiveOfAKindSoundTimer.QueuePlaySound(dTimeMS, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
            dTimeMS += 1250;
            // UpdateFiveOfAKind waits on this dummy. The whole effect ends about 2500 ms after it
            // begins.
            pSprite_FiveOfAKindDummy.QueueDummyAction(dTimeMS, 1);
        }

        /// <summary>
        /// Updates the Five of a Kind state
        /// </summary>
        protected override void UpdateFiveOfAKind()
        {
            base.UpdateFiveOfAKind();

            if (pSprite_FiveOfAKindDummy.ActionsComplete())
            {
                int iNumberOfLines = GetNumberOfFiveOfAKindPaylines();
                float dTimeMS = PhantomUtil.PhantomGetTimeMS();
                PhantomSprite pTemp = iNumberOfLines > 1 ? pSprite_FiveOfAKindPlural : pSprite_FiveOfAKindSingular;

                // Clears the queue first so that any still-pending slimmed fade-in cannot override
                // this fade-out.
                pTemp.ClearActionsQueue();
                if (CONFIG_UsingSlimmedAssets)
                {
                    pTemp.QueueFade(dTimeMS, 1, 0, 416.66666f);
                }
                else
                {
                    pTemp.QueueFade(dTimeMS, 1, 0, 0);
                }

                // Must use the same 2 to 10 range as InitFiveOfAKind so the fade only touches a
                // number that was actually shown.
                if (iNumberOfLines > 1 && iNumberOfLines < 11)
                {
                    if (CONFIG_UsingSlimmedAssets)
                    {
                        pSprite_FiveOfAKindNumber.QueueFade(dTimeMS, 1, 0, 416.66666f);
                        pSprite_FiveOfAKindNumber.QueueScale(dTimeMS, 1, 0, 416.66666f);
                    }
                    else
                    {
                        pSprite_FiveOfAKindNumber.QueueFade(dTimeMS, 1, 0, 0);
                        pSprite_FiveOfAKindNumber.QueueScale(dTimeMS, 1, 0, 0);
                    }
                }

                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Resets states and clicks through the five of a kind animations - stops sounds
        /// </summary>
        protected override void DoFiveOfKindClickThrough()
        {
            base.DoFiveOfKindClickThrough();

            // Clearing the sound timer drops the queued stop and replay of the transition sound.
            // The fade-out below then silences whatever is still playing.
            pSprite_FiveOfAKindSoundTimer.ClearActionsQueue();

            pSprite_FiveOfAKindNumber.ClearActionsQueue();
            // The singular sprite, the plural sprite and the number are all cleared and hidden
            // here.
            pSprite_FiveOfAKindSingular.ClearActionsQueue();
            pSprite_FiveOfAKindPlural.ClearActionsQueue();

            pSprite_FiveOfAKindNumber.SetFadeLevel(0);
            pSprite_FiveOfAKindSingular.SetFadeLevel(0);
            pSprite_FiveOfAKindPlural.SetFadeLevel(0);

            assetMap_GPlusSounds.pSample_GPLUSSymbolTransition.SetFadeOut(150);
        }

        /// <summary>
        /// Updates the tally bonus state
        /// </summary>
        protected override void UpdateFSTallyBonus()
        {
            base.UpdateFSTallyBonus();
            if (pSprite_CreditsWonPanel.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Initializes the tally bonus state
        /// </summary>
        protected override void InitFSTallyBonus()
        {
            base.InitFSTallyBonus();

            float fTimeMS = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // Clears any earlier queued panel actions so that ActionsComplete in
                // UpdateFSTallyBonus reflects only this tally.
                pSprite_CreditsWonPanel.ClearActionsQueue();

                pSprite_CreditsWonPanel.QueueStartAnimation(fTimeMS);

                // The tally text fades in 1500 ms after the panel animation starts. It holds the
                // credits string until 6000 ms, goes blank at 6000 ms, and fades out at 8000 ms.
                pSprite_TallyText.QueueFade(fTimeMS + 1500, 0, 1, 10);

                pSprite_TallyText.QueueChangeText(fTimeMS, PhantomSlotUtil.GetCreditsString(
                    pSlotCelebrationManager.GetCurrentValue(),
                    (SlotMachineDenominations)m_eCurrentDenomination,
                    m_bShowAsCash,
                    false,
                    m_iBetPerLine < 100,
                    m_iBetPerLine));

                fTimeMS += 6000;

                pSprite_TallyText.QueueChangeText(fTimeMS, string.Empty);

                fTimeMS += 2000;

                pSprite_TallyText.QueueFade(fTimeMS, 1, 0, 0);
            }
        }

        /// <summary>
        /// Initializes the click to start state
        /// </summary>
        protected virtual void DoClickToStartInitial()
        {
            float fTimeMS = PhantomUtil.PhantomGetTimeMS();

            ShowFreeSpinsAwardedText(fTimeMS);

            // Clears earlier queued prompt actions before the new fade and scale, so leftover
            // actions cannot run alongside them.
            pSprite_ClickToContinue.ClearActionsQueue();

            if (!bInstaSpinsEnabled)
            {
                // Fades from the current level, not from 0, so a partly visible prompt does not
                // jump.
                pSprite_ClickToContinue.QueueFadeFromCurrent(fTimeMS, 1, 250);
                pSprite_ClickToContinue.QueueStartAnimation(fTimeMS);
                pSprite_ClickToContinue.QueueScale(fTimeMS, 0, 1, 500);
                fTimeMS += 500;
                // The dummy expires 500 ms after the scale-in ends, and that lets the sub-state
                // move to SECOND.
                pSprite_ClickToContinueDummy.QueueDummyAction(fTimeMS, 1);
            }
        }

        /// <summary>
        /// Function for showing the free spins awarded text
        /// </summary>
        protected virtual void ShowFreeSpinsAwardedText(float fTime)
        {
            int iFreeSpinsAwarded = m_iNumberOfFreeSpins;

            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeSpinNumber.CreateFromText(string.Empty, pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4FSAwarded);
                // Shows the current m_iNumberOfFreeSpins as plain text. The sprite is rebuilt from
                // the font each time.
                pSprite_FreeSpinNumber.SetText(iFreeSpinsAwarded.ToString());
                
                pSprite_FreeSpinNumber.QueueFade(fTime, 0, 1, 250);

                pSprite_FreeSpinsWords.QueueFade(fTime, 0, 1, 250);

                pSprite_AwardedWord.QueueFade(fTime, 0, 1, 250);
            }
        }

        /// <summary>
        /// Function for fading free spins awarded text
        /// </summary>
        protected virtual void FadeFreeSpinsAwardedText(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeSpinNumber.QueueFade(fTime, 1, 0, 250);

                pSprite_FreeSpinsWords.QueueFade(fTime, 1, 0, 250);

                pSprite_AwardedWord.QueueFade(fTime, 1, 0, 250);
            }
        }

        /// <summary>
        /// Function for fading out the click to continue prompt
        /// </summary>
        protected virtual void DoClickToStartMouseButtonUp()
        {
            FadeFreeSpinsAwardedText(PhantomUtil.PhantomGetTimeMS());
        }

        /// <summary>
        /// Function for starting the click to continue prompt flash
        /// </summary>
        protected virtual void DoClickToStartClicked()
        {
            float fTimeMS = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // The black box is cut straight to 0 here, with no fade.
                pSprite_BlackBox.ClearActionsQueue();
                pSprite_BlackBox.SetFadeLevel(0);

                pSprite_ClickToContinue.ClearActionsQueue();
                // The prompt shrinks to nothing over 500 ms. Its animation stops, and the dummy
                // expires, at the 500 ms mark.
                pSprite_ClickToContinue.QueueScale(fTimeMS, 1, 0, 500);

                fTimeMS += 500;

                pSprite_ClickToContinue.QueueStopAnimation(fTimeMS);

                pSprite_ClickToContinueDummy.QueueDummyAction(fTimeMS, 1);
            }
        }

        /// <summary>
        /// Renders the reel plate layer of any 5x4 HD game
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            pSprite_ReelFrame.Update();
            pSprite_ReelFrame.Draw();
        }

        /// <summary>
        /// Renders game overlay for 5x4 G+ HD games
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // Clips the black box to the reel area of the active reel set; its large scale would
            // otherwise cover the whole screen. The clip must be unset right after.
            DrawUtils.SetClipRect(GetRectForAllReels(GetAppropriateReelSet()));
            pSprite_BlackBox.Update();
            pSprite_BlackBox.Draw();
            DrawUtils.UnSetClipRect();

			//renders five of a kind scatter win animation with wording
            pSprite_FiveOfAKindDummy.Update();
            pSprite_FiveOfAKindSoundTimer.Update();
            pSprite_FiveOfAKindSingular.Update();
            pSprite_FiveOfAKindSingular.Draw();
            pSprite_FiveOfAKindPlural.Update();
            pSprite_FiveOfAKindPlural.Draw();
            pSprite_FiveOfAKindNumber.Update();
            pSprite_FiveOfAKindNumber.Draw();
			
			//renders click to continue prompt
            pSprite_ClickToContinueDummy.Update();
            pSprite_ClickToContinue.Update();
            pSprite_ClickToContinue.Draw();
			
			//renders free spins number sprite
            pSprite_FreeSpinNumber.Update();
            pSprite_FreeSpinNumber.Draw();
			
			//renders free spins words
            pSprite_FreeSpinsWords.Update();
            pSprite_FreeSpinsWords.Draw();
			
			//renders awarded words
            pSprite_AwardedWord.Update();
            pSprite_AwardedWord.Draw();

			//renders credits meter (along with panel for celebrations)
            pSprite_CreditsWonPanel.Update();
            pSprite_CreditsWonPanel.Draw();
            pSprite_TallyText.Update();
            pSprite_TallyText.Draw();

			//renders retrigger prompt
            pSprite_Retrigger.Update();
            pSprite_Retrigger.Draw();
        }

        /// <summary>
        /// The y scale of the reel anticipation
        /// </summary>
        protected override float GetAnticipationYScale()
        {
            return 1.2f;
        }

        /// <summary>
        /// Returns the correct bonus anticipation sound
        /// </summary>
        protected override PhantomSample GetAnticipationSound()
        {
            // The sound is indexed by how many bonus symbols have landed minus one. A count of 0
            // would give index -1 and throw, so this is only valid after at least one bonus symbol
            // has landed.
            return pAssetMap_HydraGPlusFiveByFourSounds.pSample_Anticipations[iNumberOfBonusSymbolsLanded - 1];
        }

        /// <summary>
        /// Function that stops all the anticipation sounds
        /// </summary>
        protected override void StopAllAnticipationSounds()
        {
            base.StopAllAnticipationSounds();

            int iIndex = 0;

            for (iIndex = 0; iIndex < pAssetMap_HydraGPlusFiveByFourSounds.pSample_Anticipations.Length; ++iIndex)
            {
                pAssetMap_HydraGPlusFiveByFourSounds.pSample_Anticipations[iIndex].Stop();
            }
        }

        /// <summary>
        /// Returns the amount of time to chill before transitioning from bonus into free spins
        /// </summary>
        protected override float GetTransitionOutOfBonusRoundDuration()
        {
            return 10f;
        }

        /// <summary>
        /// Returns the amount of time to transition from bonus into free spins
        /// </summary>
        public override float GetTransitionIntoFreeSpinsFadeDuration()
        {
            return 10f;  //black fade in and out, the duration of the game mode change
        }

        /// <summary>
        /// Returns the amount of time to transition from free spins into base game
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 10f;  //just a duration, this is used in conjunction with the below
        }

        /// <summary>
        /// Returns the amount of time to fade from free spins into base game
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 10f;  //just a fade lock, for the game to go from free spins into base game
        }

        /// <summary>
        /// Function that determines which blank rect to draw for a reelset (so if there are tease and golden reels, we can render different blund out areas)
        /// Done this way since all 5x4 HD games render reels and reelsets in exactly same positions
        /// </summary>
        /// <param name="iReelSetID"></param>
        /// <param name="iReelID"></param>
        /// <returns></returns>
        protected override PhantomRect GetRectForReel(int iReelSetID, int iReelID)
        {
            switch (iReelID)
            {
                case 0:
                    return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.REEL_ONE);
                case 1:
                    return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.REEL_TWO);
                case 2:
                    return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.REEL_THREE);
                case 3:
                    return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.REEL_FOUR);
                case 4:
                    return pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect(PhantomCoordLoader.REEL_FIVE);
                default:
                    // Reel IDs outside 0 to 4 get a 1 by 1 rect at the origin.
                    return new PhantomRect(0, 0, 1, 1);
            }
        }

        /// <summary>
        /// Determines the starting tile map frame for the free spins number text depending on how many FS were awarded
        /// </summary>
        protected int GetStartingFrameNumberForFreeSpinsNumber(int iNumberOfFreeSpins)
        {
            switch (iNumberOfFreeSpins)
            {
                case 5:
                    return 0;
                case 8:
                    // Slimmed assets hold one frame per count, while full assets begin a 15-frame
                    // run. A count not listed here falls back to frame 0, the same as 5.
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
        /// Determines the ending tile map frame for the free spins number text depending on how many FS were awarded
        /// </summary>
        protected int GetEndingFrameNumberForFreeSpinsNumber(int iNumberOfFreeSpins)
        {
            // Slimmed assets use one static frame, so start and end are equal.
            if (CONFIG_UsingSlimmedAssets)
            {
                return GetStartingFrameNumberForFreeSpinsNumber(iNumberOfFreeSpins);
            }
            else
            {
                int iFrameNumber = GetStartingFrameNumberForFreeSpinsNumber(iNumberOfFreeSpins);
                if (!CONFIG_UsingSlimmedAssets)
                {
                    // Full assets give each count a 15-frame run. For example, 20 free spins map
                    // to frames 45 to 59.
                    iFrameNumber += 14;
                }
                return iFrameNumber;
            }
        }

        /// <summary>
        /// Function that occurs when the game is destroyed
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            // This setting is static, so it is shared by every instance and survives the game.
            // Resetting it here keeps the next game from inheriting animated big wins.
            CONFIG_BigWinsUseAnimations = false;
        }

        /// <summary>
        /// Function that determines stuff that happens when a reel lands
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);
            //play the landing sound for base game trigger symbols here
            if (bOkToPlayBaseBonusTrigSound)
            {
                if (bBaseTrigToggle)
                {
                    //play the trigger sound
                    if (GetNumberOfBonusSymbolsOnReel(GetAppropriateReelSet(), iReelID) > 0)
                    {
                        // One trigger sample per reel index. pSample_Trigs needs at least
                        // iNumberOfReels entries.
                        pAssetMap_HydraGPlusFiveByFourSounds.pSample_Trigs[iReelID].Play();
                    }
                    else
                    {
                        // After the first reel without a bonus symbol, later reels in this spin
                        // never play a trigger sound, even if they do land bonus symbols. The
                        // reel-by-reel sequence is broken at that point.
                        bBaseTrigToggle = false;
                    }
                }
            }
        }

        /// <summary>
        /// Starts off reel anticipation
        /// </summary>
        protected override void DoReelAnticipation(int iSetID, int iReelID)
        {
            // Leaves early during insta-spins, during skill stops, or when the reel index is out
            // of range, so the anticipation array below is never indexed past its 5 entries.
            if (bInstaSpinsEnabled || m_bDoingSkillStop || iReelID > iNumberOfReels - 1)
            {
                return;
            }

            float fTimeMS = PhantomUtil.PhantomGetTimeMS();
            m_bDoingAnticipation = true;

            pSprites_FullReelAnticipation[iReelID].SetFadeLevel(1);
            pSprites_FullReelAnticipation[iReelID].SetMidPositionXY(GetRectForReel(iSetID, iReelID).Center().x, GetRectForReel(iSetID, iReelID).Center().y + GetAnticipationYOffset());
            pSprites_FullReelAnticipation[iReelID].QueueStartAnimation(fTimeMS);

            // Pushes the reel's stop back by the anticipation delay so that the frame animation
            // plays while the reel is still spinning.
            pListReelSets[iSetID].StopReel(iReelID, GetAnticipationStopDelay());

            PlayAnticipationSound();
        }

        #region SlotEvent Functions
        /// <summary>
        /// Lets the Asset Map know we went into the base game paycharts
        /// </summary>
        /// <param name="e"></param>
        public override void HandleShowPaycharts(SlotEvent e)
        {
            base.HandleShowPaycharts(e);
            assetMap_HydraBase.pSample_help.Play();

            // Stops celebrations as soon as the paytable opens.
            pSlotCelebrationManager.StopCelebrations();
        }
		
        /// <summary>
        /// Lets the Asset Maps know we clicked the Next paychart button in the paycharts
        /// </summary>
        /// <param name="e"></param>
        public override void HandleNextPaychart(SlotEvent e)
        {
            // The next, previous and return samples all play index 1, so each of those arrays
            // needs at least two entries.
            assetMap_HydraBase.pSample_helpNext[1].Play();
        }
		
        /// <summary>
        /// Lets the Asset Maps know we clicked the Previous paychart button in the paycharts
        /// </summary>
        /// <param name="e"></param>
        public override void HandlePreviousPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }
		/// <summary>
        /// Lets the Asset Maps know we clicked the ReturnToGame button in the paycharts
        /// </summary>
        /// <param name="e"></param>
        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
        }
        #endregion
    }
}
