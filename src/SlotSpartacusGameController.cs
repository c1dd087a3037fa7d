/*
 * Replaces the base subregion computation for one reel game. A game rect comes from
 * baseSubregionRect narrowed to 0.75, stretched to 1.05 tall and moved by 45/1080; it is inverted,
 * stored and sent to DrawUtils. A help rect is the reel plate widened by 1.3 and inverted without
 * adjustment. Finally, the stored subregion is ratio-adjusted.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

class SlotSpartacusGameController : GoldfishGameController
{
#region GoldfishGameController API
    public override void Awake()
    {
        base.Awake();
    }

    // Partial microcopy of GoldfishGameController.SetSubregionRect(), because we're not using something that it can support yet.
    public override void SetSubregionRect() { 
        float d_width;
        float d_height;

        // base region
        float rescale_X = 1.0f;
        float rescale_Y = 1.0f;

        PhantomRect pRect_temp = baseSubregionRect;

        // The cast throws if myGame is not a HydraReelSlotGame.
        PhantomRect pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

        // Normal Baas Ruleset:
        // General assets
        d_width = 0f;
        // This is about 0.0417, subtracted from the base subregion's centre y.
        d_height = 45f / 1080f;
        rescale_X = 0.75f;
        rescale_Y = 1.05f;

        // cleanup
        pRect_temp = PhantomUtil.CreateRectFromCenterCoord( pRect_temp.Center().x - d_width,
                                                    pRect_temp.Center().y - d_height,
                                                    pRect_temp.w * rescale_X,
                                                    pRect_temp.h * rescale_Y );

        rescale_X = 1.0f / pRect_temp.w;
        rescale_Y = 1.0f / pRect_temp.h;


        // A width of 0.75 gives an x scale of 1.333. A height of 1.05 gives a y scale of 1 / (1.05
        // × base height).
        subregionRect = new PhantomRect(-pRect_temp.x * rescale_X,
                                    -pRect_temp.y * rescale_Y,
                                    rescale_X,
                                    rescale_Y);
        // The draw region gets this rect before ModifyRectForScreenRatio.
        DrawUtils.SetDrawRegion(subregionRect);

        d_width = 0f;
        d_height = 0f;
        // Only the width changes for the help rect, to 1.3 times the plate width.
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

        // After this, subregionRect differs from the draw region by the ratio adjustment.
        subregionRect = ModifyRectForScreenRatio(this.subregionRect);
    }
#endregion // GoldfishGameController API

}
