/*
 * Specialises the G-Plus slot game for a five-reel, three-row layout: it sets the grid size,
 * registers this layout's image and sound asset maps, fills a table of 36 screen rectangles, and
 * wires those rectangles into the reels, dashboard meters and buttons, celebration effects and
 * overlay sprites. The init overrides depend on one another's order, because the asset maps and
 * the rectangle table must exist before the sprites, dashboard and celebrations read them. The
 * free-spin intro, retrigger and five-of-a-kind sequences are built as timed action queues on
 * sprites in the Init methods. The matching Update methods poll those queues and call
 * CheckPayoutStatus once they finish. RenderGameOverlay advances and draws those sprites each time
 * it runs.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
    /// <summary>
    /// Abstract, so a concrete game must derive from it; ShowFreeSpinsAwardedText,
    /// FadeFreeSpinsAwardedText and GetNewSlotCelebrationsInstance are empty or default here and
    /// are what a derived game can supply.
    /// </summary>
    public abstract class HydraGPlusFiveByThreeSlotGame : HydraGPlusSlotGame
    {
        protected HydraGPlusFiveByThreeAssetMap	            assetMap_GPlusFiveByThree;
        protected HydraGPlusFiveByThreeSoundAssetMap	    assetMap_GPlusFiveByThreeSounds;
        /// <summary>
        /// Layout table looked up by fixed index throughout the class; InitCoords fills indexes 0
        /// to 35, so the meaning of each index must stay the same for every reader.
        /// </summary>
        protected PhantomRect[]                             pRects_GPlusFiveByThreeCoords = new PhantomRect[36];
        protected PhantomSprite				                pSprite_ClickToContinue;
        /// <summary>
        /// Holds only timed placeholder actions; UpdateFSClickToContinue moves to its next step
        /// only after this sprite reports its actions complete.
        /// </summary>
        protected PhantomSprite				                pSprite_ClickToContinueDummy = new PhantomSprite();
        protected PhantomSprite				                pSprite_Retrigger;
        protected PhantomSprite				                pSprite_FiveOfAKind;
        /// <summary>
        /// Timing-only sprite whose last queued action marks the end of the five-of-a-kind sequence
        /// for UpdateFiveOfAKind.
        /// </summary>
        protected PhantomSprite				                pSprite_FiveOfAKindDummy = new PhantomSprite();
        /// <summary>
        /// Carries the queued play, stop and replay of the symbol transition sound, so
        /// DoFiveOfKindClickThrough can cancel all pending sound cues by clearing this one queue.
        /// </summary>
        protected PhantomSprite				                pSprite_FiveOfAKindSoundTimer = new PhantomSprite();

        /// <summary>
        /// Step of the free-spin click-to-continue sequence: 0 shows the prompt, 1 waits for mouse
        /// release, 2 dismisses the prompt, 3 finishes and returns to 0.
        /// </summary>
        protected int                                       m_eHydraGPlusFiveByThreeSubGameState;

        // constructor /////////////////////////////////////////////////////////////
        protected HydraGPlusFiveByThreeSlotGame()
        {
        
        }

        // virtual methods - override these to easily create new HydraSlotMachines classes ///////////////////
        public override void	InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Set after the base call so these values replace any the base assigns; GetRectForReel
            // supplies rectangles only for reel IDs 0 to 4.
            iNumberOfReels = 5;
            iNumberOfRows = 3;  
        }

        protected override void	InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            assetMap_GPlusFiveByThree               = new HydraGPlusFiveByThreeAssetMap(atlas);
            assetMap_GPlusFiveByThree.SetUsesSlimAssets(CONFIG_UsingSlimmedAssets);
            // Both maps are created and registered here; InitPhantomSprites, InitDashboard and
            // InitCelebrations later read textures and samples from them, so this must run before
            // those.
            assetMapManager.Add(assetMap_GPlusFiveByThree);

            assetMap_GPlusFiveByThreeSounds         = new HydraGPlusFiveByThreeSoundAssetMap(atlas, CONFIG_UsingSlimmedAssets);
		    assetMapManager.Add(assetMap_GPlusFiveByThreeSounds);
        }
    

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Reads rectangles 29 to 31, so InitCoords must have filled the table first; each
            // overlay sprite starts fully faded out and becomes visible only through fades queued
            // by the free-spin and five-of-a-kind Init methods.
            pSprite_ClickToContinue                     = new PhantomSprite(assetMap_GPlusFiveByThree.pAnimTileMap_ClickToStart.Clone());
            pSprite_ClickToContinue.SetFadeLevel(0.0f);
            pSprite_ClickToContinue.SetMidPosition(pRects_GPlusFiveByThreeCoords[29].Center());
            
            pSprite_FiveOfAKind                         = new PhantomSprite(assetMap_GPlusFiveByThree.pAnimTileMap_FiveOfAKind);
            pSprite_FiveOfAKind.SetFadeLevel(0.0f);
            pSprite_FiveOfAKind.SetMidPosition(pRects_GPlusFiveByThreeCoords[30].Center());
		
		    pSprite_Retrigger					        = new PhantomSprite(assetMap_GPlusFiveByThree.pAnimTileMap_Retrigger);
		    pSprite_Retrigger.SetFadeLevel(0.0f);
		    pSprite_Retrigger.SetMidPosition(pRects_GPlusFiveByThreeCoords[31].Center());	
        }

        protected override void InitCoords()
        {
            base.InitCoords();
         
		      // Values are fractions between 0 and 1, on the same scale as the (0, 0, 1, 1)
		      // fallback rect in GetRectForReel.
		      pRects_GPlusFiveByThreeCoords[0] = new PhantomRect(0.125f, 0.016666668f, 0.75f, 0.8333333f);
		      pRects_GPlusFiveByThreeCoords[1] = new PhantomRect(0.1875f, 0.016666668f, 0.625f, 0.8333333f);
		      pRects_GPlusFiveByThreeCoords[2] = new PhantomRect(0.22109374f, 0.7152778f, 0.06796875f, 0.12083333f);
		      pRects_GPlusFiveByThreeCoords[3] = new PhantomRect(0.29453126f, 0.7152778f, 0.06796875f, 0.12083333f);
		      pRects_GPlusFiveByThreeCoords[4] = new PhantomRect(0.29921874f, 0.7263889f, 0.0609375f, 0.05277778f);
		      pRects_GPlusFiveByThreeCoords[5] = new PhantomRect(0.51953125f, 0.78055555f, 0.02734375f, 0.048611112f);
		      pRects_GPlusFiveByThreeCoords[6] = new PhantomRect(0.603125f, 0.78055555f, 0.02734375f, 0.048611112f);
		      pRects_GPlusFiveByThreeCoords[7] = new PhantomRect(0.37421876f, 0.78333336f, 0.1265625f, 0.036111113f);
		      pRects_GPlusFiveByThreeCoords[8] = new PhantomRect(0.5546875f, 0.78333336f, 0.0390625f, 0.036111113f);
		      pRects_GPlusFiveByThreeCoords[9] = new PhantomRect(0.64375f, 0.71805555f, 0.13359375f, 0.10138889f);
		      pRects_GPlusFiveByThreeCoords[10] = new PhantomRect(0.371875f, 0.71944445f, 0.25859374f, 0.044444446f);
		      pRects_GPlusFiveByThreeCoords[11] = new PhantomRect(0.35f, 0.78333336f, 0.1265625f, 0.036111113f);
		      pRects_GPlusFiveByThreeCoords[12] = new PhantomRect(0.5359375f, 0.78333336f, 0.0390625f, 0.036111113f);
		      pRects_GPlusFiveByThreeCoords[13] = new PhantomRect(0.61328125f, 0.71805555f, 0.13359375f, 0.10138889f);
		      pRects_GPlusFiveByThreeCoords[14] = new PhantomRect(0.34140626f, 0.71944445f, 0.25859374f, 0.044444446f);
		      pRects_GPlusFiveByThreeCoords[15] = new PhantomRect(0.259375f, 0.73888886f, 0.06328125f, 0.08055556f);
		      // In the reel rects 16 to 20 the first value steps by 0.1125, from 0.21953125 at
		      // index 20 up to 0.6695312 at index 16, while the other values stay the same;
		      // GetRectForReel maps reel 0 to index 20 and reel 4 to index 16.
		      pRects_GPlusFiveByThreeCoords[16] = new PhantomRect(0.6695312f, 0.13333334f, 0.1109375f, 0.5416667f);
		      pRects_GPlusFiveByThreeCoords[17] = new PhantomRect(0.5570313f, 0.13333334f, 0.1109375f, 0.5416667f);
		      pRects_GPlusFiveByThreeCoords[18] = new PhantomRect(0.44453126f, 0.13333334f, 0.1109375f, 0.5416667f);
		      pRects_GPlusFiveByThreeCoords[19] = new PhantomRect(0.33203125f, 0.13333334f, 0.1109375f, 0.5416667f);
		      pRects_GPlusFiveByThreeCoords[20] = new PhantomRect(0.21953125f, 0.13333334f, 0.1109375f, 0.5416667f);
		      pRects_GPlusFiveByThreeCoords[21] = new PhantomRect(0.21953125f, 0.13333334f, 0.1109375f, 0.18055555f);
		      pRects_GPlusFiveByThreeCoords[22] = new PhantomRect(0.64140624f, 0.7125f, 0.13984375f, 0.14027777f);
		      pRects_GPlusFiveByThreeCoords[23] = new PhantomRect(0.64140624f, 0.7097222f, 0.13984375f, 0.14027777f);
		      pRects_GPlusFiveByThreeCoords[24] = new PhantomRect(0.61015624f, 0.7111111f, 0.13984375f, 0.14027777f);
		      pRects_GPlusFiveByThreeCoords[25] = new PhantomRect(0.61015624f, 0.7111111f, 0.13984375f, 0.14027777f);
		      pRects_GPlusFiveByThreeCoords[26] = new PhantomRect(0.228125f, 0.0f, 0.5445312f, 0.17777778f);
		      pRects_GPlusFiveByThreeCoords[27] = new PhantomRect(0.37421876f, 0.12916666f, 0.25546876f, 0.08611111f);
		      pRects_GPlusFiveByThreeCoords[28] = new PhantomRect(0.35234374f, 0.033333335f, 0.2921875f, 0.1f);
		      // Index 29 is set after 30 and 31, which has no effect because each slot is assigned
		      // on its own; 29, 30 and 31 place the click-to-continue, five-of-a-kind and
		      // retrigger sprites.
		      pRects_GPlusFiveByThreeCoords[30] = new PhantomRect(0.31875f, 0.016666668f, 0.3625f, 0.11388889f);
		      pRects_GPlusFiveByThreeCoords[31] = new PhantomRect(0.296875f, 0.016666668f, 0.40625f, 0.16666667f);
		      pRects_GPlusFiveByThreeCoords[29] = new PhantomRect(0.3171875f, 0.5277778f, 0.365625f, 0.13472222f);
		      pRects_GPlusFiveByThreeCoords[32] = new PhantomRect(0.33671874f, 0.7722222f, 0.32734376f, 0.06111111f);
		      pRects_GPlusFiveByThreeCoords[33] = new PhantomRect(0.44296876f, 0.78055555f, 0.11484375f, 0.034722224f);
		      pRects_GPlusFiveByThreeCoords[34] = new PhantomRect(0.6171875f, 0.78194445f, 0.0375f, 0.030555556f);
		      pRects_GPlusFiveByThreeCoords[35] = new PhantomRect(0.34609374f, 0.78194445f, 0.0375f, 0.030555556f);
        }

        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            // Only reel sets 0 and 1 get a dashboard message area from this layout (rects 10 and
            // 14), and any other set ID keeps what the base set up; text is limited to the width
            // of the same rect.
            if (iSetID == 0)
            {
                pListReelSets[iSetID].SetDashboardMessageRect(pRects_GPlusFiveByThreeCoords[10]);
                pListReelSets[iSetID].SetMessageDrawWithinWidth(pRects_GPlusFiveByThreeCoords[10].w);
            }
            else if (iSetID == 1)
            {
                pListReelSets[iSetID].SetDashboardMessageRect(pRects_GPlusFiveByThreeCoords[14]);
                pListReelSets[iSetID].SetMessageDrawWithinWidth(pRects_GPlusFiveByThreeCoords[14].w);
            }
        }

        protected override void InitDashboard() 
        {
            base.InitDashboard();

            // Nothing here runs unless the in-game dashboard is enabled, and in that case the
            // dashboard is replaced by this layout's type before any meters are added.
            if (CONFIG_UsingInGameDashboard)
            {
			    pDashboard						    = new HydraGPlusFiveByThreeDashboard();
			    pDashboard.ActivateMeter(0, 0, assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByThreeCoords[8]);
			    pDashboard.ActivateMeter(0, 2, assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByThreeCoords[7]);
			
			    // With slimmed assets the bet-per-line and denomination buttons are never
			    // activated, while the menu button below is activated in both cases.
			    if (!CONFIG_UsingSlimmedAssets)
			    {
                    pDashboard.ActivateButton(0, 7, assetMap_GPlusFiveByThree.pTexture_DecreaseBetPerLine, pRects_GPlusFiveByThreeCoords[5], pRects_GPlusFiveByThreeCoords[5].Center());
                    pDashboard.ActivateButton(0, 6, assetMap_GPlusFiveByThree.pTexture_IncreaseBetPerLine, pRects_GPlusFiveByThreeCoords[6], pRects_GPlusFiveByThreeCoords[6].Center());
                    pDashboard.ActivateButton(0, 3, assetMap_GPlusFiveByThree.pTexture_DenomButton, pRects_GPlusFiveByThreeCoords[3], pRects_GPlusFiveByThreeCoords[3].Center());
                }

                // The cast on the next line always succeeds because pDashboard was given this
                // dashboard type a few lines earlier.
                pDashboard.ActivateButton(0, 2, assetMap_GPlusFiveByThree.pTexture_MenuButton, pRects_GPlusFiveByThreeCoords[2], pRects_GPlusFiveByThreeCoords[2].Center());
                (pDashboard as HydraGPlusFiveByThreeDashboard).SetDashboardAnimatingMouseOvers(assetMap_GPlusFiveByThree.pAnimTileMap_MenuDenomMO, assetMap_GPlusFiveByThree.pAnimTileMap_UpDownMO);

			    // Meters under first argument 1 use their own rects: 11 and 12 have a first value
			    // 0.02421876 and 0.01875 lower than 7 and 8, and rect 15 holds the free spins
			    // remaining font.
			    pDashboard.ActivateMeter(1, 0, assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByThreeCoords[12]);
			    pDashboard.ActivateMeter(1, 2, assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByThreeCoords[11]);
			    pDashboard.ActivateMeter(1, 4, assetMap_GPlus.pFont_GPlus5x3FreeSpinsRemainingFont, pRects_GPlusFiveByThreeCoords[15]);
		    }
        }

        /// <summary>
        /// Empty override that does not call the base version, so this layout sets no celebration
        /// coordinates here.
        /// </summary>
        protected override void InitCelebrationCoords()
        {
        }

        /// <summary>
        /// A derived game may return its own object, but it must be a
        /// HydraGPlusFiveByThreeSlotCelebrations or a subclass, because InitCelebrations casts the
        /// result with as and any other type gives null at the first call.
        /// </summary>
        public virtual HydraSlotCelebrations GetNewSlotCelebrationsInstance()
        {
		    return new HydraGPlusFiveByThreeSlotCelebrations(m_bShowAsCash);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Replaces whatever manager the base call created, and every configuration call after
            // this one goes to the new instance.
            pSlotCelebrationManager = GetNewSlotCelebrationsInstance();

            (pSlotCelebrationManager as HydraGPlusFiveByThreeSlotCelebrations).InitCelebrationCountupFont(assetMap_GPlus.pFont_GPlus5x3WinMeterFont, pRects_GPlusFiveByThreeCoords[28]);
		    // Win meter fonts are placed in rects 9 and 13 only when the in-game dashboard is in
		    // use.
		    if (CONFIG_UsingInGameDashboard)
		    {
                (pSlotCelebrationManager as HydraGPlusFiveByThreeSlotCelebrations).InitWinFonts(assetMap_GPlus.pFont_GPlus5x3WinMeterFont, assetMap_GPlus.pFont_GPlus5x3WinMeterFont, pRects_GPlusFiveByThreeCoords[9], pRects_GPlusFiveByThreeCoords[13]);
		    }
            (pSlotCelebrationManager as HydraGPlusFiveByThreeSlotCelebrations).AddMainAreaTileMap(assetMap_GPlusFiveByThree.pTileMap_BigWin, assetMap_GPlusFiveByThree.pTileMap_BigWinText, 1, pRects_GPlusFiveByThreeCoords[26], pRects_GPlusFiveByThreeCoords[27]);

            // The win meter effect is optional, so an asset map without this animation simply
            // skips it.
            if (assetMap_GPlusFiveByThree.pAnimTileMap_WinMeterFX != null)
            {
                (pSlotCelebrationManager as HydraGPlusFiveByThreeSlotCelebrations).AddWinFXAnimTileMap(assetMap_GPlusFiveByThree.pAnimTileMap_WinMeterFX, pRects_GPlusFiveByThreeCoords[22], pRects_GPlusFiveByThreeCoords[24]);
            }
            (pSlotCelebrationManager as HydraGPlusFiveByThreeSlotCelebrations).AddMainAreaCelebrationCountup(1, pRects_GPlusFiveByThreeCoords[28]);

            pSlotCelebrationManager.AddMainParticleSystem(assetMap_GPlus.pParticle_CoinSpray, 1);

            (pSlotCelebrationManager as HydraGPlusFiveByThreeSlotCelebrations).SetBigWinSounds(assetMap_GPlusSounds.pSample_GPLUSBigWin);
            (pSlotCelebrationManager as HydraGPlusFiveByThreeSlotCelebrations).SetBangups(assetMap_GPlusSounds.pSample_BangUps);
            (pSlotCelebrationManager as HydraGPlusFiveByThreeSlotCelebrations).SetStingers(assetMap_GPlusSounds.pSample_Stingers);
        }

        //// free spins ////////////////////////////////////////////////////////////////////
        protected override void InitFSClickToContinue()
	    {
        	// Time is sampled before the base call, so the black box fade is queued from the
        	// moment this method was entered.
        	float fLatestTime = PhantomUtil.PhantomGetTimeMS();

		    base.InitFSClickToContinue();
		
		    // Restarts the click-to-continue state machine at step 0 on every entry into this
		    // phase.
		    m_eHydraGPlusFiveByThreeSubGameState = 0;
		    // Dims the reels to 0.4 with no fade time, except with insta spins.
		    // DoClickToStartClicked removes it.
		    if (!bInstaSpinsEnabled)
		    {
			    pSprite_BlackBox.QueueFade(fLatestTime, 0.0f, 0.4f, 0.0f);
		    }
	    }
    	
	    protected override void UpdateFSClickToContinue()
	    {
    		
		    // The dummy sprite gates every step; steps 0 and 2 queue a placeholder 500 ms ahead,
		    // so the following step waits until the prompt's scale animation has had its full
		    // time.
		    if (pSprite_ClickToContinueDummy.ActionsComplete())
		    {		
			    if (m_eHydraGPlusFiveByThreeSubGameState == 0)
			    {
				    DoClickToStartInitial();
					
				    m_eHydraGPlusFiveByThreeSubGameState = 1;
			    }
			    else
			    if (m_eHydraGPlusFiveByThreeSubGameState == 1)
			    {
				    // With insta spins the step does not wait for a mouse release.
				    if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				    {
					    DoClickToStartMouseButtonUp();
						
					    m_eHydraGPlusFiveByThreeSubGameState = 2;
				    }
			    }
			    else
			    if (m_eHydraGPlusFiveByThreeSubGameState == 2)
			    {
				    DoClickToStartClicked();
					
				    m_eHydraGPlusFiveByThreeSubGameState = 3;	
			    }
			    else
			    if (m_eHydraGPlusFiveByThreeSubGameState == 3)
			    {
				    // Returns to step 0 before CheckPayoutStatus passes control on.
				    m_eHydraGPlusFiveByThreeSubGameState = 0;
				
				    CheckPayoutStatus();
			    }
		    }
	    }

        protected override void InitFSRetrigger()
	    {
		    base.InitFSRetrigger();
  
			float fLatestTime = PhantomUtil.PhantomGetTimeMS();
			
			// The retrigger display lasts 30/12*1000 = 2500 ms with slimmed assets and 13/16*1000
			// = 812.5 ms otherwise.
			float fRetriggerAnimDuration = CONFIG_UsingSlimmedAssets ? (30.0f / 12.0f * 1000.0f): ( 13.0f / 16.0f * 1000.0f );
			float fRetriggerFadeTime = 150.0f;
			if (!bInstaSpinsEnabled)
			{
				pSprite_Retrigger.QueueFade(fLatestTime, 0.0f, 1.0f, fRetriggerFadeTime);
				pSprite_Retrigger.QueueStartAnimation(fLatestTime);

				// The fade-out is queued to begin when the display time ends, for example 812.5 ms
				// after the fade-in with full assets, and the 150 ms fade-in falls inside that
				// span.
				fLatestTime += fRetriggerAnimDuration;
				pSprite_Retrigger.QueueFade(fLatestTime, 1.0f, 0.0f, fRetriggerFadeTime);
			}
	    }
    	
	    protected override void UpdateFSRetrigger()
	    {
           
		    // Waits for the queued fade-out to finish before moving on to the payout check.
		    if (pSprite_Retrigger.ActionsComplete())
		    {		
			    CheckPayoutStatus();
		    }
	    }

        protected override void InitFiveOfAKind()
	    {
            base.InitFiveOfAKind();

		    float fLatestTime = PhantomUtil.PhantomGetTimeMS();
		    // Gives about 1083.33 ms of animation and about 416.67 ms of fade, from 65/60 and
		    // 25/60 multiplied by 1000.
		    float fFiveOfAKindAnimDuration = 65.0f / 60.0f * 1000.0f;
            float fFiveOfAKindFadeTime = 25.0f / 60.0f * 1000.0f;

		    if (!bInstaSpinsEnabled)
		    {
                if (CONFIG_UsingSlimmedAssets)
                {
			        pSprite_FiveOfAKind.QueueFade(fLatestTime, 0.0f, 1.0f, fFiveOfAKindFadeTime);
                }
                else
                {
                    pSprite_FiveOfAKind.QueueFade(fLatestTime, 0.0f, 1.0f, 0.0f);
                }
			    pSprite_FiveOfAKind.QueueStartAnimation(fLatestTime);

                // The transition sound starts with the animation; it is queued on the separate
                // timer sprite, so clearing the display sprite's queue leaves the sound cues in
                // place.
                pSprite_FiveOfAKindSoundTimer.QueuePlaySound(fLatestTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);

                if (CONFIG_UsingSlimmedAssets)
                {
                    // Traced from start time t on the slimmed path: the fade-out begins at t +
                    // 666.67 and ends at t + 1083.33, where a new fade-in starts; the sound
                    // restarts at t + 1083.33 and the dummy ends at t + 2166.67. With full assets
                    // the time jumps straight to t + 1083.33.
                    fLatestTime += fFiveOfAKindAnimDuration - fFiveOfAKindFadeTime;
                    pSprite_FiveOfAKind.QueueFade(fLatestTime, 1.0f, 0.0f, fFiveOfAKindFadeTime);
                    fLatestTime += fFiveOfAKindFadeTime;

			        pSprite_FiveOfAKind.QueueFade(fLatestTime, 0.0f, 1.0f, fFiveOfAKindFadeTime);
                }
                else
                {
                    fLatestTime += fFiveOfAKindAnimDuration;
                }

                pSprite_FiveOfAKindSoundTimer.QueueStopSound(fLatestTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
                pSprite_FiveOfAKindSoundTimer.QueuePlaySound(fLatestTime, assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
                fLatestTime += fFiveOfAKindAnimDuration; 
                                                        
			    // Marks the end of the whole sequence, which UpdateFiveOfAKind waits for.
			    pSprite_FiveOfAKindDummy.QueueDummyAction(fLatestTime, 1.0f);
		    }
        }
        protected override void UpdateFiveOfAKind()
	    {
            base.UpdateFiveOfAKind();

		    // Once the dummy is done, any fades still pending on the display sprite are dropped
		    // and the sprite is faded out, over 416.67 ms with slimmed assets and at once
		    // otherwise.
		    if (pSprite_FiveOfAKindDummy.ActionsComplete())
		    {	
			    float fLatestTime = PhantomUtil.PhantomGetTimeMS();
				
			    pSprite_FiveOfAKind.ClearActionsQueue();
                if (CONFIG_UsingSlimmedAssets)
                {
                    pSprite_FiveOfAKind.QueueFade(fLatestTime, 1.0f, 0.0f, 25.0f / 60.0f * 1000.0f);
                }
                else
                {
			        pSprite_FiveOfAKind.QueueFade(fLatestTime, 1.0f, 0.0f, 0.0f);
                }
				
			    CheckPayoutStatus();
		    }
	    }

        protected override void DoFiveOfKindClickThrough()
        {
            base.DoFiveOfKindClickThrough();

            // Clearing the timer queue cancels the pending stop and replay of the transition
            // sound, and the sample that is playing is then faded out over 150 ms.
            pSprite_FiveOfAKindSoundTimer.ClearActionsQueue();                                     
	        pSprite_FiveOfAKind.ClearActionsQueue();
            pSprite_FiveOfAKind.SetFadeLevel(0.0f);
            assetMap_GPlusSounds.pSample_GPLUSSymbolTransition.SetFadeOut(150.0f);

        }

        /// <summary>
        /// Step 0 shows the awarded text, fades the prompt in over 250 ms from its current level
        /// and scales it from 0 to 1 over 500 ms. It then queues a dummy action at +500 ms so step
        /// 1 waits for the scale-in to end.
        /// </summary>
        protected virtual void DoClickToStartInitial()
        {
		    float fLatestTime = PhantomUtil.PhantomGetTimeMS();
		
		    if (!bInstaSpinsEnabled)
		    {
                ShowFreeSpinsAwardedText(fLatestTime);

			    pSprite_ClickToContinue.ClearActionsQueue();
			    pSprite_ClickToContinue.QueueFadeFromCurrent(fLatestTime, 1.0f, 250.0f);
			    pSprite_ClickToContinue.QueueStartAnimation(fLatestTime);
			    pSprite_ClickToContinue.QueueScale(fLatestTime, 0.0f, 1.0f, 500.0f);
				
			    fLatestTime += 500.0f;
			    pSprite_ClickToContinueDummy.QueueDummyAction(fLatestTime, 1.0f);
		    }	
        }

        /// <summary>
        /// Empty hook for derived games, called in step 0 and skipped with insta spins.
        /// </summary>
        protected virtual void ShowFreeSpinsAwardedText(float fTime)
        {
        }

        /// <summary>
        /// Empty hook for derived games, called in step 1 after the mouse release.
        /// </summary>
        protected virtual void FadeFreeSpinsAwardedText(float fTime)
        {
        }

        /// <summary>
        /// Step 1 only passes the current time to the fade hook and queues nothing on the dummy, so
        /// step 2 can follow on the next poll.
        /// </summary>
        protected virtual void DoClickToStartMouseButtonUp()
        {
            float fLatestTime = PhantomUtil.PhantomGetTimeMS();

            FadeFreeSpinsAwardedText(fLatestTime);
        }

        /// <summary>
        /// Step 2 removes at once the reel dimming queued by InitFSClickToContinue and scales the
        /// prompt back to 0 over 500 ms. It stops the prompt's animation at the end of that time
        /// and gates step 3 on a dummy action at the same moment.
        /// </summary>
        protected virtual void DoClickToStartClicked()
        {
            float fLatestTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSprite_BlackBox.ClearActionsQueue();
                pSprite_BlackBox.SetFadeLevel(0.0f);

                pSprite_ClickToContinue.ClearActionsQueue();
                pSprite_ClickToContinue.QueueScale(fLatestTime, 1.0f, 0.0f, 500.0f);
                fLatestTime += 500.0f;
                pSprite_ClickToContinue.QueueStopAnimation(fLatestTime);
                pSprite_ClickToContinueDummy.QueueDummyAction(fLatestTime, 1.0f);
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

		    // The black box is clipped to the area of all reels in the current set, so the 0.4
		    // dimming covers only the reels.
		    DrawUtils.SetClipRect(GetRectForAllReels(GetAppropriateReelSet()));
		    pSprite_BlackBox.Update();
		    pSprite_BlackBox.Draw();
		    DrawUtils.UnSetClipRect();
    	
		    // The timing sprites are updated here but never drawn; the Update methods poll their
		    // ActionsComplete.
		    pSprite_FiveOfAKindDummy.Update();
		    pSprite_FiveOfAKindSoundTimer.Update();		
		    pSprite_FiveOfAKind.Update();
		    pSprite_FiveOfAKind.Draw();

		    pSprite_ClickToContinueDummy.Update();
		    pSprite_ClickToContinue.Update();
		    pSprite_ClickToContinue.Draw();

		    pSprite_Retrigger.Update();
		    pSprite_Retrigger.Draw();

        }

        protected override PhantomSample GetAnticipationSound()
        {
            return assetMap_GPlusFiveByThreeSounds.pSample_Anticipation;
        }

        protected override void StopAllAnticipationSounds()
        {
            base.StopAllAnticipationSounds();
            // Also stops this layout's own sample, the one GetAnticipationSound returns, on top of
            // what the base stops.
            assetMap_GPlusFiveByThreeSounds.pSample_Anticipation.Stop();
        }

        protected override float GetTransitionOutOfBonusRoundDuration()
        {
            // All four transition durations in this layout return the same value, 10.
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

        protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			// The set ID is ignored, so every reel set shares the same five rectangles; for
			// example, reel 2 returns rect 18.
			switch(iReelID)
			{
				case 0:    	return pRects_GPlusFiveByThreeCoords[20];
				case 1:    	return pRects_GPlusFiveByThreeCoords[19];
				case 2:    	return pRects_GPlusFiveByThreeCoords[18];
				case 3:    	return pRects_GPlusFiveByThreeCoords[17];
				case 4:    	return pRects_GPlusFiveByThreeCoords[16];
			}
			
			// Any reel ID outside 0 to 4 gets a rect covering the whole 0 to 1 range instead of an
			// error.
			return new PhantomRect(0f, 0f, 1f, 1f);
		}

        public override void OnDestroy()
	    {
		    base.OnDestroy();
	    }
    }
}
