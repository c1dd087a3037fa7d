/*
 * Awake hides meters, the menu button and mouse-overs through static flags. SetSubregionRect works
 * from the reel plate draw rect. It first derives the help-screen region, then a taller draw
 * region that is applied to DrawUtils, and ends by replacing subregionRect with its
 * screen-ratio-adjusted form.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;
using RENNOTIA.Foundation.Slot.Hydra;

class SlotDeanMartinsPoolPartyGameController : GoldfishGameController
{
	public SlotDeanMartinsPoolPartyGameController() : base()
	{
	}
	
	public override void Awake()
	{
		base.Awake();
		// These static flags are set after base.Awake(), so these are the values in force once
		// Awake returns.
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
		height = 1.0f;
		reel_plate_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		// The width factor of 1.1333 widens the plate around its own center, while the height and
		// center stay as they are.
		reel_plate_rect = PhantomUtil.CreateRectFromCenterCoord(reel_plate_rect.Center().x - center_x, reel_plate_rect.Center().y - center_y, reel_plate_rect.w * width, reel_plate_rect.h * height);
        widthScale = 1.0f / reel_plate_rect.w;
        heightScale = 1.0f / reel_plate_rect.h;
		// The flag is turned on in the same step that assigns the region it refers to.
		HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reel_plate_rect.x * widthScale, -reel_plate_rect.y * heightScale, widthScale, heightScale);
		
		PhantomRect playfield_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		center_x = 0.0f;
		// center_y is negative and is subtracted, so the center y grows by 5/180 (about 0.028).
		center_y = -5.0f / 180.0f;
		width = 1.0f;
		height = 1.25f;
		// The height is 1.25 times the reel plate, so a plate 0.8 high gives a playfield of 1.0
		// and a height scale of 1.
		playfield_rect = PhantomUtil.CreateRectFromCenterCoord(playfield_rect.Center().x - center_x, playfield_rect.Center().y - center_y, playfield_rect.w * width, playfield_rect.h * height);
        widthScale = 1.0f / playfield_rect.w;
        heightScale = 1.0f / playfield_rect.h;
		// The offset is -x/w and -y/h, with scales 1/w and 1/h, so the playfield rect maps onto
		// 0..1 in both axes.
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
		// DrawUtils gets this value before the screen-ratio step at the end of the method.
		DrawUtils.SetDrawRegion(subregionRect);
		
		center_x = 0.0f;
		center_y = 5f / 180.0f;
		width = 2.0f / 3.0f;
		height = 0.78675985f;
		reel_plate_rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		reel_plate_rect = PhantomUtil.CreateRectFromCenterCoord(reel_plate_rect.Center().x - center_x, reel_plate_rect.Center().y - center_y, reel_plate_rect.w * width, reel_plate_rect.h * height);
        widthScale = 1.0f / reel_plate_rect.w;
        heightScale = 1.0f / reel_plate_rect.h;

		// Only subregionRect is replaced here, and the draw region keeps the value passed above.
		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}
}
