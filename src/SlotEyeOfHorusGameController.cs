/*
 * Awake sets static five-reel help options and installs a math model. Start computes two regions
 * from the reel-plate metrics. The normal-play region becomes the initial subregionRect and draw
 * region, and the free-spin region is only stored. The free-spin start and end handlers swap
 * between the two, each time passing the region through ModifyRectForScreenRatio and reapplying it
 * to DrawUtils, so both handlers rely on Start having run.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.EyeOfHorus;

class SlotEyeOfHorusGameController : GoldfishGameController
{
	/// <summary>
	/// Holds the normal-play region, computed in Start and reapplied when free spins end.
	/// </summary>
	PhantomRect baseRect;
	/// <summary>
	/// Holds the free-spin region, computed in Start and applied when free spins begin.
	/// </summary>
	PhantomRect freeRect;

	public SlotEyeOfHorusGameController() : base()
	{
	}

	public override void Awake()
	{
		base.Awake();
		// This is static, so paycharts for every OBDERELFiveReelSlotGame stop drawing the slot.
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		// Static, so every OBDERELFiveReelSlotGame uses this help region until it is reassigned.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.525f, 1.65f, 1.4f);
		((EyeOfHorus)myGame).mathModel = new EyeOfHorus96Percent();
	}
	
	public override void Start()
	{
	    base.Start();
		
		float center_x = 0.0f;
		float center_y = 0.055f;
		float width = 1.09f;
		float height = 1.03f;
		// The center y is reduced by 0.055, the width is 1.09 times the reel plate and the height
		// is 1.03 times it.
		PhantomRect playfield_rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - center_x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - center_y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height);
        float widthScale = 1.0f / playfield_rect.w;
        float heightScale = 1.0f / playfield_rect.h;
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
		// This keeps a separate copy of the same inverse mapping so OnFreeSpinsEnded can restore
		// it after subregionRect has been replaced.
		baseRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
		
		// Start applies the unadjusted region, while the handlers below apply the
		// ModifyRectForScreenRatio form.
		DrawUtils.SetDrawRegion(subregionRect);

		center_x = 0.0f;
		center_y = 0.03f;
		width = 1.163f;
		height = 1.1f;
		// The free-spin view uses a center shift of 0.03 and widens the plate 1.163 by 1.1 times.
		playfield_rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - center_x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - center_y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height);
        widthScale = 1.0f / playfield_rect.w;
        heightScale = 1.0f / playfield_rect.h;
		
		// This value is only stored and is not applied until free spins start.
		freeRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
	}
	
	public override void OnFreeSpinsStarted(SlotEvent se)
	{
		base.OnFreeSpinsStarted(se);
		// The base handler runs first, and then the free-spin region replaces the current one and
		// is applied.
		subregionRect = ModifyRectForScreenRatio(freeRect);
		DrawUtils.SetDrawRegion(subregionRect);
	}
	
	public override void OnFreeSpinsEnded(SlotEvent se)
	{
		base.OnFreeSpinsEnded(se);
		// Restores the normal-play region from baseRect rather than from the current
		// subregionRect, which the free-spin handler overwrote.
		subregionRect = ModifyRectForScreenRatio(baseRect);
		DrawUtils.SetDrawRegion(subregionRect);
	}
}
