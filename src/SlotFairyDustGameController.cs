/*
 * Awake sets static help-screen and effect flags and installs a math model. Start derives
 * subregionRect from the reel-plate center and size for this slot type, then applies it to
 * DrawUtils.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.FairyDust;

class SlotFairyDustGameController : GoldfishGameController
{
	PhantomRect baseRect;
	PhantomRect freeRect;

	public SlotFairyDustGameController() : base()
	{
	}

	public override void Awake()
	{
		base.Awake();
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		// Static, so every OBDERELFiveReelSlotGame uses this help region until it is reassigned.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.525f, 1.65f, 1.4f);
		// This is a static switch set with the other type-wide options before the math model is
		// installed.
		FairyDust.CONFIG_bAlterEFXFairyAssets = true;
		((FairyDust)myGame).mathModel = new FairyDust96Percent();
	}
	
	public override void Start()
	{
	    base.Start();
		
		float center_x = 0.0f;
		float center_y = 0.05f;
		float width = 0.83f;
		float height = 1.023f;
		// The center y is reduced by 0.05, the width is 0.83 times the reel plate and the height
		// is 1.023 times it.
		PhantomRect playfield_rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - center_x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - center_y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height);
        float widthScale = 1.0f / playfield_rect.w;
        float heightScale = 1.0f / playfield_rect.h;
		// The scales are 1/w and 1/h and the offsets are their negated products with x and y, so
		// the playfield spans 0..1.
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
		// The region is applied directly, without a ModifyRectForScreenRatio step.
		DrawUtils.SetDrawRegion(subregionRect);
	}
}
