/*
 * Turns off the in-game dashboard and rendering behind paycharts, and turns on slimmed assets, on
 * wake. It then computes two inverted rects. The game rect comes from baseSubregionRect shrunk to
 * 0.65 by 0.85 and moved by 127.5/1080, and it is sent to DrawUtils at once. A help rect follows
 * from the reel plate widened by 1.1. Only after both are computed is the stored subregion
 * adjusted for the screen ratio.
 */
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
    class SlotWizardSpinsGameController : GoldfishGameController
    {
        public SlotWizardSpinsGameController(){}

#region GoldfishGameController API
        public override void Awake()
        {
            base.Awake();

            // These are static, so they persist for later games until reassigned.
            HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = false;
            HydraReelSlotGame.CONFIG_UsingSlimmedAssets = true;
        }

        // Partial microcopy of GoldfishGameController.SetSubregionRect(), because we're not using something that it can support yet.
        public override void SetSubregionRect()
        { 
            float d_width;
            float d_height;

            // base region
            float rescale_X = 1.0f;
            float rescale_Y = 1.0f;

            // pRect_temp starts as the base subregion, and pRectReel is read before any change.
            // Neither depends on the other's result.
            PhantomRect pRect_temp = this.baseSubregionRect;

            PhantomRect pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

            // Normal Baas Ruleset:
            d_width = 0f;
            // This is about 0.118, subtracted from the base subregion's centre y.
            d_height = 127.5f / 1080f;
            rescale_X = 0.65f;
            rescale_Y = 0.85f;

            // cleanup
            pRect_temp = PhantomUtil.CreateRectFromCenterCoord(pRect_temp.Center().x - d_width,
                                                        pRect_temp.Center().y - d_height,
                                                        pRect_temp.w * rescale_X,
                                                        pRect_temp.h * rescale_Y );

            // With a width of 0.65, rescale_X is 1.538. With a height of 0.85, rescale_Y is 1.176.
            rescale_X = 1.0f / pRect_temp.w;
            rescale_Y = 1.0f / pRect_temp.h;


            subregionRect = new PhantomRect(-pRect_temp.x * rescale_X,
                                        -pRect_temp.y * rescale_Y,
                                        rescale_X,
                                        rescale_Y);
            // The unadjusted game rect reaches the draw region here, before the help rect is
            // built.
            DrawUtils.SetDrawRegion(subregionRect);

            d_width = 0f;
            d_height = 0f;
            // Only the width changes for the help rect. It becomes 1.1 times the plate width with
            // the same centre arguments.
            rescale_X = 1.1f;
            rescale_Y = 1f;

            pRectReel = PhantomUtil.CreateRectFromCenterCoord( pRectReel.Center().x - d_width,
                                                        pRectReel.Center().y - d_height,
                                                        pRectReel.w * rescale_X,
                                                        pRectReel.h * rescale_Y );

            rescale_X = 1.0f / pRectReel.w;
            rescale_Y = 1.0f / pRectReel.h;

            // The help subregion gets no ratio adjustment. Only subregionRect is passed through
            // ModifyRectForScreenRatio.
            HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
            HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-pRectReel.x * rescale_X,
                                                            -pRectReel.y * rescale_Y,
                                                            rescale_X,
                                                            rescale_Y);

            // This reads the field set before SetDrawRegion, so the draw region and the field
            // differ by this adjustment.
            subregionRect = ModifyRectForScreenRatio(this.subregionRect);
        }
#endregion // GoldfishGameController API
    }
}
