/*
 * Sets several static display flags and the math model, then in Start replaces the game subregion
 * with one derived from the reel plate, 1.1 times the plate's height.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.KingMidas;

class SlotKingMidasGameController : GoldfishGameController
{
	PhantomRect	baseRect;
	PhantomRect freeRect;
	
	public override void Awake()
	{
		base.Awake();
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord (0.5f, 0.55f, 1.055f, 1.055f);
		// All of these are static, so they persist for other games of those classes until
		// something reassigns them.
		WMSGPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardInformationText = false;
		WMSGPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardButtons = false;
		WMSGPlusDeluxeSlotGame.CONFIG_UseRetailSpinButtonParticle = false;
		SlotGame.CONFIG_drawCaseTexture = false;
		WMSGPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;
		((KingMidasSlotGame)(myGame)).mathModel = new KingMidas96Percent();
	}

	public override void Start()
	{
		base.Start();		
		float x = 0.0f;
		float y = -0.03888889f;
		float w = 1.0f;
		float h = 1.1f;
		// The centre is the plate midpoint minus x and y, and the size is the plate's draw width
		// and 1.1 times its draw height.
		PhantomRect rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*h);
		float xmod		= 1.0f / rect.w;
		float ymod		= 1.0f / rect.h;
		
		// Assigned after base.Start(), so this overrides any subregion the base set. The inverse
		// maps the rect's edges to 0 and 1.
		subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
	}
}
