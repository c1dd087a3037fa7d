/*
 * Awake turns on branded graphics and turns off the in-game dashboard, both through static flags.
 * SetSubregionRect reads that dashboard flag to choose the vertical shift and height of the draw
 * region, which it applies to DrawUtils. It then builds the help-screen region from the reel plate
 * and finishes with the screen-ratio-adjusted subregionRect.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;

public class SlotDragonsFireGameController : GoldfishGameController
{
	public SlotDragonsFireGameController() : base()
	{
	}
	
	public override void Awake()
	{
		base.Awake();
		HydraGPlusDeluxeSlotGame.CONFIG_UsingBrandedGraphics = true;
		// SetSubregionRect reads this value, so it decides which pair of constants below is used.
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
        // With the dashboard off, the shift is 60/720, about 0.083. With it on, the shift is
        // 14.7/720, about 0.020.
        center_y = (HydraReelSlotGame.CONFIG_UsingInGameDashboard ? 14.7f : 60.0f) / 720.0f;
		width = 0.75f;
        // The height factor is 679/720 (about 0.943) with the dashboard off and 791/720 (about
        // 1.099) with it on.
        height = (HydraReelSlotGame.CONFIG_UsingInGameDashboard ? 791.0f : 679.0f) / 720.0f;
		playfield_rect = PhantomUtil.CreateRectFromCenterCoord(playfield_rect.Center().x - center_x, playfield_rect.Center().y - center_y, playfield_rect.w * width, playfield_rect.h * height);
        widthScale = 1.0f / playfield_rect.w;
        heightScale = 1.0f / playfield_rect.h;
		// The offsets and scales are chosen so that the playfield's left and top edges map to 0
		// and its right and bottom edges map to 1.
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
		DrawUtils.SetDrawRegion(subregionRect);

		center_x = 0.0f;
		center_y = 0.0f;
        // The reel plate is widened about 1.18 times around its center to form the help-screen
        // region.
        width = 1.1804688f;
        height = 1.0f;
		reel_plate_rect = PhantomUtil.CreateRectFromCenterCoord(reel_plate_rect.Center().x - center_x, reel_plate_rect.Center().y - center_y, reel_plate_rect.w * width, reel_plate_rect.h * height);
        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        widthScale = 1.0f / reel_plate_rect.w;
        heightScale = 1.0f / reel_plate_rect.h;
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reel_plate_rect.x * widthScale, -reel_plate_rect.y * heightScale, widthScale, heightScale);

		// Only subregionRect takes the screen-ratio form, and the draw region above keeps the raw
		// value.
		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}
}
