/*
 * Sets static options for the five-reel and colossal-reel game types: slot not drawn in paycharts,
 * a custom help-screen region, no denomination button or colossal UI, and an inverted heat meter.
 * It also assigns a LilRed96Percent math model, and Start makes the inverse of a rect around the
 * reel plate the subregion and draw region.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.LilRed;
using UnityEngine;


internal class SlotLilRedGameController : GoldfishGameController
{
	public SlotLilRedGameController()
	{
	}

	public override void Awake()
	{
		base.Awake();
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		// Centred at (0.5, 0.525) and sized 1.65 by 1.4, wider than the unit square.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.525f, 1.65f, 1.4f);
		OBDERELColossalReelsSlotGame.CONFIG_bUseChangeDenomButton = false;
		OBDERELColossalReelsSlotGame.CONFIG_bDisplayColossalUI = false;
		// The next cast throws if myGame is not a LilRedSlotGame.
		OBDERELColossalReelsSlotGame.CONFIG_bDisplayInvertedHeatMeter = true;
		((LilRedSlotGame)myGame).mathModel = new LilRed96Percent();
	}

	public override void Start()
	{
		base.Start();

		float x = 0.0f;
		float y = -0.038f;
		float w = 1f;
		float h = 1.27f;
		// A negative y moves the centre the opposite way from the positive offsets used by the
		// other controllers, and h 1.27 makes the rect taller than the reel plate while keeping
		// its width.
		PhantomRect rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * h);

		float invW = 1f / rect.w;
		float invH = 1f / rect.h;
		// Because the rect is 1.27 times the plate height, the inverse height is below 1 and the
		// view shrinks vertically.
		subregionRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
		DrawUtils.SetDrawRegion(subregionRect);
	}
}
