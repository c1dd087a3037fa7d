/*
 * Sets the static help-screen region and the math model, then in Start fits the drawing subregion
 * to a shrunken, shifted reel plate and applies it as the draw region.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.JungleWildII;

class SlotJungleWildIIGameController : GoldfishGameController
{
  public override void Awake()
  {
    base.Awake();

	OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
	// Static, so this help region stays for later five-reel games. drawSlotInPaycharts is not set
	// here and keeps whatever value it already has.
	OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord (0.5f, 0.625f, 1.52f, 1.29f);
	((JungleWildIISlotGame)(myGame)).mathModel = new JungleWildII96Percent();
  }

  public override void Start()
  {
		base.Start();

		float x = 0.0f;
		float y = 0.115f;
		float w = 0.75f;
		float h = 0.85f;
		// The centre is shifted by 0.115 in y, and the size is 0.75 of the plate's width and 0.85
		// of its height, so the inverse below scales the scene up to fill the screen.
		PhantomRect rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*h);
		float xmod		= 1.0f / rect.w;
		float ymod		= 1.0f / rect.h;
		
		// Offset -x/w and scale 1/w: for example, w 0.75 gives a scale of about 1.333.
		subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		
		DrawUtils.SetDrawRegion(subregionRect);

	}
}
