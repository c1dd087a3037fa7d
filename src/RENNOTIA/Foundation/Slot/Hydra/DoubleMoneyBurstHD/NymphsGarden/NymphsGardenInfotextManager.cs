/*
 * Rotates through a tile-map of main-game infotexts and swaps to a single free-spins infotext
 * texture while free spins run. InitAssets has to run before InitCoords, Update or Draw, because
 * it creates both sprites. While bIsUpdating is true, each DoUpdatePrepWork call raises
 * iUpdateTracker. Once that count equals iNumUpdatesTillInfotextChange, IsReadyToChangeInfotext
 * returns true. ChangeInfotextAndResetPrepWork then advances the tile index, wrapping it to zero,
 * and restarts the count. Free-spin start and end events flip bIsUpdating. That pauses the count
 * and chooses which sprite Draw shows.
 */
using System;
using RENNOTIA.Foundation.Slot.Hydra;
using Object = UnityEngine.Object;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
    public class NymphsGardenInfotextManager : HydraInfotextManager
    {
        private PhantomSprite pSprite_Infotext;

        private PhantomSprite pSprite_FSInfotext;
        /// <summary>
        /// The tracker is compared by equality, so it must reach this value exactly. A value of
        /// zero reports ready straight after each reset.
        /// </summary>
        private int iNumUpdatesTillInfotextChange;
        private int iUpdateTracker;
        /// <summary>
        /// False from FREE_SPINS_STARTED until FREE_SPINS_ENDED. During that span counting halts
        /// and only the free-spins texture is drawn.
        /// </summary>
        private bool bIsUpdating;

        public NymphsGardenInfotextManager(int iNumInfotexts, int iNumUpdatesTillChange)
            : base( iNumInfotexts )
        {
            iNumUpdatesTillInfotextChange = iNumUpdatesTillChange;

            iUpdateTracker = 0;

            bIsUpdating = true; 
        }

        public override void InitAssets(AssetMap assetMap)
        {
            base.InitAssets(assetMap);

            pSprite_Infotext = new PhantomSprite();
            // The as cast gives null for any other asset map type, so the field access here would
            // throw.
            pSprite_Infotext.CreateFromTileMap( ( assetMap as NymphsGardenAssetMap ).pTileMap_InfoText );

            pSprite_FSInfotext = new PhantomSprite();
            pSprite_FSInfotext.CreateFromPhantomTexture( (assetMap as NymphsGardenAssetMap).pTexture_FSInfoText );
        }

        public void InitCoords(PhantomPoint positionForInfoText)
        {
            pSprite_Infotext.SetMidPosition( positionForInfoText );
            pSprite_FSInfotext.SetMidPosition( positionForInfoText );
        }

        public override void Update()
        {
            base.Update();

            pSprite_Infotext.Update();
        }

        public override void Draw()
        {
            if( bIsUpdating )
            {
                base.Draw();

                pSprite_Infotext.Draw();
            }
            else
            {
                pSprite_FSInfotext.Draw();
            }
        }

        protected override bool IsReadyToChangeInfotext()
        {
            return iUpdateTracker == iNumUpdatesTillInfotextChange;
        }

        protected override void DoUpdatePrepWork()
        {
            if (bIsUpdating)
            {
                base.DoUpdatePrepWork();

                // The counter only advances while not in free spins, so the rotation resumes where
                // it paused.
                iUpdateTracker++;
            }
        }

        protected override void ChangeInfotextAndResetPrepWork()
        {
            base.ChangeInfotextAndResetPrepWork();

            UpdateInfotextTracker();

            TransInNewInfotext();

            // Reset last, so the next tile waits a full count of updates.
            iUpdateTracker = 0;
        }

        protected override void UpdateInfotextTracker()
        {
            iInfotextTracker++;

            // With three infotexts the index runs 0, 1, 2, then wraps to 0.
            if( iInfotextTracker == iInfotextCount )
            {
                iInfotextTracker = 0;
            }
        }

        protected override void HandleSwitchInfotextSet(SlotEvent pEvent)
        {
            switch( pEvent.eventType )
            {
                case SlotEventTypes.FREE_SPINS_STARTED:
                    bIsUpdating = false;
                    break;

                case SlotEventTypes.FREE_SPINS_ENDED:
                    bIsUpdating = true;
                    break;
            }
        }

        private void TransInNewInfotext()
        {
            // The tile index matches the infotext index, so the tile map must hold one tile per
            // infotext.
            pSprite_Infotext.SetCurrentTile( iInfotextTracker );

        } //---- End function: TransInNewInfotext() ----//

    } //---- End class: NymphsGardenInfotextManager ----//
}
