/*
 * Sets static help-screen settings and the math model, then builds a base-game subregion and a
 * free-spin subregion from the reel plate. The game switches between them on free-spin start and
 * end. Both stored rects stay unadjusted, and each switch applies the screen-ratio adjustment
 * again to the stored copy.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.JewelsOfAfrica;

class SlotJewelsOfAfricaGameController : GoldfishGameController
{
	PhantomRect	baseRect;
	PhantomRect freeRect;
	
	public override void Awake()
	{
		base.Awake();
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		// Static, so this help region stays for any later five-reel game until something reassigns
		// it.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord (0.5f, 0.43f, 1.6f, 0.88f);
		((JewelsOfAfricaSlotGame)(myGame)).mathModel = new JewelsOfAfrica96Percent();
	}

	public override void Start()
	{
		base.Start();		
		
		float x = 0.0f;
		float y = 0.06f;
		float w = 0.85f;
		float h = 1.01f;
		// The centre is the plate midpoint shifted by 0.06 in y, and the size is 0.85 of the
		// plate's width and 1.01 of its height.
		PhantomRect rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*h);
		float xmod		= 1.0f / rect.w;
		float ymod		= 1.0f / rect.h;
		
		// The inverse mapping sends the resized rect's edges to 0 and 1: offset -x/w, scale 1/w.
		subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		// This keeps an unadjusted copy, so that the end of free spins can rebuild the subregion
		// without compounding the ratio adjustment.
		baseRect	= new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		
		DrawUtils.SetDrawRegion(subregionRect);
		
		x = 0.0f;
		y = 0.06f;
		w = 0.85f;
		h = 1.01f;
		rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*h);
		xmod		= 1.0f / rect.w;
		ymod		= 1.0f / rect.h;
		// Built from the same numbers as baseRect, so both rects are currently equal, and editing
		// one set of numbers does not change the other.
		freeRect	= new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
	}
	
	
	public override void OnFreeSpinsStarted(SlotEvent se)
	{
		base.OnFreeSpinsStarted(se);
		
		// The adjustment is made from the stored freeRect rather than from subregionRect, so it
		// does not stack on earlier adjustments.
		subregionRect	= ModifyRectForScreenRatio(freeRect);
		DrawUtils.SetDrawRegion(subregionRect);
	}
	
	
	public override void OnFreeSpinsEnded(SlotEvent se)
	{
		base.OnFreeSpinsEnded(se);
		
		// Returns to the base-game layout, adjusting the unmodified baseRect again.
		subregionRect	= ModifyRectForScreenRatio(baseRect);
		DrawUtils.SetDrawRegion(subregionRect);
	}
	
}
