/*
 * Sets static five-reel options in Awake: no slot drawn in paycharts and a square-proportioned
 * help region. It also gives myGame a MayanSun96Percent math model, and Start sets subregionRect
 * and the draw region to the inverse of a slightly enlarged rect around the reel plate.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.MayanSun;
using UnityEngine;

internal class SlotMayanSunGameController : GoldfishGameController
{
	private PhantomRect baseRect;
	private PhantomRect freeRect;

	public SlotMayanSunGameController()
	{
	}

	public override void Awake()
	{
		base.Awake();
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		// Centred at (0.5, 0.537) and 1.42 on both sides.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.537f, 1.42f, 1.42f);
		((MayanSunSlotGame)myGame).mathModel = new MayanSun96Percent();
	}

	public override void Start()
	{
		base.Start();

		float x = 0.0f;
		float y = 0.053f;
		float w = 1.035f;
		float h = 1.035f;
		// The reel plate is scaled 1.035 in both directions, with its centre offset by y 0.053.
		PhantomRect rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * h);

		float invW = 1f / rect.w;
		float invH = 1f / rect.h;
		// Scaling the plate by 1.035 gives an inverse about 0.966 times its size, so the reels
		// appear slightly smaller.
		subregionRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
		DrawUtils.SetDrawRegion(subregionRect);
	}
}
