/*
 * Disables the in-game dashboard on wake and replaces the base subregion computation. A game rect
 * is derived from baseSubregionRect, narrowed to 0.75 and moved by 0.0625, then inverted into
 * pRect_Base and sent to DrawUtils. A help rect is derived from the reel plate, scaled by 1.2 by
 * 1.15 and moved slightly on x. subregionRect is then set to the ratio-adjusted pRect_Base, which
 * stays unadjusted in its field.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

class SlotRomanChariotsGameController : GoldfishGameController
{
    // This PhantomRect is defined without a ratio adjustment.
    PhantomRect pRect_Base;

#region GoldfishGameController API
    public override void Awake()
    {
        base.Awake();

        // A static setting that stays false until something reassigns it.
        HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
    }

    // Partial microcopy of GoldfishGameController.SetSubregionRect(), because we're not using something that it can support yet.
    public override void SetSubregionRect() { 
        float d_width;
        float d_height;

        // base region
        float rescale_X = 1.0f;
        float rescale_Y = 1.0f;

        // pRect_temp starts as the base subregion, and pRectReel is read before any rect changes.
        PhantomRect pRect_temp = baseSubregionRect;

        PhantomRect pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

        // Normal Baas Ruleset:
        // General assets
        d_width = 0f;
        // This is subtracted from the base subregion's centre y.
        d_height = 0.0625f;
        rescale_X = 0.75f;
        rescale_Y = 1.0f;

        // cleanup
        pRect_temp = PhantomUtil.CreateRectFromCenterCoord( pRect_temp.Center().x - d_width,
                                                    pRect_temp.Center().y - d_height,
                                                    pRect_temp.w * rescale_X,
                                                    pRect_temp.h * rescale_Y );

        // With width 0.75 the x scale is 1.333. With unchanged height the y scale is 1 / base
        // height.
        rescale_X = 1.0f / pRect_temp.w;
        rescale_Y = 1.0f / pRect_temp.h;


        // The inverted rect is kept in pRect_Base rather than subregionRect, so the draw region
        // and the stored field can differ.
        pRect_Base = new PhantomRect(-pRect_temp.x * rescale_X,
                                    -pRect_temp.y * rescale_Y,
                                    rescale_X,
                                    rescale_Y);
        DrawUtils.SetDrawRegion(pRect_Base);

        // Subtracting -0.001 moves the help rect's centre x by +0.001.
        d_width = -0.001f;
        d_height = 0f;
        rescale_X = 1.2f;
        rescale_Y = 1.15f;

        pRectReel = PhantomUtil.CreateRectFromCenterCoord( pRectReel.Center().x - d_width,
                                                    pRectReel.Center().y - d_height,
                                                    pRectReel.w * rescale_X,
                                                    pRectReel.h * rescale_Y );

        rescale_X = 1.0f / pRectReel.w;
        rescale_Y = 1.0f / pRectReel.h;

        // The help subregion is not ratio-adjusted.
        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-pRectReel.x * rescale_X,
                                                        -pRectReel.y * rescale_Y,
                                                        rescale_X,
                                                        rescale_Y);

        // This is the only place subregionRect is set in this method, from the unadjusted
        // pRect_Base.
        subregionRect = ModifyRectForScreenRatio(this.pRect_Base);

        d_width = 0f;
        d_height = 24f / 1080f;
        rescale_X = 1.1f;
        rescale_Y = 1.1f;

        // cleanup
        pRect_temp = PhantomUtil.CreateRectFromCenterCoord( pRect_temp.Center().x - d_width,
                                                    pRect_temp.Center().y - d_height,
                                                    pRect_temp.w * rescale_X,
                                                    pRect_temp.h * rescale_Y );

        rescale_X = 1.0f / pRect_temp.w;
        rescale_Y = 1.0f / pRect_temp.h;
    }

    public override void OnBonusEnded(SlotEvent se)
    {
        base.OnBonusEnded(se);
    }
#endregion // GoldfishGameController API

}
