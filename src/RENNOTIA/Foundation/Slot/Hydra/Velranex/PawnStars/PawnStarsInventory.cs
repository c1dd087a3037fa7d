/*
 * Runs a fixed-size item inventory and a twenty-object pick-em round that awards one item plus a
 * prize value, and shows both with Phantom sprites and buttons. The owner builds it, attaches
 * textures and sounds through the Add methods and calls CreatePickemObjects. After that it drives
 * the class every frame with UpdateInventoryLogic, UpdateInventoryGraphics and
 * DrawInventoryGraphics. iInventoryState is the shared state: pick-em callbacks and inventory
 * clicks act only in the states they expect. UpdateInventoryLogic moves a round from fade-in to
 * picking, then to revealing the other prizes, and then either appends the won item or opens the
 * inventory so the player can swap it in. With insta-spins on, fades and waits are skipped and
 * random picks made in code replace the player's.
 */
using UnityEngine;
using System;


using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars
{
    public class PawnStarsInventory
    {
        /// <summary>
        /// Count of filled slots; slots 0 to count minus one are the occupied ones, and the loops
        /// over shown sprites, enabled buttons and held tiles stop at this count.
        /// </summary>
        protected int iNumberOfItemsCurrentlyInInventory;
        /// <summary>
        /// Holds one of the PawnStarsEnums kINV_ values; it decides what a button click or pick-em
        /// callback does and what UpdateInventoryLogic waits for.
        /// </summary>
        protected int iInventoryState;
        /// <summary>
        /// Index of the picked pick-em object, or -1 before a pick in the current round; it indexes
        /// iItemPickemIDs and the darkener array.
        /// </summary>
        protected int iSelectedPickemPrizeID;
        /// <summary>
        /// Prize value of the pick, -1 until one is chosen; GetPickemPrize hands it to the owner.
        /// </summary>
        protected int iSelectedPickemPrizeValue;

        // these buttons are there to allow for swapping an item before using it
        protected HydraPhantomButton[] pButtons_Inventory;

        // these are the buttons that will be used in our pickem game
        protected HydraPickemObject[] pPickemObjects_InventoryPickems;
        /// <summary>
        /// One darkener per pick-em object, centred on that object's button; darkeners light up
        /// only on objects that were not picked, and their positions also place the selection
        /// marker.
        /// </summary>
        protected PhantomSprite[] pSprite_PrizeDarkeners;
        /// <summary>
        /// Item tile shown on each pick-em object for the round, -1 until InitializePickemRound
        /// fills it; the winning entry is what gets added or swapped into the inventory.
        /// </summary>
        protected int[] iItemPickemIDs;
        /// <summary>
        /// Set once the won item has been placed, either appended directly or swapped into a slot;
        /// the owner polls it through PickemRoundReadyToEnd.
        /// </summary>
        protected bool bPickemBonusIsReadyToEnd;

        /// <summary>
        /// Never drawn; it serves only as a timer whose queued dummy actions gate the state changes
        /// in UpdateInventoryLogic through ActionsComplete.
        /// </summary>
        protected PhantomSprite pSprite_Timer;

        // we need these visual cues for items that player can select (for swap or now)
        protected PhantomSprite pSprite_SelectedPrize;
        protected PhantomSprite pSprite_InventoryPickemBG;

        // this is what will show our current inventory items
        protected PhantomSprite[] pSprites_Inventory_Graphics;
        /// <summary>
        /// Supplied by the caller and indexed by slot, so it needs at least as many entries as the
        /// inventory size.
        /// </summary>
        protected PhantomRect[] pRect_InventorySlot_Positions;

        protected PhantomSprite pSprite_InventoryBackground;
        /// <summary>
        /// Shared by every inventory sprite and pick-em object, so an item ID is the same tile
        /// index in both places.
        /// </summary>
        protected PhantomTileMap pTileMap_ItemTileMap;

        protected PhantomSprite pSprite_PickItemText;
        protected PhantomTexture pTexture_Swap;
        protected PhantomTexture pTexture_Sell;

        protected PhantomSample pSample_OnClick;
        protected PhantomSample pSample_Music;

        /// <summary>
        /// Set when a slot is clicked in sale mode and stays true until ResetItemHasBeenSelected
        /// clears it.
        /// </summary>
        protected bool bItemHasBeenSelectedForSale;
        /// <summary>
        /// Tile ID of the item chosen for sale, -1 until a sale pick is made.
        /// </summary>
        protected int iItemPickedForNegotiationBonus;
        /// <summary>
        /// When true, fades and the timer wait are skipped and picks are made at random in code.
        /// </summary>
        bool bInstaSpinsEnabled = false;
        

        /// <summary>
        /// Creates the inventory buttons and item sprites here, but the pick-em objects only in
        /// CreatePickemObjects. The pick-em methods and the per-frame update and draw calls loop
        /// over that array, so it has to exist before any of them run.
        /// </summary>
        public PawnStarsInventory( int iInventorySize, PhantomRect[] pRect_InventoryMidPositions, PhantomTileMap pTileMap_Items )
        {
            pButtons_Inventory = new HydraPhantomButton[iInventorySize];
            pSprites_Inventory_Graphics = new PhantomSprite[iInventorySize];
            pSprite_InventoryBackground = new PhantomSprite();
            pSprite_InventoryPickemBG = new PhantomSprite();
            // Twenty darkeners, one for each of the twenty pick-em objects built later;
            // InitializeArrays fills the array with sprites.
            pSprite_PrizeDarkeners = new PhantomSprite[20];
            pSprite_Timer = new PhantomSprite();
            pSprite_PickItemText = new PhantomSprite();
            pSprite_SelectedPrize = new PhantomSprite();

            pRect_InventorySlot_Positions = pRect_InventoryMidPositions;
            pTileMap_ItemTileMap = pTileMap_Items;

            iNumberOfItemsCurrentlyInInventory = 0;
            bItemHasBeenSelectedForSale = false;
            iSelectedPickemPrizeID = -1;
            iItemPickedForNegotiationBonus = -1;
            iSelectedPickemPrizeValue = -1;

            iInventoryState = PawnStarsEnums.kINV_INACTIVE;
            iItemPickemIDs = new int[20];
            bPickemBonusIsReadyToEnd = false;
            // Slot setup reads pRect_InventorySlot_Positions and pTileMap_ItemTileMap, so both
            // must be assigned before this call.
            InitializeInventorySlots();
            InitializeArrays();
        }

        public void SetInstaSpinning(bool bSimulating)
        { bInstaSpinsEnabled = bSimulating; }

        /// <summary>
        /// Only allocates the darkener sprites; their texture comes later from AddPrizeDarkener and
        /// their positions from InitializeInventoryPickemObjects.
        /// </summary>
        public void InitializeArrays()
        {
            for (int i = 0; i < pSprite_PrizeDarkeners.Length; i++)
            {
                pSprite_PrizeDarkeners[i] = new PhantomSprite();
            }
        }

        /// <summary>
        /// Must run after construction and before any pick-em round; pRect_PickemButtonLocations
        /// needs at least twenty entries.
        /// </summary>
        public void CreatePickemObjects( PhantomRect[] pRect_PickemButtonLocations, PhantomFont pFont )
        {
            InitializeInventoryPickemObjects(pRect_PickemButtonLocations, pFont);
        }

        protected void InitializeInventorySlots()
        {
            int i;

            for (i = 0; i < pButtons_Inventory.Length; ++i)
            {
                // Each button carries its slot index as event ID, which
                // HandleInventoryButtonPicked uses to find the slot's sprite.
                pButtons_Inventory[i] = new HydraPhantomButton(pRect_InventorySlot_Positions[i], pRect_InventorySlot_Positions[i].Center(), null, null, null, null);
                pButtons_Inventory[i].SetEventID(i);
                pButtons_Inventory[i].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandleInventoryButtonPicked);
                // Buttons start disabled; OpenInventoryForPicking and OpenInventoryForSwap enable
                // them only for filled slots.
                pButtons_Inventory[i].SetEnabled(false);
            }

            for (i = 0; i < pSprites_Inventory_Graphics.Length; ++i)
            {
                pSprites_Inventory_Graphics[i] = new PhantomSprite();
                pSprites_Inventory_Graphics[i].CreateFromTileMap(pTileMap_ItemTileMap);
                // we are currently scaling our sprites down, so we will have to recenter their positions
                pSprites_Inventory_Graphics[i].SetMidPosition(pRect_InventorySlot_Positions[i].Center());
                // Empty slots start fully transparent, and an item becomes visible only through a
                // queued fade.
                pSprites_Inventory_Graphics[i].SetFadeLevel(0f);

                pSprites_Inventory_Graphics[i].SetScale(0.30f);
            }
        }

        protected void InitializeInventoryPickemObjects( PhantomRect[] pRect_ButtonPos, PhantomFont pFont_PickemFont )
        {
            pPickemObjects_InventoryPickems = new HydraPickemObject[20];

            for ( int i = 0 ; i < pPickemObjects_InventoryPickems.Length ; ++i )
            {
                // The callback routes a pick to HandlePickemPrizeReception. The last argument is
                // the object's index, which later code treats as the prize ID it receives back.
                pPickemObjects_InventoryPickems[i] = new HydraPickemObject( pRect_ButtonPos[i],
                                                                            new HydraPickemObject.TransferPrizeInfo(HandlePickemPrizeReception),
                                                                            0,
                                                                            i );

                pPickemObjects_InventoryPickems[i].AddPrizeSpriteText( string.Empty, 
                                                                       pFont_PickemFont,
                                                                       1f );
                pPickemObjects_InventoryPickems[i].AddUnpickedPrizeSpriteText( string.Empty, 
                                                                               pFont_PickemFont, 
                                                                               1f );

                pPickemObjects_InventoryPickems[i].AddBackgroundTileMap(pTileMap_ItemTileMap);
                pPickemObjects_InventoryPickems[i].AddUnpickedTileMap(pTileMap_ItemTileMap);

                pPickemObjects_InventoryPickems[i].SetBackgroundScale(0.30f);
                pPickemObjects_InventoryPickems[i].SetUnpickedGraphicScale(0.30f);
                pPickemObjects_InventoryPickems[i].SetButtonEnabled(false);

                // Darkener i sits on pick-em button i, which is how the selection marker finds the
                // picked object's position.
                pSprite_PrizeDarkeners[i].SetMidPosition(pRect_ButtonPos[i].Center());

                iItemPickemIDs[i] = -1;
            }
        }

        /// <summary>
        /// Resets the pick and the end flag, shuffles the prize list and hides the darkeners. It
        /// then gives each of the twenty objects its own item tile and the prize value at its
        /// index, so pList_PrizeInfo needs at least twenty entries.
        /// </summary>
        public void InitializePickemRound( PhantomArrayList<int> pList_PrizeInfo )
        {
            iSelectedPickemPrizeID      = -1;
            iSelectedPickemPrizeValue   = -1;
            bPickemBonusIsReadyToEnd    = false;

            int i;
            int iRandID;
            // The integer overload of Random.Range excludes its upper bound, so the list is
            // shuffled between 222 and 746 times.
            int iNumTimesToShuffle = UnityEngine.Random.Range(222, 747);
            for (i = 0; i < iNumTimesToShuffle; i++)
            {
                pList_PrizeInfo.Shuffle();
            }
            // set up the prize darkeners
            for (i = 0; i < pSprite_PrizeDarkeners.Length; ++i )
            {
                pSprite_PrizeDarkeners[i].SetFadeLevel( PawnStarsEnums.kFADE_INVISIBLE );
            }

            for ( i = 0 ; i < pPickemObjects_InventoryPickems.Length ; ++i )
            {
                // Draws tile IDs from 0 to 45 and redraws until the ID is neither in
                // iItemPickemIDs nor held by a filled inventory slot.
                iRandID = UnityEngine.Random.Range(0, 46);
                while (!IsItemIDValidToAddToPickem(iRandID))
                { iRandID = UnityEngine.Random.Range(0, 46); }
                iItemPickemIDs[i] = iRandID;

                pPickemObjects_InventoryPickems[i].SetBackgroundTile(iItemPickemIDs[i]);
                pPickemObjects_InventoryPickems[i].SetUnpickedGraphicTile(iItemPickemIDs[i]);
                pPickemObjects_InventoryPickems[i].SetPrizeValue( pList_PrizeInfo.At( i ) );
                pPickemObjects_InventoryPickems[i].SetPrizeText( pList_PrizeInfo.At( i ).ToString() );
            }
        }


        /// <summary>
        /// Returns false when the ID appears anywhere in iItemPickemIDs or as the tile of a filled
        /// inventory slot, so a round offers items that the player does not already hold.
        /// </summary>
        protected bool IsItemIDValidToAddToPickem(int iItemIdToAdd)
        {
            bool bResult = true;
            // Check against the other items that have been pulled so far
            for (int i = 0; i < iItemPickemIDs.Length; i++)
            {
                if (iItemPickemIDs[i] == iItemIdToAdd)
                { bResult = false; }
            }
            // If you already have the item in your inventory
            if (bResult)
            {
                for (int i = 0; i < iNumberOfItemsCurrentlyInInventory; i++)
                {
                    if (pSprites_Inventory_Graphics[i].GetCurrentTile() == iItemIdToAdd)
                    {
                        bResult = false;
                    }
                }
            }
            return bResult;
        }

        public void AddInventoryBackground( PhantomTexture pTexture, PhantomRect pRect_MidPos )
        {
            pSprite_InventoryBackground.CreateFromPhantomTexture(pTexture);
            pSprite_InventoryBackground.SetMidPosition(pRect_MidPos.Center());
            pSprite_InventoryBackground.SetFadeLevel(PawnStarsEnums.kFADE_INVISIBLE);
        }

        public void AddPickemBackground( PhantomTexture pTexture, PhantomRect pRect_MidPos )
        {
            pSprite_InventoryPickemBG.CreateFromPhantomTexture(pTexture);
            pSprite_InventoryPickemBG.SetMidPosition(pRect_MidPos.Center());
            pSprite_InventoryPickemBG.SetFadeLevel(PawnStarsEnums.kFADE_INVISIBLE);
        }

        public void AddPrizeDarkener(PhantomTexture pTexture)
        {
            for (int i = 0; i < pSprite_PrizeDarkeners.Length; ++i)
            {
                pSprite_PrizeDarkeners[i].CreateFromPhantomTexture(pTexture);
                // Darkeners start transparent and are lit only after a pick.
                pSprite_PrizeDarkeners[i].SetFadeLevel(0);
            }
        }

        public void AddPrizeSelector(PhantomTexture pTexture)
        {
            pSprite_SelectedPrize.CreateFromPhantomTexture(pTexture);
            pSprite_SelectedPrize.SetFadeLevel(PawnStarsEnums.kFADE_INVISIBLE);
        }

        /// <summary>
        /// The text sprite gets the swap texture and is faded in only by OpenInventoryForSwap.
        /// </summary>
        public void AddPickItemTexts(PhantomTexture pTexture_Swap, PhantomTexture pTexture_Sell, PhantomRect pRect_Mid)
        {
            pSprite_PickItemText.CreateFromPhantomTexture(pTexture_Swap);
            pSprite_PickItemText.SetFadeLevel(PawnStarsEnums.kFADE_INVISIBLE);
            pSprite_PickItemText.SetMidPosition(pRect_Mid.Center());
        }

        public void AddSounds( PhantomSample pSample_MusicLoop, PhantomSample pSample_ClickSound )
        {
            pSample_Music = pSample_MusicLoop;
            pSample_OnClick = pSample_ClickSound;
        }

        /// <summary>
        /// Does nothing once the inventory holds kMAX_ITEMS_IN_INVENTORY items.
        /// </summary>
        public void AddRandomItemToInventory( float fTime, bool bPlayVisual )
        {
            if (iNumberOfItemsCurrentlyInInventory < PawnStarsEnums.kMAX_ITEMS_IN_INVENTORY)
            {
                // The integer overload of Random.Range excludes the upper bound, so the IDs drawn
                // here run from 0 to 44.
                int iRandID = UnityEngine.Random.Range(0, 45 );

                pSprites_Inventory_Graphics[iNumberOfItemsCurrentlyInInventory].SetCurrentTile( iRandID );

                // Without the visual the tile is still set but no fade is queued, so the sprite
                // keeps whatever fade level it already had.
                if ( bPlayVisual && !bInstaSpinsEnabled )
                { pSprites_Inventory_Graphics[iNumberOfItemsCurrentlyInInventory].QueueFade(fTime,
                                                                                            PawnStarsEnums.kFADE_INVISIBLE,
                                                                                            PawnStarsEnums.kFADE_VISIBLE,
                                                                                            PawnStarsEnums.kDEFAULT_FADE_TIME); }

                ++iNumberOfItemsCurrentlyInInventory;
            }
        }

        /// <summary>
        /// Has no capacity check, so the caller must keep the count below the sprite array length;
        /// UpdateInventoryLogic calls it only when the count is not kMAX_ITEMS_IN_INVENTORY.
        /// </summary>
        public void AddSpecificItemToInventory( int iItemID, bool bPlayVisual, float fTime )
        {
            pSprites_Inventory_Graphics[iNumberOfItemsCurrentlyInInventory].SetCurrentTile(iItemID);

            if (bPlayVisual && !bInstaSpinsEnabled)
            {
                pSprites_Inventory_Graphics[iNumberOfItemsCurrentlyInInventory].QueueFade(  fTime,
                                                                                            PawnStarsEnums.kFADE_INVISIBLE,
                                                                                            PawnStarsEnums.kFADE_VISIBLE,
                                                                                            PawnStarsEnums.kDEFAULT_FADE_TIME);
            }

            ++iNumberOfItemsCurrentlyInInventory;
        }

        /// <summary>
        /// Sale mode: shows the filled slots and enables their buttons, so that a click in
        /// HandleInventoryButtonPicked records an item for sale.
        /// </summary>
        public void OpenInventoryForPicking( float fTime )
        {
            int i = 0;
            iInventoryState = PawnStarsEnums.kINV_SELECT_FOR_SALE;

            if (!bInstaSpinsEnabled)
            { pSprite_InventoryBackground.QueueFade(fTime, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME); }

            for ( i = 0 ; i < iNumberOfItemsCurrentlyInInventory ; ++i )
            {
                if ( i < pSprites_Inventory_Graphics.Length && !bInstaSpinsEnabled )
                { pSprites_Inventory_Graphics[i].QueueFade( fTime, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME ); }
            }

            for ( i = 0 ; i < iNumberOfItemsCurrentlyInInventory ; ++i )
            {
                if ( i < pButtons_Inventory.Length )
                { pButtons_Inventory[i].SetEnabled(true); }
            }

            // In insta-spin mode a random enabled slot is picked at once, and that pick closes the
            // inventory within this same call.
            if (bInstaSpinsEnabled)
            { SimulateInventoryItemPick(); }
        }

        /// <summary>
        /// Shows the items but leaves every button disabled, and HandleInventoryButtonPicked
        /// ignores the view-only state, so clicks here have no effect.
        /// </summary>
        public void OpenInventoryForViewing( float fTime)
        {
            int i = 0;
            iInventoryState = PawnStarsEnums.kINV_VIEW_ONLY;

            if (!bInstaSpinsEnabled)
            { pSprite_InventoryBackground.QueueFade(fTime, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME); }

            for (i = 0; i < iNumberOfItemsCurrentlyInInventory; ++i)
            {
                if (i < pSprites_Inventory_Graphics.Length && !bInstaSpinsEnabled)
                { pSprites_Inventory_Graphics[i].QueueFade(fTime, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME); }
            }

        }


        /// <summary>
        /// Reached from UpdateInventoryLogic when a won item arrives while the inventory is full;
        /// the slot the player clicks is then overwritten with the won item.
        /// </summary>
        public void OpenInventoryForSwap( float fTime )
        {
            iInventoryState = PawnStarsEnums.kINV_SWAP;

            int i = 0;

            if (!bInstaSpinsEnabled)
            {
                pSprite_PickItemText.QueueFade(fTime, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME);
                pSprite_InventoryBackground.QueueFade(fTime, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME);
            }

            for (i = 0; i < iNumberOfItemsCurrentlyInInventory; ++i)
            {
                if (i < pSprites_Inventory_Graphics.Length && !bInstaSpinsEnabled)
                { pSprites_Inventory_Graphics[i].QueueFade( fTime, 
                                                            PawnStarsEnums.kFADE_INVISIBLE, 
                                                            PawnStarsEnums.kFADE_VISIBLE,
                                                            PawnStarsEnums.kDEFAULT_FADE_TIME); }
            }

            for (i = 0; i < iNumberOfItemsCurrentlyInInventory; ++i)
            {
                if (i < pButtons_Inventory.Length)
                { pButtons_Inventory[i].SetEnabled(true); }
            }

            if (bInstaSpinsEnabled)
            { SimulateInventoryItemPick(); }
        }

        /// <summary>
        /// Draws random slots over the whole button array until an enabled button turns up, then
        /// passes a synthetic event to the same handler a real click uses.
        /// </summary>
        private void SimulateInventoryItemPick()
        {
            if (bInstaSpinsEnabled)
            {
                int iItem = -1;

                do
                { iItem = UnityEngine.Random.Range(0, pButtons_Inventory.Length); }
                while (!pButtons_Inventory[iItem].GetEnabled());
                ButtonEvent ev = new ButtonEvent();
                ev.eventID = iItem;
                HandleInventoryButtonPicked(ev);
            }
        }


        /// <summary>
        /// Setting the state to inactive makes IsOpen return false and stops later clicks from
        /// acting.
        /// </summary>
        public void CloseInventory( float fTime )
        {
            iInventoryState = PawnStarsEnums.kINV_INACTIVE;

            int i = 0;
            if (!bInstaSpinsEnabled)
            {
                pSprite_InventoryBackground.QueueFade(fTime, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME);
                // Fades from the text's current level because only swaps show it; after a sale or
                // view this fades from transparent to transparent.
                pSprite_PickItemText.QueueFade(fTime, pSprite_PickItemText.GetFadeLevel(), PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME);
            }
            for (i = 0; i < iNumberOfItemsCurrentlyInInventory; ++i)
            {
                if (i < pSprites_Inventory_Graphics.Length && !bInstaSpinsEnabled)
                { pSprites_Inventory_Graphics[i].QueueFade(fTime, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kDEFAULT_FADE_TIME); }
            }

            for (i = 0; i < iNumberOfItemsCurrentlyInInventory; ++i)
            {
                if (i < pButtons_Inventory.Length)
                { pButtons_Inventory[i].SetEnabled(false); }
            }
        }

        /// <summary>
        /// True in every state except inactive, including the pick-em states.
        /// </summary>
        public bool IsOpen()
        {
            if (iInventoryState != PawnStarsEnums.kINV_INACTIVE)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// Enables the pick-em objects, fades in their background, loops the music and queues a
        /// timer wait, and UpdateInventoryLogic moves to picking once that wait completes.
        /// AddSounds must have run first because the music sample is used here.
        /// </summary>
        public void ActivatePickemRound( float fTime )
        {
            // set up the buttons 
            for (int i = 0; i < pPickemObjects_InventoryPickems.Length; ++i)
            {
                pPickemObjects_InventoryPickems[i].ActivateButton();
                // In insta-spin mode the buttons are enabled directly, so the random pick in
                // UpdateInventoryLogic can find one.
                if (bInstaSpinsEnabled)
                { pPickemObjects_InventoryPickems[i].SetButtonEnabled(true); }
            }

            if (!bInstaSpinsEnabled)
            { pSprite_InventoryPickemBG.QueueFade(fTime, PawnStarsEnums.kFADE_INVISIBLE, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kPICKEM_NO_FADE_DUR); }

            // set our state
            iInventoryState = PawnStarsEnums.kINV_PICK_FADE_IN;

            pSample_Music.Loop();

            if (!bInstaSpinsEnabled)
            { pSprite_Timer.QueueDummyAction(fTime, 10f); }
        }

        /// <summary>
        /// Runs once a pick lands: it reveals and darkens every other object, disables all buttons,
        /// and queues the timer so that kINV_PICK_FADING_OTHER waits for the reveal.
        /// </summary>
        protected void ShowUnpickedForOtherPrizes()
        {
            int i;
            float fReturnTimeNoDelay = PhantomUtil.PhantomGetTimeMS();
            float fLargestRevealDuration = 0;

            for (i = 0; i < pPickemObjects_InventoryPickems.Length; ++i)
            {
                if (i != iSelectedPickemPrizeID)
                {
                    // The value kept is the one returned for the last unpicked object in the loop.
                    fLargestRevealDuration = pPickemObjects_InventoryPickems[i].ShowUnpicked(fReturnTimeNoDelay);
                    pPickemObjects_InventoryPickems[i].SetButtonEnabled(false);
                    pSprite_PrizeDarkeners[i].SetFadeLevel(1.0f);
                }
                if (i == iSelectedPickemPrizeID)
                { pPickemObjects_InventoryPickems[i].SetButtonEnabled(false); }
            }

            // Adds 2500 to that duration; for a reveal of 1000 the timer action starts 3500 after
            // the current time.
            fLargestRevealDuration = fLargestRevealDuration + 2500f;
            if (!bInstaSpinsEnabled)
            { pSprite_Timer.QueueDummyAction(fReturnTimeNoDelay + fLargestRevealDuration, 10f); }
        }

        public int GetPickemPrize()
        {
            return iSelectedPickemPrizeValue;
        }

        /// <summary>
        /// Darkeners and the selection marker vanish at once, while the pick-em objects and the
        /// background fade starting at fTime.
        /// </summary>
        public void FadeOutPickemRound( float fTime )
        {
            float fCounter = fTime;

            for (int i = 0; i < pPickemObjects_InventoryPickems.Length; ++i)
            {
                pPickemObjects_InventoryPickems[i].FadeOutAssets(fCounter, PawnStarsEnums.kFADE_INVISIBLE);
            }

            for (int i = 0; i < pSprite_PrizeDarkeners.Length; ++i)
            {
                pSprite_PrizeDarkeners[i].SetFadeLevel(PawnStarsEnums.kFADE_INVISIBLE);
            }

            pSprite_SelectedPrize.SetFadeLevel(PawnStarsEnums.kFADE_INVISIBLE);

            if (!bInstaSpinsEnabled)
            { pSprite_InventoryPickemBG.QueueFade(fTime, PawnStarsEnums.kFADE_VISIBLE, PawnStarsEnums.kFADE_INVISIBLE, 0); }
        }

        public bool PickemRoundReadyToEnd()
        {
            return bPickemBonusIsReadyToEnd;
        }

        public void EndPickemBonus()
        { iInventoryState = PawnStarsEnums.kINV_INACTIVE; }

        /// <summary>
        /// Removes the sold item by moving every later tile down one slot. With count 3, tiles A, B
        /// and C, and slot 0 selected, slot 0 gets B, slot 1 gets C, slot 2 turns transparent and
        /// the count becomes 2. With one item or fewer the count stays unchanged and slot 0 gets a
        /// random tile from 0 to 45.
        /// </summary>
        protected void ShiftItemsOver( int iSelectedItem )
        {
            if (iNumberOfItemsCurrentlyInInventory > 1)
            {
                // index equals size, so this should cover everything
                for (int i = 0; i < iNumberOfItemsCurrentlyInInventory; i++)
                {
                    if (iSelectedItem < i)
                    { pSprites_Inventory_Graphics[i - 1].SetCurrentTile(pSprites_Inventory_Graphics[i].GetCurrentTile()); }
                }

                pSprites_Inventory_Graphics[iNumberOfItemsCurrentlyInInventory - 1].SetFadeLevel(0);
                iNumberOfItemsCurrentlyInInventory--;
            }
            else
            {
                // get a random tile
                pSprites_Inventory_Graphics[0].SetCurrentTile( UnityEngine.Random.Range(0, 46) );
            }
        }

        /// <summary>
        /// Must be called every frame, because the timer-gated transitions only happen here.
        /// </summary>
        public void UpdateInventoryLogic()
        {
            float fReturnTime = PhantomUtil.PhantomGetTimeMS();

            // run this first, since wait actions...will do their thing
            pSprite_Timer.Update();

            // Handle the timing of our big reveal
            switch (iInventoryState)
            {
                case PawnStarsEnums.kINV_PICK_FADE_IN:
                    {
                        if (pSprite_Timer.ActionsComplete())
                        {
                            iInventoryState = PawnStarsEnums.kINV_PICK_VALID;

                            if (bInstaSpinsEnabled && iInventoryState == PawnStarsEnums.kINV_PICK_VALID)
                            {
                                // Skip visuals, pick prize now
                                HydraPickemObject pPick = null;
                                // Draws random objects until an enabled one turns up, then clicks
                                // it in code in place of the player.
                                do
                                {
                                    int iPick = UnityEngine.Random.Range(0, pPickemObjects_InventoryPickems.Length);
                                    pPick = pPickemObjects_InventoryPickems[iPick];
                                } while (!pPick.GetButtonEnabled());
                                pPick.Handle_AutomatedClick();
                            }
                        }
                    }
                    break;

                case PawnStarsEnums.kINV_PICK_FADING_OTHER :
                    {
                        if (pSprite_Timer.ActionsComplete())
                        {
                            // A full inventory goes to swap, where the player picks a slot to
                            // replace; otherwise the item is appended and the round can end.
                            if (iNumberOfItemsCurrentlyInInventory == PawnStarsEnums.kMAX_ITEMS_IN_INVENTORY)
                            { iInventoryState = PawnStarsEnums.kINV_SWAP; }
                            else
                            { iInventoryState = PawnStarsEnums.kINV_ADD_LAST; }

                            FadeOutPickemRound(fReturnTime);

                            if (iInventoryState == PawnStarsEnums.kINV_SWAP)
                            { OpenInventoryForSwap(fReturnTime); }
                            else
                            {
                                // The pick index selects the item tile that was shown on that
                                // object.
                                AddSpecificItemToInventory(iItemPickemIDs[iSelectedPickemPrizeID], false, fReturnTime);
                                bPickemBonusIsReadyToEnd = true;
                            }
                        }

                    }
                    break;

                // These states wait for button clicks handled in HandleInventoryButtonPicked, so
                // nothing is done here.
                case PawnStarsEnums.kINV_SWAP:
                case PawnStarsEnums.kINV_SELECT_FOR_SALE:
                    {
                    }
                    break;

                default:
                    break;
            }
        }

        public void UpdateInventoryGraphics()
        {
            pSprite_InventoryBackground.Update();
            pSprite_InventoryPickemBG.Update();
            pSprite_PickItemText.Update();
            int i = 0;

            for ( i = 0 ; i < iNumberOfItemsCurrentlyInInventory ; ++i )
            {
                if ( i < pSprites_Inventory_Graphics.Length )
                { pSprites_Inventory_Graphics[i].Update(); }
            }
            for ( i = 0 ; i < pButtons_Inventory.Length ; ++i )
            {
                pButtons_Inventory[i].Update();
            }


            for ( i = 0 ; i < pPickemObjects_InventoryPickems.Length ; ++i )
            {
                // The insta-spin flag is pushed to every pick-em object on each update, so a
                // change made through SetInstaSpinning reaches them on the next frame.
                pPickemObjects_InventoryPickems[i].SetInstaSpinsEnabled(bInstaSpinsEnabled);
                pPickemObjects_InventoryPickems[i].Update();
            }
            for ( i = 0 ; i < pSprite_PrizeDarkeners.Length ; ++i )
            {
                pSprite_PrizeDarkeners[i].Update();
            }

            pSprite_SelectedPrize.Update();
        }
        
        public bool GetHasItemBeenSelected()
        { return bItemHasBeenSelectedForSale; }

        public void ResetItemHasBeenSelected()
        { bItemHasBeenSelectedForSale = false; }

        /// <summary>
        /// Darkeners are drawn after the pick-em objects, and the selection marker is drawn last of
        /// all.
        /// </summary>
        public void DrawInventoryGraphics()
        {
            pSprite_InventoryBackground.Draw();
            pSprite_InventoryPickemBG.Draw();
            pSprite_PickItemText.Draw();
            int i = 0;
            for ( i = 0 ; i < iNumberOfItemsCurrentlyInInventory ; ++i )
            {
                if ( i < pSprites_Inventory_Graphics.Length )
                { pSprites_Inventory_Graphics[i].Draw(); }
            }
            for ( i = 0 ; i < pPickemObjects_InventoryPickems.Length ; ++i )
            {
                pPickemObjects_InventoryPickems[i].Draw();
            }
            for ( i = 0 ; i < pSprite_PrizeDarkeners.Length ; ++i )
            {
                pSprite_PrizeDarkeners[i].Draw();
            }

            pSprite_SelectedPrize.Draw();
        }

        protected virtual void DisableSwapButtons()
        {
            for (int i = 0; i < pButtons_Inventory.Length; i++)
            {
                pButtons_Inventory[i].SetEnabled(false);
            }
        }

        public int GetSelectedItemForNegotiationBonus()
        { return iItemPickedForNegotiationBonus; }

        /// <summary>
        /// Event IDs are slot indices. In sale mode the slot's tile is recorded, the inventory
        /// closes and later items shift down. In swap mode the clicked slot takes the won tile, the
        /// buttons are disabled and the inventory closes 500 after the current time.
        /// </summary>
        protected void HandleInventoryButtonPicked( ButtonEvent e )
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();

            if (iInventoryState == PawnStarsEnums.kINV_SELECT_FOR_SALE)
            {
                iItemPickedForNegotiationBonus = pSprites_Inventory_Graphics[e.eventID].GetCurrentTile();
                bItemHasBeenSelectedForSale = true;
                // CloseInventory runs before the shift, so its fade-out covers every filled slot,
                // including the last one, which the shift then empties.
                CloseInventory(fCurTime);
                // make sure we reorder our itemslots, so we are not missing an item
                ShiftItemsOver(e.eventID);
            }
            else if ( iInventoryState == PawnStarsEnums.kINV_SWAP )
            {
                DisableSwapButtons();
                pSprites_Inventory_Graphics[e.eventID].SetCurrentTile(iItemPickemIDs[iSelectedPickemPrizeID]);
                bPickemBonusIsReadyToEnd = true;
                CloseInventory(fCurTime + 500f);
            }
        }

        /// <summary>
        /// Acts only in kINV_PICK_VALID and leaves that state straight away, so only the first pick
        /// of a round is recorded.
        /// </summary>
        protected void HandlePickemPrizeReception( int iPrizeID, int iPrizeVal, float fRevealDuration )
        {
            if ( iInventoryState == PawnStarsEnums.kINV_PICK_VALID )
            {
                iSelectedPickemPrizeID = iPrizeID;
                iSelectedPickemPrizeValue = iPrizeVal;
                pSample_Music.Stop();
                pSample_OnClick.Play();

                // Darkener i shares the centre of pick-em button i, so this places the marker over
                // the picked object.
                pSprite_SelectedPrize.SetMidPosition( pSprite_PrizeDarkeners[iPrizeID].GetMidPosition() );
                pSprite_SelectedPrize.SetFadeLevel( 1.0f );

                ShowUnpickedForOtherPrizes();
                iInventoryState = PawnStarsEnums.kINV_PICK_FADING_OTHER;
            }
        }

        /// <summary>
        /// CHEATS CHEATS CHEATS
        /// </summary>
        public void CHEAT_PRIZE_VISIBILITY(bool bMakeVisible)
        {
            int i;
            // Showing sets the prizes to half fade, 0.5; hiding uses the invisible fade level.
            float fNewFade = (bMakeVisible) ? 0.5f : PawnStarsEnums.kFADE_INVISIBLE;
            for (i = 0; i < pPickemObjects_InventoryPickems.Length; ++i)
            {
                pPickemObjects_InventoryPickems[i].SetPrizeVisibility(fNewFade, PawnStarsEnums.kPICKEM_NO_FADE_DUR);
            }
        }
    }
}
