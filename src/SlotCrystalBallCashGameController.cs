/*
 * Awake sets a static help region, turns on a max-bet option and installs a math model on myGame,
 * with a cast that throws if myGame is another type. Start builds subregionRect from the
 * reel-plate center and size that SlotUtilityFunctions reports for this slot type.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

class SlotCrystalBallCashGameController : GoldfishGameController
{
	public SlotCrystalBallCashGameController() : base()
	{
	}

	public override void Awake()
	{
		base.Awake();
        // Static, so every OBDERELFiveByFourSlotGame uses this help region until it is
        // reassigned.
        OBDERELFiveByFourSlotGame.helpScreenSubRegion = new PhantomRect(-0.1666667f, -0.02100002f, 1.343333f, 1.2f);
        // This is a static flag, so it holds for the whole type rather than just this game
        // instance.
        OBDERELFiveByFourHhsrSlotGame.ActivateHHSROnMaxBet = true;
		((RENNOTIA.Foundation.Slot.CrystalBallCash.CrystalBallCash)myGame).mathModel = new RENNOTIA.Foundation.Slot.CrystalBallCash.CrystalBallCashMathObderel96Percent();
	}
	
	public override void Start()
	{
        base.Start();
		float center_x = 0.0f;
		float center_y = 0.05f;
		float width = 0.9f;
		float height = 1.03f;
		// The center y is reduced by 0.05, the width is 0.9 times the reel plate and the height is
		// 1.03 times it.
		PhantomRect playfield_rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - center_x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - center_y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height);
        float widthScale = 1.0f / playfield_rect.w;
        float heightScale = 1.0f / playfield_rect.h;
		// The offset is -x/w and the scale is 1/w, which maps the playfield rect onto 0..1. A
		// width of 0.9 of a plate 0.8 wide gives 0.72, so the scale is about 1.389.
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
	}
}
