/*
 * Awake installs a math model and hides meters, the menu button and mouse-overs. SetSubregionRect
 * works from the reel plate draw rect. It first derives the help-screen region, then a taller draw
 * region applied to DrawUtils, and ends with the screen-ratio-adjusted subregionRect.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen;
using RENNOTIA.Foundation.Slot.Hydra;

class SlotFireQueenGameController : GoldfishGameController
{
	public SlotFireQueenGameController() : base()
	{
	}

	public override void Awake()
	{
		// The cast to FireQueenSlotGame in the next statement throws if myGame is a non-null
		// object of a different type.
		base.Awake();
		((FireQueenSlotGame)myGame).mathModel = new FireQueen96Percent();
		// These are static flags, so they hold for every HydraDoubleMoneyBurstSlotGame.
		HydraDoubleMoneyBurstSlotGame.CONFIG_bDisplayMeters = false;
		HydraDoubleMoneyBurstSlotGame.CONFIG_bDisplayMenuButton = false;
		HydraDoubleMoneyBurstSlotGame.CONFIG_bDisplayButtonMouseOvers = false;
	}
	
	
	public override void SetSubregionRect()
	{
		float center_x;
		float center_y;
		float width;
		float height;
		
		float widthScale = 1;
		float heightScale = 1;

		PhantomRect reel_plate_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		
		center_x = 0.0f;
		center_y = 0.0f;
		width = 1.1333328f;
        height = 1.1388888f;
		reel_plate_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		// The help region scales the plate about 1.133 times wide and 1.139 times high around the
		// same center.
		reel_plate_rect = PhantomUtil.CreateRectFromCenterCoord(reel_plate_rect.Center().x - center_x, reel_plate_rect.Center().y - center_y, reel_plate_rect.w * width, reel_plate_rect.h * height);
        widthScale = 1.0f / reel_plate_rect.w;
        heightScale = 1.0f / reel_plate_rect.h;
		// The flag is enabled together with assigning the region it selects.
		HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reel_plate_rect.x * widthScale, -reel_plate_rect.y * heightScale, widthScale, heightScale);

		center_x = 0.0f;
		// center_y is negative, so subtracting it moves the center y by +2/90, about 0.022.
		center_y = -2.0f / 90.0f;
		width = 1.0f;
		// The height is about 1.314 times the plate, so a plate 0.72 high yields about 0.946.
		height = 1.3138889f;
		PhantomRect playfield_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		playfield_rect = PhantomUtil.CreateRectFromCenterCoord(playfield_rect.Center().x - center_x, playfield_rect.Center().y - center_y, playfield_rect.w * width, playfield_rect.h * height);
        widthScale = 1.0f / playfield_rect.w;
        heightScale = 1.0f / playfield_rect.h;
		// The inverse mapping sends the playfield edges to 0 and 1 on each axis.
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
		// DrawUtils receives the region before the screen-ratio step.
		DrawUtils.SetDrawRegion(subregionRect);

		center_x = 0.0f;
		center_y = 5.0f / 180.0f;
        width = 2.0f / 3.0f;
        height = 0.78675985f;
		reel_plate_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		reel_plate_rect = PhantomUtil.CreateRectFromCenterCoord(reel_plate_rect.Center().x - center_x, reel_plate_rect.Center().y - center_y, reel_plate_rect.w * width, reel_plate_rect.h * height);
        widthScale = 1.0f / reel_plate_rect.w;
        heightScale = 1.0f / reel_plate_rect.h;

		// Only subregionRect is replaced, and the draw region set above stays as it was.
		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}
}
