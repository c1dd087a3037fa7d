/*
 * Disables the in-game dashboard on wake and replaces the base subregion computation. A game rect
 * is derived from baseSubregionRect, narrowed to 0.615 by 0.82 and moved by 111/1080; it is
 * inverted, stored and sent to DrawUtils. A help rect comes from the reel plate widened by 1.1 and
 * moved slightly on x. Last, the stored subregion is ratio-adjusted.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

class SlotRunningWildGameController : GoldfishGameController
{
#region GoldfishGameController API
    public override void Awake()
    {
        base.Awake();

        // Static, so the dashboard branch below runs only if this is set true again before
        // SetSubregionRect.
        HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
    }

    // Partial microcopy of GoldfishGameController.SetSubregionRect(), because we're not using something that it can support yet.
    public override void SetSubregionRect() { 
        float d_width;
        float d_height;

        // base region
        float rescale_X = 1.0f;
        float rescale_Y = 1.0f;

        PhantomRect pRect_temp = baseSubregionRect;

        PhantomRect pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

        // Normal Baas Ruleset:
        // General assets
        d_width = 0f;
        // This is about 0.103, subtracted from the base subregion's centre y.
        d_height = 111f / 1080f;
        rescale_X = 0.615f;
        rescale_Y = 0.82f;

        // When the flag is set, these values replace the defaults with a centred 1.1 scale.
        if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
        {
            // In-GD let's make the reels bigger.
            d_width = 0f;
            d_height = 0.0f;
            rescale_X = 1.1f;
            rescale_Y = 1.1f;
        }

        // cleanup
        pRect_temp = PhantomUtil.CreateRectFromCenterCoord( pRect_temp.Center().x - d_width,
                                                    pRect_temp.Center().y - d_height,
                                                    pRect_temp.w * rescale_X,
                                                    pRect_temp.h * rescale_Y );

        rescale_X = 1.0f / pRect_temp.w;
        rescale_Y = 1.0f / pRect_temp.h;


        // If the shrunk rect lies at x 0.1925 with width 0.615, this origin is -0.313 with scale
        // 1.626.
        subregionRect = new PhantomRect(-pRect_temp.x * rescale_X,
                                    -pRect_temp.y * rescale_Y,
                                    rescale_X,
                                    rescale_Y);
        // The draw region gets the rect before the ratio adjustment at the end.
        DrawUtils.SetDrawRegion(subregionRect);

        // Subtracting -0.001 moves the help rect's centre x by +0.001.
        d_width = -0.001f;
        d_height = 0f;
        rescale_X = 1.1f;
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

        // Only the field is adjusted. The draw region keeps the unadjusted rect.
        subregionRect = ModifyRectForScreenRatio(this.subregionRect);
    }
#endregion // GoldfishGameController API

}
