/*
 * Awake enables the in-game dashboard. SetSubregionRect derives two regions. The draw region comes
 * from baseSubregionRect, narrowed to three quarters and shifted, and is applied to DrawUtils. The
 * help-screen region comes from the reel plate widened 1.33 times. Last, subregionRect is passed
 * through ModifyRectForScreenRatio.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

class SlotCoolJewelsGameController : GoldfishGameController
{
	public SlotCoolJewelsGameController() : base()
	{
	}

	public override void Awake()
	{
		base.Awake();
		HydraReelSlotGame.CONFIG_UsingInGameDashboard = true;
	}
	
	public override void SetSubregionRect()
	{
		HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;

		float center_x;
		float center_y;
		float width;
		float height;
		
		float widthScale = 1;
		float heightScale = 1;

		PhantomRect playfield_rect = baseSubregionRect;
		PhantomRect reel_plate_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		center_x = 0.0f;
		center_y = 5.0f / 180.0f;
		width = 3.0f / 4.0f;
		height = 1.0f;
		// The center y is reduced by 5/180, the width is 3/4 of the base and the height is
		// unchanged.
		playfield_rect = PhantomUtil.CreateRectFromCenterCoord(playfield_rect.Center().x - center_x, playfield_rect.Center().y - center_y, playfield_rect.w * width, playfield_rect.h * height);
        widthScale = 1.0f / playfield_rect.w;
        heightScale = 1.0f / playfield_rect.h;
		// The offset is -x·scale and the scale is 1/w, so offset + x·scale = 0 and offset +
		// (x+w)·scale = 1. For example, the rect (0.125, 0, 0.75, 1) gives (-0.167, 0, 1.333, 1).
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
		// DrawUtils receives the value before ModifyRectForScreenRatio runs at the end of this
		// method.
		DrawUtils.SetDrawRegion(subregionRect);

		center_x = 0.0f;
		center_y = 0.0f;
		width = 1.33f;
		height = 1.0f;
		reel_plate_rect = PhantomUtil.CreateRectFromCenterCoord(reel_plate_rect.Center().x - center_x, reel_plate_rect.Center().y - center_y, reel_plate_rect.w * width, reel_plate_rect.h * height);
        widthScale = 1.0f / reel_plate_rect.w;
        heightScale = 1.0f / reel_plate_rect.h;
		// This is the same inversion, applied to the reel plate widened 1.33 times around its own
		// center.
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reel_plate_rect.x * widthScale, -reel_plate_rect.y * heightScale, widthScale, heightScale);

		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}
}
