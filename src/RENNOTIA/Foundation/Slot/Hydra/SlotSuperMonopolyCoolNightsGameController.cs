/*
 * Replaces the base subregion computation for one reel game, working only from the reel plate draw
 * rect. The first pass keeps the plate's width and height and becomes the help-screen subregion.
 * The second pass narrows the plate to 0.88, stretches it to 1.27 tall and moves it, and becomes
 * the game subregion. The game rect goes to DrawUtils before the stored field is ratio-adjusted.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class SlotSuperMonopolyCoolNightsGameController : GoldfishGameController
    {
        public SlotSuperMonopolyCoolNightsGameController(){}

#region GoldfishGameController API
        // Partial microcopy of GoldfishGameController.SetSubregionRect(), because we're not using something that it can support yet.
        public override void SetSubregionRect()
        { 
            float d_width;
            float d_height;

            // base region
            float rescale_X = 1.0f;
            float rescale_Y = 1.0f;

            PhantomRect pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

            // Zero offsets and unit scales leave the help rect with the plate's own width and
            // height.
            d_width = 0f;
            d_height = 0f;
            rescale_X = 1f;
            rescale_Y = 1.0f;

            // The plate is read again although pRectReel already holds it, so the help rect starts
            // from a fresh copy.
            pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
            pRectReel = PhantomUtil.CreateRectFromCenterCoord(pRectReel.Center().x - d_width,
                                                        pRectReel.Center().y - d_height,
                                                        pRectReel.w * rescale_X,
                                                        pRectReel.h * rescale_Y );

            rescale_X = 1.0f / pRectReel.w;
            rescale_Y = 1.0f / pRectReel.h;

            HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
            // For a plate at x 0.1 with width 0.8, this gives an origin of -0.125 and a scale of
            // 1.25.
            HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-pRectReel.x * rescale_X,
                                                            -pRectReel.y * rescale_Y,
                                                            rescale_X,
                                                            rescale_Y);

            d_width = 0f;
            // Subtracting -0.03 moves the game rect's centre y by +0.03.
            d_height = -0.03f;
            rescale_X = 0.88f;
            rescale_Y = 1.27f;

            // The plate is re-read because pRectReel was replaced by the help rect above, so the
            // game rect does not compound the first pass.
            pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
            pRectReel = PhantomUtil.CreateRectFromCenterCoord( pRectReel.Center().x - d_width,
                                                        pRectReel.Center().y - d_height,
                                                        pRectReel.w * rescale_X,
                                                        pRectReel.h * rescale_Y );

            rescale_X = 1.0f / pRectReel.w;
            rescale_Y = 1.0f / pRectReel.h;

            subregionRect = new PhantomRect(-pRectReel.x * rescale_X,
                                        -pRectReel.y * rescale_Y,
                                        rescale_X,
                                        rescale_Y);

            // The draw region uses the rect before ModifyRectForScreenRatio.
            DrawUtils.SetDrawRegion(subregionRect);

            subregionRect = ModifyRectForScreenRatio(this.subregionRect);
        }
#endregion // GoldfishGameController API
    }
}
