/*
 * Sets the static help-screen region and the math model, then in Start fits the drawing subregion
 * to a slightly taller, shifted reel plate and applies it as the draw region.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.LadyOfAthens;

class SlotLadyOfAthensGameController : GoldfishGameController
{
	public override void Awake()
	{
		base.Awake();
		
		// Sets only the region. The static useHelpScreenSubRegion flag is not touched here and
		// keeps whatever value was last assigned.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord (0.5f, 0.58f, 1.4f, 1.4f);
		((LadyOfAthensSlotGame)(myGame)).mathModel = new LadyOfAthens96Percent();
	}
	
	public override void Start()
	{
		base.Start();
		
		float x = 0.0f;
		float y = 0.045f;
		float w = 1.0f;
		float h = 1.06f;
		// The centre is shifted by 0.045 in y, and the size is the plate's width and 1.06 times
		// its height.
		PhantomRect rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*h);
		float xmod		= 1.0f / rect.w;
		float ymod		= 1.0f / rect.h;
		
		// Offset -x/w and scale 1/w map the rect's edges to 0 and 1, so the scene is scaled down
		// slightly in height.
		subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		
		DrawUtils.SetDrawRegion(subregionRect);

	}
}
