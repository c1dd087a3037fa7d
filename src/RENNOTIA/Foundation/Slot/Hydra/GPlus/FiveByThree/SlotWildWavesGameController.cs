/*
 * Replaces the base subregion computation for one reel game. A help-screen rect is taken from the
 * reel plate rect, widened by 1.33, shrunk vertically by 0.85 and shifted. The game rect is taken
 * from baseSubregionRect, shrunk to 0.615 by 0.85 and shifted by 135/1080. Each rect is inverted
 * so it spans 0..1. DrawUtils receives the game rect before the field is ratio-adjusted.
 */
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
    class SlotWildWavesGameController : GoldfishGameController
    {
        public SlotWildWavesGameController(){}

#region GoldfishGameController API
        // Partial microcopy of GoldfishGameController.SetSubregionRect(), because we're not using something that it can support yet.
        public override void SetSubregionRect()
        { 
            float d_width;
            float d_height;

            // base region
            float rescale_X = 1.0f;
            float rescale_Y = 1.0f;

            // Captured before any change, so the game rect is derived from the base subregion, not
            // from the reel plate.
            PhantomRect pRect_temp = this.baseSubregionRect;

            // The cast throws if myGame is not a HydraReelSlotGame.
            PhantomRect pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

            // Normal Baas Ruleset:
            d_width = 0f;
            // Subtracting this negative d_height moves the help rect's centre y by +0.06.
            d_height = -0.06f;
            rescale_X = 1.33f;
            rescale_Y = 0.85f;

            // cleanup
            pRectReel = PhantomUtil.CreateRectFromCenterCoord(pRectReel.Center().x - d_width,
                                                        pRectReel.Center().y - d_height,
                                                        pRectReel.w * rescale_X,
                                                        pRectReel.h * rescale_Y );

            // These reciprocals are what make the help rect map to 0..1. A width of 0.6 at x 0.2
            // gives a scale of 1.667 and an origin of -0.333.
            rescale_X = 1.0f / pRectReel.w;
            rescale_Y = 1.0f / pRectReel.h;


            HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
            HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-pRectReel.x * rescale_X,
                                                        -pRectReel.y * rescale_Y,
                                                        rescale_X,
                                                        rescale_Y);

            d_width = 0f;
            // This equals 0.125, subtracted from the centre y of the base subregion.
            d_height = 135f / 1080f;
            rescale_X = 0.615f;
            rescale_Y = 0.85f;
            
            // cleanup
            pRect_temp = PhantomUtil.CreateRectFromCenterCoord(pRect_temp.Center().x - d_width,
                                                        pRect_temp.Center().y - d_height,
                                                        pRect_temp.w * rescale_X,
                                                        pRect_temp.h * rescale_Y );

            // If the shrunk rect comes out at x 0.1925 with width 0.615, rescale_X is 1.626 and
            // the subregion x origin is -0.313.
            rescale_X = 1.0f / pRect_temp.w;
            rescale_Y = 1.0f / pRect_temp.h;
            

            subregionRect = new PhantomRect(-pRect_temp.x * rescale_X,
                                        -pRect_temp.y * rescale_Y,
                                        rescale_X,
                                        rescale_Y);
            // The draw region gets the rect before ModifyRectForScreenRatio, while the field below
            // ends up holding the adjusted one.
            DrawUtils.SetDrawRegion(subregionRect);

            subregionRect = ModifyRectForScreenRatio(this.subregionRect);
        }

#endregion // GoldfishGameController API
    }
}
