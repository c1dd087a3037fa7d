/*
 * Awake installs a math model and turns off the in-game dashboard. SetSubregionRect narrows
 * baseSubregionRect into a draw region and applies it to DrawUtils. It then widens the reel plate
 * into the help-screen region and finally stores the screen-ratio-adjusted subregionRect.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DesertMoon;
using RENNOTIA.Foundation.Slot.Hydra;

public class SlotDesertMoonGameController : GoldfishGameController
{
    public SlotDesertMoonGameController()
        : base()
    {
    }

    public override void Awake()
    {
        // The as-cast yields null for any other game type, so the following assignment would then
        // throw NullReferenceException.
        base.Awake();
        (myGame as DesertMoonSlotGame).mathModel = new DesertMoonMathClass();
        // This is a static flag set after base setup, so it affects every HydraReelSlotGame
        // through the type.
        HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
    }

    public override void SetSubregionRect()
    {
        float center_x;
        float center_y;
        float width;
        float height;

        float widthScale = 1;
        float heightScale = 1;

        PhantomRect playfield_rect = baseSubregionRect;
        PhantomRect reel_plate_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
        center_x = 0.0f;
        // 0.65 / 7.2 is about 0.090, which lowers the center y. The width becomes 0.7125 of the
        // base and the height 0.9.
        center_y = 0.65f / 7.2f;
        width = 0.7125f;
        height = 0.9f;
        playfield_rect = PhantomUtil.CreateRectFromCenterCoord(playfield_rect.Center().x - center_x, playfield_rect.Center().y - center_y, playfield_rect.w * width, playfield_rect.h * height);
        widthScale = 1.0f / playfield_rect.w;
        heightScale = 1.0f / playfield_rect.h;
        // A playfield width of 0.7125 gives a width scale of about 1.404, and x·scale is then
        // negated for the offset.
        subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
        DrawUtils.SetDrawRegion(subregionRect);

        center_x = 0.0f;
        center_y = 0.0f;
        // The help region is the reel plate about 1.337 times wider with the same height, inverted
        // the same way as the playfield.
        width = 1.3367188f;
        height = 1.0f;
        reel_plate_rect = PhantomUtil.CreateRectFromCenterCoord(reel_plate_rect.Center().x - center_x, reel_plate_rect.Center().y - center_y, reel_plate_rect.w * width, reel_plate_rect.h * height);
        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        widthScale = 1.0f / reel_plate_rect.w;
        heightScale = 1.0f / reel_plate_rect.h;
        HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reel_plate_rect.x * widthScale, -reel_plate_rect.y * heightScale, widthScale, heightScale);

        // The draw region given to DrawUtils above is not updated by this reassignment.
        subregionRect = ModifyRectForScreenRatio(subregionRect);
    }
}
