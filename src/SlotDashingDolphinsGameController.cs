/*
 * Awake installs a math model. SetSubregionRect first derives the draw region from
 * baseSubregionRect and applies it to DrawUtils. It then builds the help-screen region from the
 * reel plate rect and finally replaces subregionRect with its screen-ratio-adjusted form.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

class SlotDashingDolphinsGameController : GoldfishGameController
{
	public SlotDashingDolphinsGameController() : base()
	{
	}

	public override void Awake()
	{
		// The math model is assigned after base setup, and the explicit cast throws
		// InvalidCastException if myGame is a non-null object of another type.
		base.Awake();
		((DashingDolphinsSlotGame)myGame).mathModel = new DashingDolphins96Percent();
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
		// The center y is reduced by 17/144 (about 0.118), the width is 0.54 of the base and the
		// height is 0.85.
		center_y = 17.0f / 144.0f;
		width = 0.54f;
		height = 0.85f;
		playfield_rect = PhantomUtil.CreateRectFromCenterCoord(playfield_rect.Center().x - center_x, playfield_rect.Center().y - center_y, playfield_rect.w * width, playfield_rect.h * height);
        widthScale = 1.0f / playfield_rect.w;
        heightScale = 1.0f / playfield_rect.h;
		// With a playfield of width 0.54 and height 0.85, the scales are about 1.852 and 1.176,
		// and the offsets are -x and -y times those.
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
		DrawUtils.SetDrawRegion(subregionRect);

		center_x = 0.0f;
		center_y = 0.0f;
		width = 1.1f;
		height = 1.0f;
		// The reel plate is widened 1.1 times around its unchanged center, and its height is kept.
		reel_plate_rect = PhantomUtil.CreateRectFromCenterCoord(reel_plate_rect.Center().x - center_x, reel_plate_rect.Center().y - center_y, reel_plate_rect.w * width, reel_plate_rect.h * height);
        // The flag is set next to the region, so the help screen is switched to the region
        // computed here.
        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        widthScale = 1.0f / reel_plate_rect.w;
        heightScale = 1.0f / reel_plate_rect.h;
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reel_plate_rect.x * widthScale, -reel_plate_rect.y * heightScale, widthScale, heightScale);

		// The draw region set above keeps the unadjusted value, and only subregionRect takes the
		// screen-ratio form.
		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}
}
