/*
 * Replaces the base subregion computation for one reel game. It derives two rects from the reel
 * plate draw rect: one widened for the help screen, and one stretched vertically for the game
 * itself. Each rect is inverted: the origin becomes the negated corner times the reciprocal size,
 * and the size becomes the reciprocal. Under p → x' + p·w', the chosen rect then spans 0..1.
 * DrawUtils receives the game rect before ModifyRectForScreenRatio adjusts the stored field.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility {
public class SlotSeaOfTranquilityGameController : GoldfishGameController
{
#region GoldfishGameController API
    public override void Awake()
    {
        base.Awake();
        universalSlotBar.usesHelpNavigationComponent = true;
    }

    // Partial microcopy of GoldfishGameController.SetSubregionRect(), because we're not using something that it can support yet.
    public override void SetSubregionRect() { 
        float d_width;
        float d_height;

        // base region
        float rescale_X = 1.0f;
        float rescale_Y = 1.0f;

        d_width = 0f;
        d_height = 0f;
        rescale_X = 1.32f;
        rescale_Y = 1.0f;

        // The cast throws if myGame is not a HydraReelSlotGame.
        PhantomRect pRectReel = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
        pRectReel = PhantomUtil.CreateRectFromCenterCoord( pRectReel.Center().x - d_width,
                                                    pRectReel.Center().y - d_height,
                                                    pRectReel.w * rescale_X,
                                                    pRectReel.h * rescale_Y );

        // Reciprocals of the enlarged rect's size. For a rect at x -0.028 with width 1.056,
        // rescale_X is 0.947 and the x origin becomes 0.0265. Under p → x' + p·w', the rect's left
        // edge then lands on 0 and its right edge on 1.
        rescale_X = 1.0f / pRectReel.w;
        rescale_Y = 1.0f / pRectReel.h;

        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-pRectReel.x * rescale_X,
                                                        -pRectReel.y * rescale_Y,
                                                        rescale_X,
                                                        rescale_Y);

        d_width = 0f;
        // d_height is subtracted from the centre y, so this negative value moves the centre
        // coordinate by +0.025.
        d_height = -0.025f;
        rescale_X = 1.0f;
        rescale_Y = 1.14f;

        // The plate rect is read again because pRectReel now holds the widened help rect. The game
        // rect therefore starts from the original plate, not from the help rect.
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

        DrawUtils.SetDrawRegion(subregionRect);

        // This runs after SetDrawRegion, so only the subregionRect field holds the ratio-adjusted
        // rect.
        subregionRect = ModifyRectForScreenRatio(this.subregionRect);
    }
#endregion // GoldfishGameController API

}
}
