/*
 * Sets static help, reel offset and touch-to-start options on three game classes and assigns a
 * math model on wake. At start it builds a rect from the slot type's reel plate midpoint and size,
 * narrowed to 0.84, stretched to 1.03 and moved by 0.0525. It inverts that rect into subregionRect
 * and sends it to DrawUtils. This path has no screen-ratio adjustment.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe;
using RENNOTIA.Foundation.Slot.SummerSolstice;



class SlotSummerSolsticeGameController : GoldfishGameController
{
#region GoldfishGameController API
    public override void Awake()
    {
        // The static assignments below follow base.Awake and override it. Read with the same
        // inverse form used for subregionRect, the help rect corresponds to x 0.1, y about 0.117,
        // width 0.8 and height about 0.709.
        base.Awake();

        // New enormous help screen.
        OBDERELFiveReelSlotGame.helpScreenSubRegion = new PhantomRect(-0.125f, -0.165f, 1.25f, 1.41f);

        // New heights
        FiveReelSlotGame.reelPlateYOffset = 0f;

        // Touch to start.
        WMSGPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;
	

        ((SummerSolsticeSlotGame)myGame).mathModel = new SummerSolstice96Percent();

    }

    public override void Start() {
        // The subregion computed below replaces whatever base.Start set.
        base.Start();

        // Adjust the plate as we desire...
        float width_offset = 0f;
        // This is subtracted from the plate's mid y, as width_offset is from mid x.
        float height_offset = 0.0525f;

        float width_multiplier = 0.84f;
        float height_multiplier = 1.03f;

        // The custom rect is:
        PhantomRect custom_rect = PhantomUtil.CreateRectFromCenterCoord(
                                                        (SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - width_offset),
                                                        (SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - height_offset),
                                                        (SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width_multiplier),
                                                        (SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height_multiplier) );


        // The new mods
        float rescale_X = 1.0f / custom_rect.w;
        // If the plate is 0.8 wide, the custom width is 0.672, so the x scale is about 1.488.
        float rescale_Y = 1.0f / custom_rect.h;

        // As a result of this rect's calculation, we've got
        // the subregion rect!
        subregionRect = new PhantomRect(-custom_rect.x * rescale_X,
                                    -custom_rect.y * rescale_Y,
                                    rescale_X,
                                    rescale_Y);
        // Both the draw region and the field get the same unadjusted rect.
        DrawUtils.SetDrawRegion(subregionRect);

    }
#endregion // GoldfishGameController API
}
