/*
 * Runs a paged paytable overlay for a slot game. Pages are either textures shown on one shared
 * sprite or separate page sprites, and layered extra elements, animating symbols and pay-text
 * blocks are each tied to a page number. Slot events open the overlay and drive external
 * navigation, while buttons in a palette step the page index with wraparound; every page change
 * pushes the index to all element lists and then swaps the displayed page. An integer state goes
 * from opening (1) to open (2), and from closing (3) to closed (4), each step taken when the
 * sprite's queued actions finish. Update advances that state and the sprite's offset from its
 * resting place, which elements follow while transitioning; Draw paints the page sprite and, only
 * while open or transitioning, the layers.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychart
    {
        /// <summary>
        /// The sprite actually drawn as the current page. In texture mode it is one sprite whose
        /// texture is swapped; in sprite mode it is replaced by the page sprite for the current
        /// index.
        /// </summary>
        protected PhantomSprite pSprite_Payglass;

        protected PhantomArrayList<PhantomTexture> pList_PayglassDrawables = new PhantomArrayList<PhantomTexture>();
        protected List<PhantomSprite> pList_PayglassPageSprites = new List<PhantomSprite>();                                        //Replaces the PhantomTexture list
        /// <summary>
        /// Zero-based page index, wrapped into the range of whichever page list the mode selects.
        /// </summary>
        protected int m_iCurrentPaychartIndex;
        protected bool bUsingSpritesAsPages;                                                                                        //Used for determining whether to process the PhantomTextures or the sprites

        protected float fMoveDuration;
        protected float fFadeDuration;
        protected bool isTransitioning;

        /// <summary>
        /// Resting rectangle of the open paychart; its center is the move target on open and the
        /// reference point for the transition offset.
        /// </summary>
        protected PhantomRect prPayglassDrawRect = new PhantomRect(0, 0, 1, 1);
        /// <summary>
        /// Rectangle whose center the paychart slides in from on open and out to on close.
        /// </summary>
        protected PhantomRect pRect_OffScreen = new PhantomRect(0, 0, 1, 1);
        /// <summary>
        /// Sprite midpoint minus the draw-rect center, recomputed each frame while opening or
        /// closing and applied to the layered elements.
        /// </summary>
        protected PhantomPoint pPoint_MovingOffset = new PhantomPoint();

        protected HydraPhantomButtonPalette pPalette_PayglassNavigation;
        /// <summary>
        /// Indexed by button type; four slots while only types 0 to 2 get handlers and names.
        /// </summary>
        protected HydraPhantomButton[] pButtons_Navigation = new HydraPhantomButton[4];

        protected PhantomArrayList<HydraPaychartElement> pList_BkgdLayerElements = new PhantomArrayList<HydraPaychartElement>();
        protected PhantomArrayList<HydraPaychartElement> pList_AnimatingSymbols = new PhantomArrayList<HydraPaychartElement>();
        protected PhantomArrayList<HydraPaychartDynamicPayout> pList_DynamicPayouts = new PhantomArrayList<HydraPaychartDynamicPayout>();
        protected PhantomArrayList<HydraPaychartElement> pList_PreButtonLayerElements = new PhantomArrayList<HydraPaychartElement>();
        protected PhantomArrayList<HydraPaychartElement> pList_TopLayerElements = new PhantomArrayList<HydraPaychartElement>();

        protected PhantomSample pSample_PaychartOpen;

        /// <summary>
        /// 1 opening, 2 open (navigation input accepted), 3 closing, 4 closed; starts at 0, so
        /// nothing but the page sprite is drawn before the first open.
        /// </summary>
        protected int ePaychartState;

        public HydraPaychart()
        {
            // Both calls are virtual and run from the base constructor, so overrides execute
            // before a derived constructor's body.
            InitAssets();
            AddSlotEventListeners();
        }

        protected virtual void AddSlotEventListeners()
        {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleOpenPaycharts);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandleExternalPreviousButton);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleExternalReturnToGameButton);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleExternalNextButton);
        }

        public virtual void RemoveSlotEventListeners()
        {
            // Removes exactly the four event/handler pairs registered in AddSlotEventListeners.
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleOpenPaycharts);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandleExternalPreviousButton);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleExternalReturnToGameButton);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleExternalNextButton);
        }

        public virtual void InitAssets()
        {
            InitButtons();
        }

        public virtual void InitButtons()
        {
            pPalette_PayglassNavigation = new HydraPhantomButtonPalette();
            pPalette_PayglassNavigation.SetActive(true);
            pPalette_PayglassNavigation.SetVisible(true);
        }

        public void ActivateNavigationButton(int iButtonType, PhantomTexture[] pTextures, PhantomRect prMouseOver, 
                                                PhantomPoint ppMidPosition, PhantomSample[] sample_ButtonSounds)
        {
            // pTextures must hold at least four textures, passed to the button in index order 0 to
            // 3.
            HydraPhantomButton newButton = new HydraPhantomButton(prMouseOver, ppMidPosition, pTextures[0], pTextures[1], pTextures[2], pTextures[3]);
			// Type 3 or any unmapped type gets a null handler and an empty control name.
			newButton.buttonEventHandler = GetButtonHandler(iButtonType);
            newButton.SetControlName( GetButtonControlName(iButtonType) );

            newButton.SetEnabled(true);
            newButton.SetVisible(true);

            //sounds
            if (sample_ButtonSounds != null)
            {
                // When sounds are given, the array needs at least three entries.
                newButton.SetEventSounds(sample_ButtonSounds[0], sample_ButtonSounds[1], sample_ButtonSounds[2]);
            }

            //hotkeys
            uint iKeybind = GetButtonKeyBind(iButtonType);
            // Values of 256 or more mean no hotkey; since GetButtonKeyBind returns 256 for every
            // type, no keybind is set.
            if (iKeybind < 256u)
            {
                newButton.SetKeybind(iKeybind);
            }

            // iButtonType also indexes this four-slot array, so it must be 0 to 3.
            pButtons_Navigation[iButtonType] = newButton;
            pPalette_PayglassNavigation.AddButton(newButton, true);
        }

        protected HydraPhantomButton.HandleButtonEvent GetButtonHandler(int iButtonType)
        {
            switch (iButtonType)
            {
                case 0:
                    return HandlePreviousButton;

                case 1:
                    return HandleReturnToGameButton;

                case 2:
                    return HandleNextButton;

                default:
                    return null;
            }
        }

        protected string GetButtonControlName(int iButtonType)
        {
            switch (iButtonType)
            {
                case 0:
                    return "Previous";

                case 1:
                    return "ReturnToGame";

                case 2:
                    return "Next";

                default:
                    return string.Empty;
            }
        }

        protected uint GetButtonKeyBind(int iButtonType)
        {
            switch (iButtonType)
            {
                case 0:
                    return 256u;

                case 1:
                    return 256u;

                case 2:
                    return 256u;

                default:
                    return 256u;
            }
        }

        public virtual void SetPaychartOpenSound(PhantomSample pSampleIn)
        {
            pSample_PaychartOpen = pSampleIn;
        }

        /// <summary>
        /// Each call appends the texture and builds a fresh sprite from it, replacing the previous
        /// one, and switches to texture mode; the mode flag reflects only the last page-adding
        /// call.
        /// </summary>
        public virtual void AddPaychartPage(PhantomTexture texture)
        {
            pList_PayglassDrawables.Add(texture);

            pSprite_Payglass = new PhantomSprite();
            pSprite_Payglass.CreateFromPhantomTexture(texture);

            bUsingSpritesAsPages = false;
        }

        /// <summary>
        /// Appends the sprite and makes it current, switching to sprite mode.
        /// </summary>
        public virtual void AddPaychartPageSprite(PhantomSprite sprite)
        {
            pList_PayglassPageSprites.Add(sprite);

            pSprite_Payglass = sprite;

            bUsingSpritesAsPages = true;
        }

        /// <summary>
        /// Builds a white word-wrapped text block for one page, one line per symbol count whose pay
        /// is positive, highest count first.
        /// </summary>
        public virtual void AddDynamicSymbolPay(PhantomRect pRect, int iPage, int[] iPays, int iAlignment, PhantomFont pFont)
        {
            string pText = String.Empty;

            //Create the text string from the provided pays
            int i = iPays.Length;

		    bool firstPass = true;
		    // i runs from the array length down to 1 and is used as the count, with iPays[i - 1]
		    // its pay. For iPays = {0, 0, 5, 20, 100} the text is "5 100\n4 20\n3 5"; zero or
		    // negative pays add no line.
		    for (i = iPays.Length; i > 0; i--)
		    {
			    if (iPays[i - 1] > 0)
			    {
                    // The newline goes before every line except the first written, so the text has
                    // no trailing break.
                    if (firstPass)
                    {
                        firstPass = false;
                    }
                    else
                    {
                        pText += "\n";
                    }

                    pText += i + " " + iPays[i - 1];
			    }
		    }

            PhantomWordWrapText pWordWrapText = new PhantomWordWrapText(pFont, pRect);
            pWordWrapText.SetTextOrientation(iAlignment);
            pWordWrapText.SetText(pText);
            pWordWrapText.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));

            HydraPaychartDynamicPayout pPayoutIn = new HydraPaychartDynamicPayout();
            pPayoutIn.SetText(pWordWrapText);
            pPayoutIn.SetPageToDraw(iPage);

            pList_DynamicPayouts.Add(pPayoutIn);
        }

        public virtual void ClearDynamicPayoutsList()
        {
            pList_DynamicPayouts.Clear();
        }

        public virtual void AddAnimatingSymbol(PhantomSprite sprite, PhantomRect MOrect, int page, NewPhantomParticleSystem particle, 
                                                    bool showOnAllPages)
        {
            HydraPaychartAnimatingSymbol pSymbolIn = new HydraPaychartAnimatingSymbol(sprite);
            pSymbolIn.SetRect(MOrect);
            pSymbolIn.SetPageToDraw(page);
            pSymbolIn.SetShowOnAllPages(showOnAllPages);

            if (particle != null)
            {
                pSymbolIn.AddParticleToAnimatingSymbol(particle);
            }

            // Animating symbols keep their own list, drawn between the background layer and the
            // dynamic payouts.
            pList_AnimatingSymbols.Add(pSymbolIn);
        }

        public virtual void ClearAnimatingSymbolsList()
        {
            pList_AnimatingSymbols.Clear();
        }

        public virtual void AddElementSprite(PhantomSprite sprite, PhantomRect rect, int page, bool showOnAllPages, int whichLayer)
        {
            HydraPaychartElement element = new HydraPaychartElement();
            element.SetSprite(sprite);
            element.SetRect(rect);
            element.SetPageToDraw(page);
            element.SetShowOnAllPages(showOnAllPages);

            AddElementToLayer(element, whichLayer);
        }

        public virtual void AddElementTexture(PhantomTexture texture, PhantomRect rect, int page, bool showOnAllPages, int whichLayer)
        {
            HydraPaychartElementTexture element = new HydraPaychartElementTexture(texture);
            element.SetRect(rect);
            element.SetPageToDraw(page);
            element.SetShowOnAllPages(showOnAllPages);

            AddElementToLayer(element, whichLayer);
        }

        public virtual void AddElementAnimatingTileMap(AnimatingTileMap animTileMap, PhantomRect rect, int page, bool showOnAllPages, int whichLayer)
        {
            HydraPaychartElementAnimatingTileMap element = new HydraPaychartElementAnimatingTileMap(animTileMap);
            element.SetRect(rect);
            element.SetPageToDraw(page);
            element.SetShowOnAllPages(showOnAllPages);

            AddElementToLayer(element, whichLayer);
        }

        public virtual void AddElementParticleSystem(PhantomParticleSystem particle, PhantomRect rect, int page, bool showOnAllPages, int whichLayer)
        {
            HydraPaychartElementParticleSystem element = new HydraPaychartElementParticleSystem(particle);
            element.SetRect(rect);
            element.SetPageToDraw(page);
            element.SetShowOnAllPages(showOnAllPages);

            AddElementToLayer(element, whichLayer);
        }

        /// <summary>
        /// Layer 0 is drawn first, 1 just before the navigation buttons, 2 above them; any other
        /// layer value adds the element nowhere.
        /// </summary>
        protected virtual void AddElementToLayer(HydraPaychartElement element, int layer)
        {
            switch (layer)
            {
                case 0:
                    pList_BkgdLayerElements.Add(element);
                    break;

                case 1:
                    pList_PreButtonLayerElements.Add(element);
                    break;

                case 2:
                    pList_TopLayerElements.Add(element);
                    break;
            }
        }

        public virtual void ClearBkgdLayerObjects()
        {
            pList_BkgdLayerElements.Clear();
        }

        public virtual void ClearPreButtonLayerObjects()
        {
            pList_PreButtonLayerElements.Clear();
        }

        public virtual void ClearTopLayerObjects()
        {
            pList_TopLayerElements.Clear();
        }

        /// <summary>
        /// Restarts at page 0, queues a fade-in and a slide from the off-screen center to the
        /// draw-rect center starting at the same time, and enters state 1.
        /// </summary>
        protected virtual void HandleOpenPaycharts(SlotEvent e)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            //Play the sound
            if (pSample_PaychartOpen != null)
            {
                pSample_PaychartOpen.Play();
            }

            //Set the current index back to 0 so the opening of the paychart always goes to the first page
            m_iCurrentPaychartIndex = 0;

            //make sure the paychart is on the first page
            ChangePaychartPage();

            //Do the opening effect
            if (pSprite_Payglass != null)
            {
                //Get rid of any remaining queued actions
                pSprite_Payglass.ClearActionsQueue();

                pSprite_Payglass.QueueFade(fTime, pSprite_Payglass.GetFadeLevel(), 1.0f, fFadeDuration);
                // Fade and move share the start time, so they run in parallel; the move's length
                // is the duration set with the off-screen rect.
                pSprite_Payglass.QueueMove(fTime, pRect_OffScreen.Center(), prPayglassDrawRect.Center(), fMoveDuration);

                //Wont do anything if not needed
                if (!bUsingSpritesAsPages)
                {
                    // Only texture mode resizes the shared sprite to the draw rect; page sprites
                    // keep their own size.
                    pSprite_Payglass.SetDesiredDimensions(prPayglassDrawRect.w, prPayglassDrawRect.h);
                }

                // The state only changes when a page sprite exists, so with no pages the overlay
                // never reaches the open state.
                ePaychartState = 1;
            }

            //Make sure any paychart element sprites are positioned in the same page as the paychart see ticket 52890
            SetPageOnExtraElements();
        }

        protected virtual void HandleExternalPreviousButton(SlotEvent e)
        {
            // The button handlers ignore their event argument, so null stands in for a click.
            HandlePreviousButton(null);
        }

        protected virtual void HandleExternalReturnToGameButton(SlotEvent e)
        {
            HandleReturnToGameButton(null);
        }

        protected virtual void HandleExternalNextButton(SlotEvent e)
        {
            HandleNextButton(null);
        }

        /// <summary>
        /// Steps back one page, wrapping from page 0 to the last page of the active list; then the
        /// page change is pushed and the sprite is centered with no move animation.
        /// </summary>
        protected virtual void HandlePreviousButton(ButtonEvent e)
        {
            m_iCurrentPaychartIndex--;

            if (m_iCurrentPaychartIndex < 0)
            {
                if (!bUsingSpritesAsPages)
                {
                    m_iCurrentPaychartIndex = pList_PayglassDrawables.Size() - 1;
                }
                else
                {
                    m_iCurrentPaychartIndex = pList_PayglassPageSprites.Count - 1;
                }
            }

            SetPageOnExtraElements();

            pSprite_Payglass.SetMidPosition(prPayglassDrawRect.Center());
        }

        /// <summary>
        /// Steps forward one page, wrapping to 0 once the index reaches the active list's length;
        /// e.g. with 3 pages, index 2 becomes 3 and then 0.
        /// </summary>
        protected virtual void HandleNextButton(ButtonEvent e)
        {
            m_iCurrentPaychartIndex++;

            if (!bUsingSpritesAsPages)
            {
                if (m_iCurrentPaychartIndex == pList_PayglassDrawables.Size())
                {
                    m_iCurrentPaychartIndex = 0;
                }
            }
            else
            {
                if (m_iCurrentPaychartIndex == pList_PayglassPageSprites.Count)
                {
                    m_iCurrentPaychartIndex = 0;
                }
            }

            SetPageOnExtraElements();

            pSprite_Payglass.SetMidPosition(prPayglassDrawRect.Center());
        }

        /// <summary>
        /// Resets to page 0 and queues the slide out followed by the fade. The state-3 check stops
        /// repeated presses during the close from restarting the animation.
        /// </summary>
        protected virtual void HandleReturnToGameButton(ButtonEvent e)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            m_iCurrentPaychartIndex = 0;
            SetPageOnExtraElements();

            if (pSprite_Payglass != null && ePaychartState != 3)
            {
                //Get rid of any remaining queued actions
                pSprite_Payglass.ClearActionsQueue();
                // The clear also dropped the change to page 0, so it is queued again.
                ChangePaychartPage();

                pSprite_Payglass.QueueMove(fTime, prPayglassDrawRect.Center(), pRect_OffScreen.Center(), fMoveDuration);
                // The fade starts after the move ends: opening at 1000 ms with a 500 ms move, the
                // fade starts at 1500 ms.
                fTime += fMoveDuration;
                pSprite_Payglass.QueueFade(fTime, pSprite_Payglass.GetFadeLevel(), 0.0f, fFadeDuration);

                ePaychartState = 3;
            }
        }

        /// <summary>
        /// Every element in all five lists is told the current page, including the always-shown
        /// ones, before the page itself is changed.
        /// </summary>
        protected virtual void SetPageOnExtraElements()
        {
            int i;
            for (i = 0; i < pList_BkgdLayerElements.Size(); i++)
            {
                if (pList_BkgdLayerElements[i] != null)
                {
                    pList_BkgdLayerElements[i].ChangeCurrentPage(m_iCurrentPaychartIndex);
                }
            }

            for (i = 0; i < pList_AnimatingSymbols.Size(); i++)
            {
                if (pList_AnimatingSymbols[i] != null)
                {
                    pList_AnimatingSymbols[i].ChangeCurrentPage(m_iCurrentPaychartIndex);
                }
            }

            for (i = 0; i < pList_DynamicPayouts.Size(); i++)
            {
                if (pList_DynamicPayouts[i] != null)
                {
                    pList_DynamicPayouts[i].ChangeCurrentPage(m_iCurrentPaychartIndex);
                }
            }

            for (i = 0; i < pList_PreButtonLayerElements.Size(); i++)
            {
                if (pList_PreButtonLayerElements[i] != null)
                {
                    pList_PreButtonLayerElements[i].ChangeCurrentPage(m_iCurrentPaychartIndex);
                }
            }

            for (i = 0; i < pList_TopLayerElements.Size(); i++)
            {
                if (pList_TopLayerElements[i] != null)
                {
                    pList_TopLayerElements[i].ChangeCurrentPage(m_iCurrentPaychartIndex);
                }
            }

            ChangePaychartPage();
        }

        /// <summary>
        /// Texture mode queues a texture swap on the shared sprite at the current time; sprite mode
        /// replaces the current sprite with the page sprite at once and centers it on the draw
        /// rect. The index must lie within the active list.
        /// </summary>
        protected virtual void ChangePaychartPage()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bUsingSpritesAsPages)
            {
                if (pList_PayglassDrawables.At( m_iCurrentPaychartIndex ) != null)
                {
                    pSprite_Payglass.QueueChangeTexture(fTime, pList_PayglassDrawables.At(m_iCurrentPaychartIndex));
                }
            }
            else
            {
                if (pList_PayglassPageSprites[m_iCurrentPaychartIndex] != null)
                {
                    pSprite_Payglass = pList_PayglassPageSprites[m_iCurrentPaychartIndex];
                    pSprite_Payglass.SetMidPosition(prPayglassDrawRect.Center());
                }
            }
        }

        public virtual void SetPayglassDrawRect(PhantomRect pRect)
        {
            // Both rects get copies of pRect, so unless SetOffScreenDrawRectAndMoveDuration is
            // called afterwards, the open and close moves have no distance.
            prPayglassDrawRect = new PhantomRect(pRect.x, pRect.y, pRect.w, pRect.h);
            pRect_OffScreen = new PhantomRect(pRect.x, pRect.y, pRect.w, pRect.h);

            if (pSprite_Payglass != null)
            {
                pSprite_Payglass.SetMidPosition(pRect.Center());
            }
        }

        public void SetOffScreenDrawRectAndMoveDuration(PhantomRect pRect, float fDuration)
        {
            pRect_OffScreen = new PhantomRect(pRect.x, pRect.y, pRect.w, pRect.h);
            fMoveDuration = fDuration;

            if (pSprite_Payglass != null)
            {
                // Parks the sprite at the off-screen center, where the opening slide starts.
                pSprite_Payglass.SetMidPosition(pRect.Center());
            }
        }

        public void SetFadeDuration(float fDuration)
        {
            fFadeDuration = fDuration;
        }

        /// <summary>
        /// Navigation buttons take input only when fully open (state 2); the method always returns
        /// false.
        /// </summary>
        public virtual bool HandleInput()
        {
            if (ePaychartState == 2)
            {
                if (pPalette_PayglassNavigation != null)
                {
                    pPalette_PayglassNavigation.Update();
                }
            }

            return false;
        }

        public virtual void Update()
        {
            // The state update runs first, so the offset the elements apply below is this frame's.
            UpdatePaychartState();

            UpdatePaychartElements(pList_BkgdLayerElements);
            UpdatePaychartElements(pList_AnimatingSymbols);
            UpdatePaychartElements(pList_PreButtonLayerElements);
            UpdatePaychartElements(pList_TopLayerElements);

            UpdatePaychartDynamicPayouts(pList_DynamicPayouts);
        }

        protected virtual void UpdatePaychartElements(PhantomArrayList< HydraPaychartElement > paychartStuff)
        {
            for (int i = 0; i < paychartStuff.Size(); i++)
            {
                if (paychartStuff[i] != null)
                {
                    // Elements update every frame, but the offset is applied only while
                    // isTransitioning is set, and that flag is cleared only when closing finishes.
                    paychartStuff[i].Update();

                    if (isTransitioning == true)
                    {
					    paychartStuff[i].UpdateOffset( pPoint_MovingOffset );
                    }
                }
            }
        }

        protected virtual void UpdatePaychartDynamicPayouts(PhantomArrayList<HydraPaychartDynamicPayout> paychartStuff)
        {
            for (int i = 0; i < paychartStuff.Size(); i++)
            {
                if (paychartStuff[i] != null)
                {
                    // Dynamic payouts are updated without the transition offset.
                    paychartStuff[i].Update();
                }
            }
        }

        protected virtual void UpdatePaychartState()
        {
            if (pSprite_Payglass != null)
            {
                pSprite_Payglass.Update();
            }

            //Open state
            if (ePaychartState == 1)
            {
                //Since everything else should be moving at the same speed we only have to check the paychart actions
                UpdateTransitionInformation();

                // Only the page sprite's queue is checked, on the basis that the other parts move
                // in step with it.
                if (pSprite_Payglass.ActionsComplete())
                {
                    ePaychartState = 2;
                }
            }
            //Closing state
            else if (ePaychartState == 3)
            {
                UpdateTransitionInformation();

                if (pSprite_Payglass.ActionsComplete())
                {
                    ePaychartState = 4;
                    // The close event is broadcast once, when the closing actions finish, along
                    // with the move to state 4.
                    SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
                    isTransitioning = false;
                }
            }
        }

        public virtual void UpdateTransitionInformation()
        {
            // Offset = sprite midpoint minus draw-rect center; with the sprite at (400, 900) and
            // the center at (400, 300), elements shift by (0, 600).
            pPoint_MovingOffset = pSprite_Payglass.GetMidPosition();
            pPoint_MovingOffset.x -= prPayglassDrawRect.Center().x;
            pPoint_MovingOffset.y -= prPayglassDrawRect.Center().y;
            isTransitioning = true;
        }

        public virtual void Draw()
        {
            if (pSprite_Payglass != null)
            {
                pSprite_Payglass.Draw();
            }

            // Layers draw in order: background, animating symbols, dynamic payouts, pre-button
            // elements, the button palette, then the top layer.
            if (ePaychartState == 2 || isTransitioning == true)
            {
                int i;
                for (i = 0; i < pList_BkgdLayerElements.Size(); i++)
                {
                    if (pList_BkgdLayerElements[i] != null)
                    {
                        pList_BkgdLayerElements[i].Draw();
                    }
                }

                for (i = 0; i < pList_AnimatingSymbols.Size(); i++)
                {
                    if (pList_AnimatingSymbols[i] != null)
                    {
                        pList_AnimatingSymbols[i].Draw();
                    }
                }

                for (i = 0; i < pList_DynamicPayouts.Size(); i++)
                {
                   if (pList_DynamicPayouts[i] != null)
                    {
                        pList_DynamicPayouts[i].Draw();
                    }
                }

                for (i = 0; i < pList_PreButtonLayerElements.Size(); i++)
                {
                    if (pList_PreButtonLayerElements[i] != null)
                    {
                        pList_PreButtonLayerElements[i].Draw();
                    }
                }

                if (pPalette_PayglassNavigation != null)
                {
                    pPalette_PayglassNavigation.Draw(null);
                }

                for (i = 0; i < pList_TopLayerElements.Size(); i++)
                {
                    if (pList_TopLayerElements[i] != null)
                    {
                        pList_TopLayerElements[i].Draw();
                    }
                }
            }
        }
    }
}
