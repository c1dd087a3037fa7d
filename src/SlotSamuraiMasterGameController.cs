/*
 * Assigns a math model and slimmed assets on wake, and replaces the base subregion computation. A
 * game rect comes from baseSubregionRect shrunk to 0.615 by 0.85 and moved by 120/1080; it is
 * inverted, stored and sent to DrawUtils. A help rect comes from the reel plate widened by 1.3.
 * Last, the stored subregion is ratio-adjusted.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SamuraiMaster;

class SlotSamuraiMasterGameController : GoldfishGameController
{
#region GoldfishGameController API
    public override void Awake() {
        // The cast in the next statement throws if myGame is not a SamuraiMasterSlotGame.
        base.Awake();

        // Revamp:
        ((SamuraiMasterSlotGame)myGame).mathModel = new SamuraiMaster96Percent();

        // A static setting that persists for later games until reassigned.
        HydraReelSlotGame.CONFIG_UsingSlimmedAssets = true;
    }

    // Partial microcopy of GoldfishGameController.SetSubregionRect(), because we're not using something that it can support yet.
    public override void SetSubregionRect() { 
        float d_width;
        float d_height;

        // base region
        float rescale_X = 1.0f;
        float rescale_Y = 1.0f;

        // Both source rects are read before either is changed.
        PhantomRect pRect_temp = baseSubregionRect;

        PhantomRect pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

        // Normal Baas Ruleset:
        // General assets
        d_width = 0f;
        // This is about 0.111, subtracted from the base subregion's centre y.
        d_height = 120f / 1080f;
        rescale_X = 0.615f;
        rescale_Y = 0.85f;

        // cleanup
        pRect_temp = PhantomUtil.CreateRectFromCenterCoord( pRect_temp.Center().x - d_width,
                                                    pRect_temp.Center().y - d_height,
                                                    pRect_temp.w * rescale_X,
                                                    pRect_temp.h * rescale_Y );

        rescale_X = 1.0f / pRect_temp.w;
        rescale_Y = 1.0f / pRect_temp.h;


        // For a width of 0.615, the x scale is 1.626. For a height of 0.85, the y scale is 1.176.
        subregionRect = new PhantomRect(-pRect_temp.x * rescale_X,
                                    -pRect_temp.y * rescale_Y,
                                    rescale_X,
                                    rescale_Y);
        // The draw region gets the unadjusted rect.
        DrawUtils.SetDrawRegion(subregionRect);

        d_width = 0f;
        d_height = 0f;
        // Only the width grows for the help rect, to 1.3 times the plate width.
        rescale_X = 1.3f;
        rescale_Y = 1f;

        pRectReel = PhantomUtil.CreateRectFromCenterCoord( pRectReel.Center().x - d_width,
                                                    pRectReel.Center().y - d_height,
                                                    pRectReel.w * rescale_X,
                                                    pRectReel.h * rescale_Y );

        rescale_X = 1.0f / pRectReel.w;
        rescale_Y = 1.0f / pRectReel.h;

        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-pRectReel.x * rescale_X,
                                                        -pRectReel.y * rescale_Y,
                                                        rescale_X,
                                                        rescale_Y);

        // Adjusts only the stored field, after the draw region was already set.
        subregionRect = ModifyRectForScreenRatio(this.subregionRect);
    }
#endregion // GoldfishGameController API

}
