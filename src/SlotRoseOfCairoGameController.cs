/*
 * Disables the in-game dashboard on wake and computes two inverted subregion rects from
 * baseSubregionRect, plus a help rect from the reel plate. pRect_Base becomes the draw region and,
 * ratio-adjusted, subregionRect. pRect_Free is stored for later. When a bonus ends, bonus id 93
 * switches the draw region to pRect_Free and id 94 switches it back to pRect_Base. Both fields are
 * kept unadjusted and are adjusted each time they are applied.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

class SlotRoseOfCairoGameController : GoldfishGameController
{
    // These PhantomRects are defined without a ratio adjustment.
    PhantomRect pRect_Base;
    /// <summary>
    /// Set only by SetSubregionRect and read only by OnBonusEnded, so OnBonusEnded relies on
    /// SetSubregionRect having run first.
    /// </summary>
    PhantomRect pRect_Free;
    
#region GoldfishGameController API
    public override void Awake()
    {
        base.Awake();

        // A static setting, so the dashboard branches below are taken only if something sets it
        // true again before SetSubregionRect runs.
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
        // This is about 0.0417, subtracted from the base subregion's centre y.
        d_height = 45f / 1080f;
        rescale_X = 0.75f;
        rescale_Y = 1.03f;

        // When the flag is set, these values replace the offset and scales above, leaving the rect
        // centred with a 1.1 scale.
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


        // With the default values, a width of 0.75 gives an x scale of 1.333 and a height of 1.03
        // gives 1 / (1.03 × base height).
        pRect_Base = new PhantomRect(-pRect_temp.x * rescale_X,
                                    -pRect_temp.y * rescale_Y,
                                    rescale_X,
                                    rescale_Y);
        // The draw region gets the unadjusted base rect.
        DrawUtils.SetDrawRegion(pRect_Base);

        d_width = 0f;
        d_height = 0f;
        rescale_X = 1.2f;
        rescale_Y = 1f;

        pRectReel = PhantomUtil.CreateRectFromCenterCoord( pRectReel.Center().x - d_width,
                                                    pRectReel.Center().y - d_height,
                                                    pRectReel.w * rescale_X,
                                                    pRectReel.h * rescale_Y );

        rescale_X = 1.0f / pRectReel.w;
        rescale_Y = 1.0f / pRectReel.h;

        // The help rect is the plate widened by 1.2 at its own centre and height. It is inverted
        // without any ratio adjustment.
        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-pRectReel.x * rescale_X,
                                                        -pRectReel.y * rescale_Y,
                                                        rescale_X,
                                                        rescale_Y);

        // The stored field is the adjusted rect, while pRect_Base keeps the raw value for reuse in
        // OnBonusEnded.
        subregionRect = ModifyRectForScreenRatio(this.pRect_Base);

        d_width = 0f;
        // This block scales pRect_temp, which already holds the shrunk base-game rect, so the
        // free-game rect is 0.75 of that. For a base-game width of 0.75, the free width is 0.5625.
        d_height = 127.5f / 1080f;
        rescale_X = 0.75f;
        rescale_Y = 0.75f;

        // In-dashboard mode uses a smaller downward shift of 15/1080 (about 0.0139) and a 0.85
        // scale.
        if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
        {
            // In-GD let's make the reels bigger.
            d_width = 0f;
            d_height = 15f / 1080f;
            rescale_X = 0.85f;
            rescale_Y = 0.85f;
        }

        // cleanup
        pRect_temp = PhantomUtil.CreateRectFromCenterCoord( pRect_temp.Center().x - d_width,
                                                    pRect_temp.Center().y - d_height,
                                                    pRect_temp.w * rescale_X,
                                                    pRect_temp.h * rescale_Y );

        rescale_X = 1.0f / pRect_temp.w;
        rescale_Y = 1.0f / pRect_temp.h;


        // pRect_Free is not applied here. It becomes the draw region only when OnBonusEnded sees
        // bonus id 93.
        pRect_Free = new PhantomRect(-pRect_temp.x * rescale_X,
                                    -pRect_temp.y * rescale_Y,
                                    rescale_X,
                                    rescale_Y);
    }

    // Adjust Subregion rect for free games.
    public override void OnBonusEnded(SlotEvent se)
    {
        // The base handler runs first, so the region change below is the last word on the
        // subregion for this event.
        base.OnBonusEnded(se);

        SlotEventBonusEnded seCast = se as SlotEventBonusEnded;
        // Other bonus ids leave the subregion and draw region as they are.
        if (seCast.bonusID == 93)
        {
            // In free games.
            subregionRect = ModifyRectForScreenRatio(pRect_Free);
            DrawUtils.SetDrawRegion(subregionRect);
        }
        else if (seCast.bonusID == 94)
        {
            // Recomputes the adjusted rect from the stored raw rect, so repeated switches do not
            // stack adjustments.
            subregionRect = ModifyRectForScreenRatio(pRect_Base);
            DrawUtils.SetDrawRegion(subregionRect);
        }
    }

#endregion // GoldfishGameController API
}
