/*
 * Builds and places the Epic Monopoly game's removable, loading and reel-frame sprites, and drives
 * what happens as each reel lands across the large, free-spin and three small reel sets.
 * InitPhantomSprites creates sprites in a fixed order. The lookup helpers map a set ID to its
 * frame texture, anticipation scale, per-reel rectangle and payout-multiplier delegate. Reel
 * landing works as a chain: each landed reel usually orders the next reel of its set to stop. The
 * large set's final reel decides whether the small sets stop normally or under set-wide
 * anticipation, and each small set's final reel then starts the next small set stopping. A per-set
 * counter of bonus landing sounds builds up reel by reel and is zeroed when that set's final reel
 * lands.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
    public partial class EpicMonopolySlotGame : HydraReelSlotGame{

         /// <summary>
         /// Creates the logo, reel frames, wheel layers, chance-card picker, free-spin, tally and
         /// multiplier sprites. Most of them are set to fade level 0 right after creation, so they
         /// start hidden until their feature raises the fade.
         /// </summary>
         public void InitRemovablesPhantomSprites() {
            int i = 0;
            int iSpritePosID = 0;
            int iReelIDForPosition = -1;
         
            // The logo sits at coordinate point 1 and, unlike the wheel and chance sprites below,
            // is not faded out.
            pSprite_Logo.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_Logo);
            pSprite_Logo.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(1));
            
            //Reel Frames.
            for (iReelIDForPosition = 0; iReelIDForPosition < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS; iReelIDForPosition++) {
                // The loop index doubles as the set ID handed to GetReelFrameImage, so each pass
                // builds the frame for one reel set. An ID that matches no case there yields a
                // null texture.
                PhantomTexture pTextForPosition = GetReelFrameImage(iReelIDForPosition);
                // Maps the index to its coordinate point: 0 to 3, 1 to 40, 2 to 4, 3 to 5, 4 to 6.
                switch (iReelIDForPosition)	{
                    case 0: iSpritePosID = 3; break;
                    case 1: iSpritePosID = 40; break;
                    case 2: iSpritePosID = 4; break;
                    case 3: iSpritePosID = 5; break;
                    case 4: iSpritePosID = 6; break;
                }
                pSprites_ReelFrame[iReelIDForPosition] = new PhantomSprite();
                pSprites_ReelFrame[iReelIDForPosition].CreateFromPhantomTexture(pTextForPosition);
                pSprites_ReelFrame[iReelIDForPosition].SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(iSpritePosID));
                // Only index 1 has its frame faded to 0 straight after creation, so that frame
                // starts hidden while the others show. Its mid position is set again to the same
                // point.
                if (iReelIDForPosition == 1) {
                    pSprites_ReelFrame[iReelIDForPosition].SetFadeLevel(0f);
                    pSprites_ReelFrame[iReelIDForPosition].SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(iSpritePosID));
                }
               // Initialize the Twentys for each Reel.

                pSprites_TwentyLines[iReelIDForPosition] = new PhantomSprite();
                // Every pass uses the same twenty-lines texture, placed at coordinate 32 plus the
                // index; for example, index 2 lands on point 34.
                pSprites_TwentyLines[iReelIDForPosition].CreateFromPhantomTexture(this.assetMap_EpicMonopolyRemovables.pTexture_TwentyLines);
                pSprites_TwentyLines[iReelIDForPosition].SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(32 + iReelIDForPosition));
            }

                //Wheel.
            pSprite_WheelBorder.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_EpicWheelBorder);
            // The border, rotator, flasher and both replacement layers all use coordinate 49, so
            // they stack on one centre. The pointer uses 50 and the banner 51. All of them start
            // at fade 0.
            pSprite_WheelBorder.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(49));
            pSprite_WheelBorder.SetFadeLevel(0f);

            pSprite_WheelBanner.CreateFromPhantomTexture(this.assetMap_EpicMonopolyRemovables.pTexture_EpicWheelBanner);
            pSprite_WheelBanner.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(51));
            pSprite_WheelBanner.SetFadeLevel(0f);

            pSprite_WheelPointer.CreateFromPhantomTexture(this.assetMap_EpicMonopolyRemovables.pTexture_EpicWheelPointer);
            pSprite_WheelPointer.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(50));
            pSprite_WheelPointer.SetFadeLevel(0f);

            pSprite_WheelRotator.CreateFromPhantomTexture(this.assetMap_EpicMonopolyRemovables.pTexture_EpicWheel);
            pSprite_WheelRotator.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(49));
            pSprite_WheelRotator.SetFadeLevel(0f);
            
            pSprite_WheelFlasher.CreateFromPhantomTexture(this.assetMap_EpicMonopolyRemovables.pTexture_EpicWheelFlasher);
            pSprite_WheelFlasher.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(49));
            pSprite_WheelFlasher.SetFadeLevel(0f);
            
            pSprite_WheelTopReplacement.CreateFromPhantomTexture(this.assetMap_EpicMonopolyRemovables.pTexture_EpicWheelTopReplacement);
            pSprite_WheelTopReplacement.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(49));
            pSprite_WheelTopReplacement.SetFadeLevel(0f);
            
            pSprite_WheelBotReplacement.CreateFromPhantomTexture(this.assetMap_EpicMonopolyRemovables.pTexture_EpicWheelBotReplacement);
            pSprite_WheelBotReplacement.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(49));
            pSprite_WheelBotReplacement.SetFadeLevel(0f);
            
            //Chance Cards
            HydraPhantomButton pEpicChanceCardButton = null;
            // Both chance compositions are made from Clone() of the asset-map compositions and
            // centred on the world midpoint. The free-spin, retrigger and tally sprites further
            // down take their asset-map compositions without Clone().
            pSprite_EpicChanceBackground.CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceIntro.Clone());
            pSprite_EpicChanceBackground.SetMidPosition(this.pPoint_WorldMid);
            pSprite_EpicChanceBackground.SetFadeLevel(0f);

            pSprite_EpicChanceCardsIntro.CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceCardsEnter.Clone());
            pSprite_EpicChanceCardsIntro.SetMidPosition(this.pPoint_WorldMid);
            pSprite_EpicChanceCardsIntro.SetFadeLevel(0f);
            
            pSprite_EpicChancePickACard.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_PickChanceCardText);
            pSprite_EpicChancePickACard.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(110));
            pSprite_EpicChancePickACard.SetFadeLevel(0f);

            // The ADD text shares point 110 with the plain pick-a-card text and is drawn
            // additively over it; both start hidden.
            pSprite_EpicChancePickACardADD.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_PickChanceCardTextADD);
            pSprite_EpicChancePickACardADD.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(110));
            pSprite_EpicChancePickACardADD.SetAdditive(true);
            pSprite_EpicChancePickACardADD.SetFadeLevel(0f);

            // Builds five chance cards. Index i serves as the card slot, the cards-intro layer
            // number and the button event ID.
            for (i = 0; i < 5; i++) {
                pSprites_EpicChanceCardPrizes[i] = new PhantomSprite();
                pSprites_EpicChanceCardPrizes[i].CreateFromTileMap(assetMap_EpicMonopolyRemovables.pTileMap_ChanceCard);

                pSprites_EpicChanceCardsFont[i] = new PhantomSprite();
                // The card text starts empty. Its drawn width is capped at rect 109's width, and
                // it is drawn at 0.9 scale.
                pSprites_EpicChanceCardsFont[i].CreateFromText(string.Empty, assetMap_EpicMonopoly.pFont_ChanceCard);
                pSprites_EpicChanceCardsFont[i].SetDrawWithinWidth(assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(109).w);
                pSprites_EpicChanceCardsFont[i].SetScale(0.9f);

                // The winning and losing cards are each built from a clone of the winning-card
                // composition. Layers 0 and 1 of both are replaced by this slot's prize and text
                // sprites, so the two cards hold the same sprite objects.
                pSprites_EpicChanceWinningCard[i] = new PhantomSprite();
                pSprites_EpicChanceWinningCard[i].CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceWinningCard.Clone());
                (pSprites_EpicChanceWinningCard[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(0, pSprites_EpicChanceCardPrizes[i]);
                (pSprites_EpicChanceWinningCard[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(1, pSprites_EpicChanceCardsFont[i]);

                pSprites_EpicChanceLosingCard[i] = new PhantomSprite();
                pSprites_EpicChanceLosingCard[i].CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceWinningCard.Clone());
                (pSprites_EpicChanceLosingCard[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(0, pSprites_EpicChanceCardPrizes[i]);
                (pSprites_EpicChanceLosingCard[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(1, pSprites_EpicChanceCardsFont[i]);

                // The displaying card is created from the winning card's own animating tile map,
                // not a further clone, and is set as layer i of the cards-intro composition.
                pSprites_EpicChanceDisplayingCard[i] = new PhantomSprite();
                pSprites_EpicChanceDisplayingCard[i].CreateFromAnimatingTileMap(pSprites_EpicChanceWinningCard[i].GetAnimatingTileMap());
                (pSprite_EpicChanceCardsIntro.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(i, pSprites_EpicChanceDisplayingCard[i]);


                //buttons
                pEpicChanceCardButton = new HydraPhantomButton(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(104 + i), this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(104 + i), null, null, null, null);
                // The button's rect and mid point come from coordinate 104 + i (for example, 106
                // for slot 2). Its event ID is the slot index 0 to 4, and clicks go to
                // HandleEpicChanceCardClicked.
                pEpicChanceCardButton.SetEventID(i);
                pEpicChanceCardButton.SetEnabled(true);
                pEpicChanceCardButton.buttonEventHandler = HandleEpicChanceCardClicked;

                pPalette_EpicChanceButtons.AddButton(pEpicChanceCardButton, false);
            }


            // Free Spins.
            pSprite_FreeSpinsIntro.CreateFromAnimatingTileMap(this.assetMap_EpicMonopolyRemovables.aeComp_FreeSpinsIntro);
            // The free-spin intro, retrigger and tally sprites are centred on the world midpoint
            // and start hidden.
            pSprite_FreeSpinsIntro.SetMidPosition(this.pPoint_WorldMid);
            pSprite_FreeSpinsIntro.SetFadeLevel(0f);

            pSprite_Retrigger.CreateFromAnimatingTileMap(this.assetMap_EpicMonopolyRemovables.aeComp_Retrigger);
            pSprite_Retrigger.SetMidPosition(this.pPoint_WorldMid);
            pSprite_Retrigger.SetFadeLevel(0f);

            // The retrigger count text starts as "0" at double scale. It is put in layer 1 of the
            // asset map's retrigger composition, the same object pSprite_Retrigger was created
            // from.
            pSprite_FontForRetrigger.CreateFromText("0", assetMap_EpicMonopoly.pFont_PropertyGold);
            pSprite_FontForRetrigger.SetScale(2.0f);
            assetMap_EpicMonopolyRemovables.aeComp_Retrigger.ReplaceLayerWithPhantomSprite(1, pSprite_FontForRetrigger);
        
            // Tally.
            pSprite_Tally.CreateFromAnimatingTileMap(this.assetMap_EpicMonopolyRemovables.aeComp_Tally);
            pSprite_Tally.SetMidPosition(this.pPoint_WorldMid);
            pSprite_Tally.SetFadeLevel(0f);

            // The tally text starts empty, centred on point 111, with its width capped to rect 111
            // and its fade at 0.
            pSprite_TallyFont.CreateFromText(string.Empty, assetMap_EpicMonopoly.pFont_Tally);
            pSprite_TallyFont.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(111));
            pSprite_TallyFont.SetDrawWithinWidth(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(111).w);
            pSprite_TallyFont.SetFadeLevel(0f);

            //FS Intro.
            pSprite_FSMultiplierText.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_FSMultiplierText);
            // The multiplier label at point 47 and its number at point 48 both start hidden; the
            // number's width is capped to rect 48.
            pSprite_FSMultiplierText.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(47));
            pSprite_FSMultiplierText.SetFadeLevel(0f);

            pSprite_FSMultiplierFont.CreateFromText(string.Empty, assetMap_EpicMonopoly.pFont_FSMultiplierFont);
            pSprite_FSMultiplierFont.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(48));
            pSprite_FSMultiplierFont.SetDrawWithinWidth(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(48).w);
            pSprite_FSMultiplierFont.SetFadeLevel(0f);
       }

        /// <summary>
        /// Sets up the loading screen: the base reel plate is centred on the world midpoint, and
        /// the loading bar's bottom image and additive top image share point 102.
        /// </summary>
        private void InitLoadingPhantomSprites() {

            pSprite_LoaderBKG.CreateFromPhantomTexture(this.assetMap_EpicMonopoly.pTexture_BaseReelPlate);
            pSprite_LoaderBKG.SetMidPosition(this.pPoint_WorldMid);

            pSprite_LoadingBot.CreateFromPhantomTexture(this.assetMap_EpicMonopoly.pTexture_LoadingBottom);
            pSprite_LoadingBot.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(102));
            pSprite_LoadingTop.CreateFromPhantomTexture(this.assetMap_EpicMonopoly.pTexture_LoadingTop);
            pSprite_LoadingTop.SetMidPosition(this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(102));
            pSprite_LoadingTop.SetAdditive(true);
        }



        /// <summary>
        /// Runs the three builders in a fixed order. The removables pass calls methods on sprite
        /// fields and writes into arrays and palettes it does not allocate, such as
        /// pSprites_ReelFrame and pPalette_EpicChanceButtons. Those objects must therefore exist
        /// before it runs.
        /// </summary>
        public override void InitPhantomSprites() {
            InitBasePhantomSprites();
            InitRemovablesPhantomSprites();
            InitLoadingPhantomSprites();
        }

        /// <summary>
        /// Maps a set ID to its reel-frame texture. Each of the three small sets has its own frame,
        /// as do the large and free-spin sets; any other ID returns null.
        /// </summary>
        public PhantomTexture GetReelFrameImage(int iSetID){
          switch (iSetID){
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_TOP: return this.assetMap_EpicMonopolyRemovables.pTexture_SmallReelFrameOne;
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_MID: return this.assetMap_EpicMonopolyRemovables.pTexture_SmallReelFrameTwo;
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_BOT: return this.assetMap_EpicMonopolyRemovables.pTexture_SmallReelFrameThree;
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_LARGE: return this.assetMap_EpicMonopolyRemovables.pTexture_LargeReelFrame;
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_FREE: return this.assetMap_EpicMonopolyRemovables.pTexture_FSReelFrame;
                default: return null;
          }
        }
    

        /// <summary>
        /// Returns the scale for a set's anticipation effect: 1.3386 for the large set, 2.0 for
        /// free spins, 0.6733 for any small set, and 1.0 for an unknown ID.
        /// </summary>
        protected float GetAnticipationScale(int iSetID) {
            float fScaleToUse = 1.0f;
            switch (iSetID) {
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_LARGE: fScaleToUse = 1.3386f; break;
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_FREE: fScaleToUse = 2.0f; break;
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_TOP: 
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_MID: 
                case Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_BOT: fScaleToUse = 0.6733f; break;
            }
            return fScaleToUse;
        }

        /// <summary>
        /// Looks up the screen rectangle of one reel. Each set has five consecutive coordinate IDs:
        /// large 7 to 11, small top 12 to 16, small mid 17 to 21, small bot 22 to 26, free spins 41
        /// to 45. For example, small mid reel 2 gives 19. An unmatched set, or a reel outside 0 to
        /// 4, leaves the ID at -1, which is still passed to GetRect.
        /// </summary>
        protected PhantomRect GetRectForReel(int iSetID, int iReelID) {
            int iReelPosID = -1;
            switch (iSetID) {
                case CONST_INT_EP_LARGE:
                    switch (iReelID)
                    {
                        case 0: iReelPosID = 7; break;
                        case 1: iReelPosID = 8; break;
                        case 2: iReelPosID = 9; break;
                        case 3: iReelPosID = 10; break;
                        case 4: iReelPosID = 11; break;
                    }
                    break;

                case CONST_INT_EP_SMALL_TOP:
                    switch (iReelID)
                    {
                        case 0: iReelPosID = 12; break;
                        case 1: iReelPosID = 13; break;
                        case 2: iReelPosID = 14; break;
                        case 3: iReelPosID = 15; break;
                        case 4: iReelPosID = 16; break;
                    }
                    break;

                case CONST_INT_EP_SMALL_MID:
                    switch (iReelID)
                    {
                        case 0: iReelPosID = 17; break;
                        case 1: iReelPosID = 18; break;
                        case 2: iReelPosID = 19; break;
                        case 3: iReelPosID = 20; break;
                        case 4: iReelPosID = 21; break;
                    }
                    break;

                case CONST_INT_EP_SMALL_BOT:
                    switch (iReelID)
                    {
                        case 0: iReelPosID = 22; break;
                        case 1: iReelPosID = 23; break;
                        case 2: iReelPosID = 24; break;
                        case 3: iReelPosID = 25; break;
                        case 4: iReelPosID = 26; break;
                    }
                    break;
                case CONST_INT_EP_FREE:
                    switch (iReelID)
                    {
                        case 0: iReelPosID = 41; break;
                        case 1: iReelPosID = 42; break;
                        case 2: iReelPosID = 43; break;
                        case 3: iReelPosID = 44; break;
                        case 4: iReelPosID = 45; break;
                    }
                    break;
            }
            return this.assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(iReelPosID);
        }

        /// <summary>
        /// Stops reel 0 of every small set, from the first to the last small-set constant
        /// inclusive. HandleReelLandedEventForSmallSet then chains the stop through each set's
        /// later reels.
        /// </summary>
        protected virtual void StopSmallSets(){
            int iCurSetToStop = 0;
            for (iCurSetToStop = CONST_INT_EP_SMALL_THE_FIRST_SMALL_SET; iCurSetToStop <= CONST_INT_EP_SMALL_THE_LAST_SMALL_SET; iCurSetToStop++) {
                StopSmallSet(iCurSetToStop);
            }
        }
        /// <summary>
        /// Stops only reel 0 of the given set. The delay is CONST_FLOAT_SMALL_SET_STOP_DELAY when
        /// set 0 holds any transfer symbols; otherwise it is fBaseReelStopTime.
        /// </summary>
        protected virtual void StopSmallSet(int iSetID){
            HydraReelSet pReelSet = pListReelSets.At(iSetID);
            pReelSet.StopReel(0, GetNumberOfTransferSymbolsOnSet(0) > 0 ? CONST_FLOAT_SMALL_SET_STOP_DELAY : fBaseReelStopTime); 
        }

        /// <summary>
        /// Flags every small set as anticipating. StopFirstSpinningReelOnSet reads these flags to
        /// choose its stop delay, and each set's flag is cleared when that set's final reel lands.
        /// </summary>
        protected virtual void SetSmallSetsToAnticipate() {
            int iCurSetIDThatPossiblyBecomesAnticipation;
            for (iCurSetIDThatPossiblyBecomesAnticipation = CONST_INT_EP_SMALL_THE_FIRST_SMALL_SET; iCurSetIDThatPossiblyBecomesAnticipation <= CONST_INT_EP_SMALL_THE_LAST_SMALL_SET; iCurSetIDThatPossiblyBecomesAnticipation++) {
                bDoingAnticipationOnSet[iCurSetIDThatPossiblyBecomesAnticipation] = true;
            }
        }

        /// <summary>
        /// Returns the payout-multiplier delegate for a set. The large and small sets read their
        /// own slot in iMultiplierToUse, and free spins use the wheel and chance-bonus product;
        /// unknown sets get null.
        /// </summary>
        private HydraReelSet.DelegateGetMultiplierForPayout MyMultiplierFunction(int iSet)
        {
            switch (iSet)
            {
                case CONST_INT_EP_LARGE: return GetMultiplierForMain;
                case CONST_INT_EP_FREE: return GetMultiplierForFreeSpins;
                case CONST_INT_EP_SMALL_TOP: return GetMultiplierForSmallTop;
                case CONST_INT_EP_SMALL_MID: return GetMultiplierForSmallMid;
                case CONST_INT_EP_SMALL_BOT: return GetMultiplierForSmallBot;
                default: return null;
            }
        }
        private int GetMultiplierForMain()
        {
            return GetMultiplierForSet(Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_LARGE);
        }
        /// <summary>
        /// For example, a wheel multiplier of 3 and a chance bonus multiplier of 2 give 6; either
        /// one being 0 gives 0.
        /// </summary>
        private int GetMultiplierForFreeSpins()
        {
            return iWheelMultiplier * iEpicChanceBonusMultiplier;
        }
        private int GetMultiplierForSmallTop()
        {
            return GetMultiplierForSet(Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_TOP);
        }
        private int GetMultiplierForSmallMid()
        {
            return GetMultiplierForSet(Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_MID);
        }
        private int GetMultiplierForSmallBot()
        {
            return GetMultiplierForSet(Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_BOT);
        }
        /// <summary>
        /// iSet must be a valid index into iMultiplierToUse, or the array access throws.
        /// </summary>
        private int GetMultiplierForSet(int iSet)
        {

            return iMultiplierToUse[iSet];
        }
        /// <summary>
        /// Draws nothing unless a paychart object exists and bPaychartsCanRender is set. The
        /// dashboard is drawn after the paychart only when CONFIG_DashboardControlsPaycharts is on.
        /// </summary>
        public override void RenderPaycharts()
        {
            if (m_pPaychartObject != null && this.bPaychartsCanRender)
            {
                m_pPaychartObject.Draw();

                if (CONFIG_DashboardControlsPaycharts)
                {
                    RenderDashboard();
                }
            }
        }




        /// <summary>
        /// Acts only during feature 1, and only when the math model's epic-wild flag for this set
        /// and reel is set. It then stops and hides that reel's full-reel wild animation and gives
        /// each visible row a symbol type counted up from 12. Rows start at 1, so with three
        /// visible rows, rows 1, 2 and 3 get types 12, 13 and 14.
        /// </summary>
        private void SetEpicWildsSymbolTypes(int iSetID, int iReelID)
        {
            HydraReelSet pCurReelSet = pListReelSets.At(iSetID);
            // The as-cast yields null if mathModel is another type. The epic-wild array is only
            // read when the feature ID is 1, because && short-circuits.
            Hydra.EpicMonopoly.EpicMonopolyMathModel em = this.mathModel as Hydra.EpicMonopoly.EpicMonopolyMathModel;
            int iSymbolLoop = 0;
            if (GetCurrentFeatureID() == 1 && em.GetEpicWildArrays()[iSetID][iReelID])
            {
                //Kill the full-reel wild animation.
                pSprites_ElectricityBonus_FullReelWilds[iSetID][iReelID].ClearActionsQueue();
                pSprites_ElectricityBonus_FullReelWilds[iSetID][iReelID].SetFadeLevel(0f);

                for (iSymbolLoop = 1; iSymbolLoop < pCurReelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; ++iSymbolLoop)
                {
                    SetSymbolType(iSetID, iReelID, iSymbolLoop, 12 + (iSymbolLoop-1));
                }
            }
        }



        /// <summary>
        /// Runs for each landed reel. Epic wilds are applied before the base handler runs. Then
        /// anticipation is stopped, the next reel is ordered to stop, bonus-landing checks and the
        /// reel sound run, the final reel handles transfers and starting the small sets, and bonus
        /// anticipation effects follow.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            float curTime = PhantomUtil.PhantomGetTimeMS();
            // One reel count, iNumberOfReels, is used for every set; with 5 reels, reel 4 is the
            // final one.
            bool bIsFinalReel = iReelID == iNumberOfReels - 1;
            int iSymbolLoop = 0;
            SetEpicWildsSymbolTypes(iSetID, iReelID);

            base.HandleReelLandedEvent(iSetID, iReelID);

            if (m_bDoingAnticipation){
                StopReelAnticipation(iSetID, iReelID);
            }

            // Each landed reel stops the next one in its set, so the reels settle left to right;
            // the final reel orders nothing.
            if (iReelID < iNumberOfReels - 1){
                pListReelSets[iSetID].StopReel(iReelID + 1, fBaseReelStopTime);
            }

            // With 5 reels and no landed bonus reels yet, reels 0 to 2 pass this test (for reel 2,
            // 5-2+0=3 > 2), but reel 3 does not (5-3+0=2). Each counted bonus landing lets one
            // more late reel through.
            if (iNumberOfReels - iReelID + iNumberOfBonusSymbolsLanded > 2) {
                HandlePossibilityOfBonusSymbolLanding(iSetID, iReelID);
            }


            //Sound
            PlayReelStop();
            // Transfer Variables also included here!
            if (iSetID == Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_LARGE || iSetID == EpicMonopolySlotGame.CONST_INT_EP_FREE){
                // Only the last reel of the large or free-spin set generates transfer variables;
                // only the large set then goes on to start the small sets.
                if (bIsFinalReel)  {
                    HandleTransferVariableGeneration();

                    if (iSetID == Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_LARGE) {
                        if (GetNumberOfTransferSymbolsOnSet(iSetID) > 0){
                            // The transfer and its sound are scheduled for the same moment, 162.5
                            // ms after this reel landed.
                            TransferReelsToSmallSets(curTime + 162.5f);
                            PlayTransferSound(curTime + 162.5f);
                        }



                        // With set anticipation, only small top reel 0 is stopped now, using the
                        // small-set delay, and every small set is flagged as anticipating. Without
                        // it, StopSmallSets stops reel 0 of every small set at once.
                        if (ShouldDoSetAnticipation())  {
                            bDoingSetAnticipation = true;
                            DoSetAnticipation(EpicMonopolySlotGame.CONST_INT_EP_SMALL_TOP);
                            pListReelSets.At(CONST_INT_EP_SMALL_TOP).StopReel(0, CONST_FLOAT_SMALL_SET_STOP_DELAY);
                            SetSmallSetsToAnticipate();
                        }
                        else{
                            bDoingSetAnticipation = false;
                            StopSmallSets();
                        }
                    }
                    DoFinalReelAnticipationCleanup(iSetID, iReelID);
                }
            }

            // A reel holding image index 11 plays a bonus landing sound and bumps this set's sound
            // counter. The bump happens before the checks below, so reel 3's own symbol already
            // counts when they run.
            if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 11) > 0)  {
                                DoBonusLandingSounds(iSetID, iReelID);
                                ++m_nBonusTriggerSoundsPlayedForSet[iSetID];
                            }

            if (!bIsFinalReel) {
                // On sets other than free spins, once reel 3 lands with the counter at 2, each row
                // of reel 2 holding image 11 starts anticipation on reel 4. On free spins,
                // anticipation starts when the counter is at least 2 and the reel index exceeds it
                // by at most 2; for example, reel 3 with a counter of 2 qualifies (3-2=1).
                if (iSetID != CONST_INT_EP_FREE && iReelID == 3 && m_nBonusTriggerSoundsPlayedForSet[iSetID] == 2)
                {
                    for (iSymbolLoop = 1; iSymbolLoop < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1; iSymbolLoop++) {
                        if (GetReelSet(iSetID).GetSymbolImageIndex(iReelID - 1, iSymbolLoop) == 11)
                        {
                            DoReelAnticipation(iSetID, iReelID + 1);
                        }
                    }
                } else if (iSetID == CONST_INT_EP_FREE && iReelID - m_nBonusTriggerSoundsPlayedForSet[iSetID] <= 2 && m_nBonusTriggerSoundsPlayedForSet[iSetID] >= 2) {
                    for (iSymbolLoop = 1; iSymbolLoop < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1; iSymbolLoop++) {
                        DoReelAnticipation(iSetID, iReelID + 1);
                    }
                }

                // On the large and free-spin sets, the row holding image 11 has its bonus
                // anticipation animation queued for 250 ms after landing. A return of -1 means the
                // reel has no such row.
                if (GetSymbolRowOnReel(iSetID, iReelID, 11) != -1) {
                    if (iSetID == CONST_INT_EP_LARGE)
                    {
                        pSprites_AnticipationBonusLarge[iReelID][GetSymbolRowOnReel(iSetID, iReelID, 11)].QueueStartAnimation(curTime + 250);
                    } else if (iSetID == CONST_INT_EP_FREE) {
                        pSprites_AnticipationBonusFS[iReelID][GetSymbolRowOnReel(iSetID, iReelID, 11)].QueueStartAnimation(curTime + 250);
                    }
                }
            }
            else {
                // On the final reel, this set's bonus anticipations are reset instead.
                ResetSetBonusAnticipations(iSetID);
            }

            if (bIsFinalReel) {
                m_nBonusTriggerSoundsPlayedForSet[iSetID] = 0;
            }

        }

        /// <summary>
        /// Plays the shared reel-stop sample from the base asset map; small sets use
        /// PlaySmallReelStop instead.
        /// </summary>
        protected void PlayReelStop() {
            assetMap_HydraBase.pSample_reelstop.Play();
        }

        /// <summary>
        /// When insta-spins are off, drops the set's pending full-reel anticipation actions, hides
        /// it, and queues its animation stop and particle kill for the current time. The
        /// anticipation sound is stopped either way.
        /// </summary>
        protected void StopReelAnticipation(int iSetID, int iReelID) {
            float curTime = PhantomUtil.PhantomGetTimeMS();
            if (bInstaSpinsEnabled == false) {
                pSprites_FullReelAnticipation[iSetID].ClearActionsQueue();
                pSprites_FullReelAnticipation[iSetID].SetFadeLevel(0f);
                pSprites_FullReelAnticipation[iSetID].QueueStopAnimation(curTime);
                pSprites_FullReelAnticipation[iSetID].QueueKillParticles(curTime);
            }

            StopAnticipationSound();
        }

        protected void StopAnticipationSound() {
            //Stop the Anticipation sound.
            if (GetAnticipationSound() != null){
                 GetAnticipationSound().Stop();
            }
        }


        /// <summary>
        /// For each row of the reel showing image 11, attaches that reel and row's trigger overlay
        /// and marks the symbol dirty. The overlay comes from the free-spin table, the large table,
        /// or the small table, which is also indexed by set.
        /// </summary>
        private void AddBonusTriggerParticles(int iSetID, int iReelID){
            int iSymbolLoop = 0;
            HydraReelSet pCurReelSet = this.GetReelSet(iSetID);
            for (iSymbolLoop = 1; iSymbolLoop < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1; iSymbolLoop++) {
                if (pCurReelSet.GetSymbolImageIndex(iReelID, iSymbolLoop) == 11)
                {
                        if (iSetID == CONST_INT_EP_FREE)
                        {
                            pCurReelSet.GetReel(iReelID).GetReelSymbol(iSymbolLoop).AddOverlayAnimationSprite(pSprites_FreeSpinsBonusTrigger[iReelID][iSymbolLoop]);
                        }
                        else if (iSetID == CONST_INT_EP_LARGE) {
                            pCurReelSet.GetReel(iReelID).GetReelSymbol(iSymbolLoop).AddOverlayAnimationSprite(pSprites_BonusLargeTrigger[iReelID][iSymbolLoop]);
                        }
                        else{
                            pCurReelSet.GetReel(iReelID).GetReelSymbol(iSymbolLoop).AddOverlayAnimationSprite(pSprites_BonusSmallTrigger[iReelID][iSymbolLoop][iSetID]);
                        }
                        pCurReelSet.GetReel(iReelID).GetReelSymbol(iSymbolLoop).SetSymbolAsDirty();
                    }
                }
        }

        /// <summary>
        /// Outside free spins, a sound plays only on reels 0, 2 and 4, and only when reel/2 equals
        /// the number of bonus sounds already played on this set. Reel 0 with 0 played gives
        /// trigger 1, reel 2 with 1 gives trigger 2, and reel 4 with 2 gives trigger 3. Reel 2 with
        /// 0 played gives nothing.
        /// </summary>
        private void DoBonusLandingSounds(int iSetID, int iReelID) {
            
             if (!m_bDoingFreeSpins) {
                if (iReelID / 2 == m_nBonusTriggerSoundsPlayedForSet[iSetID]) {
                    switch (iReelID)
                    {
                        case 0: this.assetMap_EpicMonopoly.pSample_EpicTrigger1.Play(); break;
                        case 2: this.assetMap_EpicMonopoly.pSample_EpicTrigger2.Play(); break;
                         case 4: this.assetMap_EpicMonopoly.pSample_EpicTrigger3.Play(); break;
                    }
                }
            } else if (iReelID - m_nBonusTriggerSoundsPlayedForSet[iSetID] <= 2){
                // In free spins, any reel plays as long as its index exceeds the prior count by at
                // most 2; for example, reel 3 after one sound (3-1=2) plays trigger 2. Reels 0 and
                // 1 map to trigger 1, reels 2 and 3 to trigger 2, and reel 4 to trigger 3.
                switch (iReelID)
                {
                    case 0 :
                    case 1 : this.assetMap_EpicMonopoly.pSample_EpicTrigger1.Play(); break;
                    case 2 :
                    case 3 : this.assetMap_EpicMonopoly.pSample_EpicTrigger2.Play(); break;
                    case 4: this.assetMap_EpicMonopoly.pSample_EpicTrigger3.Play(); break;
                }
            }
        }


        /// <summary>
        /// Flags the given set and every set above it, up to index 4, as anticipating; for example,
        /// set 2 flags sets 2, 3 and 4.
        /// </summary>
        protected virtual void SetDoingAnticipationsOnCurrentAndFurtherSets(int iCurSetID){
            int iCurSetIDThatPossiblyBecomesAnticipation;

            for (iCurSetIDThatPossiblyBecomesAnticipation = iCurSetID; iCurSetIDThatPossiblyBecomesAnticipation < 5; iCurSetIDThatPossiblyBecomesAnticipation++) {
                bDoingAnticipationOnSet[iCurSetIDThatPossiblyBecomesAnticipation] = true;
            }
        }
        /// <summary>
        /// Adds up bonus symbols on reels 0 through iCurReelID-1. The adjacency break would stop at
        /// the first reel whose running total differs from the number of reels counted so far.
        /// GameDoesAdjacentBonusTriggers returns false, so every earlier reel is summed.
        /// </summary>
        protected int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(int iSetID, int iCurReelID){
            int iNumberOfBonusSymbolsOnReelsAnticipatedEarlier = 0;
            int iReelLoop = 0;

            for (iReelLoop = 0; iReelLoop < iCurReelID; iReelLoop++) {
                iNumberOfBonusSymbolsOnReelsAnticipatedEarlier += GetNumberOfBonusSymbolsOnReel(iSetID, iReelLoop);
                if (this.GameDoesAdjacentBonusTriggers()){
                    if (iReelLoop + 1 != iNumberOfBonusSymbolsOnReelsAnticipatedEarlier){
                        break;
                    }
                }
            }
            return iNumberOfBonusSymbolsOnReelsAnticipatedEarlier;
        }

        protected bool GameDoesAdjacentBonusTriggers(){
            return false;
        }

        /// <summary>
        /// Counts one landing per reel that holds any bonus symbol, however many it holds.
        /// </summary>
        protected virtual void HandlePossibilityOfBonusSymbolLandingForSmallSets(int iSetID, int iReelID){
            if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0) {
                ++iNumberOfBonusSymbolsLandedOnSet[iSetID];
            }
        }

        protected virtual void PlaySmallReelStop() {
            assetMap_EpicMonopoly.pSample_REELSTOP_GRP_REELS.Play();
        }

        /// <summary>
        /// The small-set counterpart of HandleReelLandedEvent. It applies epic wilds and clears
        /// transfer overlays, counts bonus landings, and plays the small reel stop when allowed. It
        /// chains to the next reel unless an earlier set is still anticipating, and on the final
        /// reel it hands the stop on to the next small set.
        /// </summary>
        protected virtual void HandleReelLandedEventForSmallSet(int iSetID, int iReelID)  {
            HydraReelSet pReelSet = pListReelSets.At(iSetID);
            bool bFinalReelOfCurSet = iReelID == iNumberOfReels - 1;
            float curTime = PhantomUtil.PhantomGetTimeMS();
            int iSymbolLoop = 0;

            SetEpicWildsSymbolTypes(iSetID, iReelID);
            ClearTransferOverlaysAndSetSymbolTypes(iSetID, iReelID);

            // Uses the same reach test as the large set, but with this set's own count; with 5
            // reels and none landed, reel 3 gives 5-3+0=2 and is skipped.
            if (pReelSet.GetNumberOfReels() - iReelID + iNumberOfBonusSymbolsLandedOnSet[iSetID] > 2) {
                HandlePossibilityOfBonusSymbolLandingForSmallSets(iSetID, iReelID);
            }

            if (ShouldPlaySmallReelStopSound(iSetID, iReelID)) {
                //Sound
                PlaySmallReelStop();
            }

            // While an earlier set is still anticipating, later reels here are not stopped. They
            // wait for StopFirstSpinningReelOnSet, which is called when the previous set's final
            // reel lands.
            if (!bFinalReelOfCurSet && !IsAPreviousReelSetAnticipating(iSetID))  {
                pListReelSets.At(iSetID).StopReel(iReelID + 1, fBaseReelStopTime);
            }
            else if (bFinalReelOfCurSet) {
                // Small bot is the last small set, so its final reel ends set anticipation
                // everywhere.
                if (iSetID == Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_BOT) {
                    if (bDoingSetAnticipation){
                        bDoingSetAnticipation = false;
                        StopAllAnticipations();
                    }
                }

                // If set anticipation is still running, it moves on to the next set.
                if (bDoingSetAnticipation) {
                    DoSetAnticipation(iSetID + 1);
                }

                DoFinalReelAnticipationCleanup(iSetID, iReelID);

                // Starts the next small set, if there is one and its last reel's
                // GetOKToStopSpinning is false, and marks that set as having started stopping.
                if (iSetID < EpicMonopolySlotGame.CONST_INT_EP_SMALL_THE_LAST_SMALL_SET && !GetReelSet(iSetID + 1).GetReel(Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1).GetOKToStopSpinning()) {
                    StopFirstSpinningReelOnSet(iSetID + 1);
                    bHasStartedStopping[iSetID + 1] = true;
                }
                bDoingAnticipationOnSet[iSetID] = false;
            }

            if (!bFinalReelOfCurSet)  {
                // Rows 1 through CONST_INT_NUMBER_OF_REELS - 2 are scanned; each row holding image
                // 11 queues its small-set bonus anticipation for 250 ms after landing.
                for (iSymbolLoop = 1; iSymbolLoop < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1; iSymbolLoop++) {
                    if (GetReelSet(iSetID).GetSymbolImageIndex(iReelID, iSymbolLoop) == 11) {
                        pSprites_AnticipationBonusSmall[iReelID][iSymbolLoop][iSetID].QueueStartAnimation(curTime + 250);
                    }
                }

                // Uses the same reel-3 rule as the large set: a counter of 2 plus image 11 on reel
                // 2 starts anticipation on reel 4. Here the counter has not yet been bumped for
                // this reel, because the increment comes after this check.
                if (iReelID == 3 && m_nBonusTriggerSoundsPlayedForSet[iSetID] == 2){
                    for (iSymbolLoop = 1; iSymbolLoop < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1; iSymbolLoop++) {
                        if (GetReelSet(iSetID).GetSymbolImageIndex(iReelID - 1, iSymbolLoop) == 11) {
                            DoReelAnticipation(iSetID, iReelID + 1);
                        }
                    }
                }
            }
            else{
                ResetSetBonusAnticipations(iSetID);
            }


            if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 11) > 0) {
                DoBonusLandingSounds(iSetID, iReelID);
                ++m_nBonusTriggerSoundsPlayedForSet[iSetID];
            }

            if (bFinalReelOfCurSet) {
                m_nBonusTriggerSoundsPlayedForSet[iSetID] = 0;
            }
        }






        /// <summary>
        /// A bonus is judged impossible on the last reel and on negative reels. Large and free-spin
        /// sets count bonus symbols on reels 0 to iReelID, while small sets use
        /// GetNumberOfVisibleBonusSymbols. The result is true only for a count above 1 that is not
        /// more than (iReelID+1)/2. Reel 3 with 2 gives 4/2=2, which is not below 2, so true; reel
        /// 2 with 2 gives 3/2=1 &lt; 2, so false.
        /// </summary>
        protected virtual bool IsBonusPossible(int iSetID, int iReelID){
            int iNumberOfBonusSymbolsOnReelsAnticipatedEarlier =0;
            HydraReelSet pReelSetForReel = pListReelSets.At(iSetID);
            if (iReelID >= (pReelSetForReel.GetNumberOfReels() - 1) || iReelID < 0){
                return false;
            }
            if (iSetID == CONST_INT_EP_LARGE || iSetID == CONST_INT_EP_FREE){
                iNumberOfBonusSymbolsOnReelsAnticipatedEarlier = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iReelID + 1);
            } else {
                iNumberOfBonusSymbolsOnReelsAnticipatedEarlier = GetNumberOfVisibleBonusSymbols(iSetID, iReelID);
            }
            return ((((iReelID+1) / 2) < iNumberOfBonusSymbolsOnReelsAnticipatedEarlier) ? false : iNumberOfBonusSymbolsOnReelsAnticipatedEarlier > 1);
        }


        /// <summary>
        /// Counts at most one bonus symbol per reel over reels 0 to iReelID in the final spin
        /// symbols, scanning rows from 1 and stopping at the first hit. For small sets, it then
        /// adds every transferred bonus symbol on reels from iReelID+2 to the end. For example,
        /// iReelID 1 checks final symbols on reels 0 and 1 and transferred symbols on reels 3 and
        /// 4.
        /// </summary>
        protected virtual int GetNumberOfVisibleBonusSymbols(int iSetID, int iReelID){
            int iCount = 0;
            int iReelLoop,iSymbolLoop;
            bool bBonusSymbolFound = false;
            HydraSymbol pSymbol;
            HydraReelSet pReelSetToCheck = pListReelSets.At(iSetID);
            for (iReelLoop = 0; iReelLoop <= iReelID; ++iReelLoop) {
                bBonusSymbolFound = false;
                for (iSymbolLoop = 1; !bBonusSymbolFound && iSymbolLoop < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1; ++iSymbolLoop) {
                    if (iFinalSpinSymbols[iSetID][iReelLoop][iSymbolLoop].IsBonusSymbol()) {
                        bBonusSymbolFound = true;
                        ++iCount;
                    }
                }
            }
            if (iSetID != CONST_INT_EP_LARGE && iSetID != CONST_INT_EP_FREE)
            {
                for (iReelLoop = iReelID + 2; iReelLoop < pReelSetToCheck.GetNumberOfReels(); ++iReelLoop)
                {
                    for (iSymbolLoop = 1; iSymbolLoop < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1; ++iSymbolLoop) {
                        pSymbol = iTransferredSymbols[iSetID][iReelLoop][iSymbolLoop];
                        if (pSymbol != null && pSymbol.IsBonusSymbol()) {
                            ++iCount;
                        }
                    }
                }
            }

            return iCount;
        }


        /// <summary>
        /// Counts this reel toward both the overall and the per-set bonus landing totals, then
        /// chains the reel stops.
        /// </summary>
        protected void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID) {
            HydraReelSet pReelSetForReel = pListReelSets.At(iSetID);
            bool bFinalReelOfCurSet = iReelID == iNumberOfReels - 1;

            if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0) {
                ++iNumberOfBonusSymbolsLanded;
                ++iNumberOfBonusSymbolsLandedOnSet[iSetID];
            }

            // The next reel stops unless an earlier set is anticipating. Even then, it stops when
            // it is the last reel, that is, when iReelID+1 equals CONST_INT_NUMBER_OF_REELS-1.
            if (!bFinalReelOfCurSet && (!IsAPreviousReelSetAnticipating(iSetID) ||(iReelID + 1 == Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_NUMBER_OF_REELS - 1))) {
                pReelSetForReel.StopReel(iReelID + 1, fBaseReelStopTime);
            }
            else if (bFinalReelOfCurSet){
                // Unlike the small-set handler, this ends set anticipation without first checking
                // whether it was on.
                if (iSetID == Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_BOT) {
                    bDoingSetAnticipation = false;
                    StopAllAnticipations();
                }

                if (bDoingSetAnticipation) {
                    DoSetAnticipation(iSetID + 1);
                }

                DoFinalReelAnticipationCleanup(iSetID, iReelID);

                // Starts the next set only when that set is flagged as anticipating and this set
                // comes before the last small set.
                if (bDoingAnticipationOnSet[iSetID + 1] && iSetID < Hydra.EpicMonopoly.EpicMonopolySlotGame.CONST_INT_EP_SMALL_THE_LAST_SMALL_SET) {
                    StopFirstSpinningReelOnSet(iSetID + 1);
                    bHasStartedStopping[iSetID + 1] = true;
                }

                //Mark this set as not anticipating.
                bDoingAnticipationOnSet[iSetID] = false;
            }
        }

        /// <summary>
        /// Finds the lowest-index reel still spinning, stops only that reel, and returns; if every
        /// reel is done, nothing happens. Under set-wide anticipation, or when this set is not
        /// flagged, it uses the base stop time; otherwise it uses GetAnticipationStopDelay().
        /// </summary>
        protected virtual void StopFirstSpinningReelOnSet(int iSetID){
            HydraReelSet pReelSet = pListReelSets.At(iSetID);
            int iReelLoop;
            for (iReelLoop = 0; iReelLoop < pReelSet.GetNumberOfReels(); ++iReelLoop) {
                if (!pReelSet.IsReelDoneSpinning(iReelLoop)) {
                    if (bDoingSetAnticipation || !bDoingAnticipationOnSet[iSetID]) {
                        pReelSet.StopReel(iReelLoop, fBaseReelStopTime);
                    } else {
                        pReelSet.StopReel(iReelLoop, GetAnticipationStopDelay());
                    }
                    break;
                }
            }
        }
    }
}
