/*
 * Sets static display flags and the math model, then computes three rects from the reel plate's
 * draw rect: a help-screen subregion, a base-game subregion and a free-spin subregion. Special
 * events 98 and 99 switch the game between the free-spin and base-game subregions.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost.KnightsKeep;

class SlotKnightsKeepGameController : GoldfishGameController
{
	PhantomRect	baseRect;
	PhantomRect freeRect;
	
	public override void Awake()
	{
		base.Awake();
		// These are static flags on OBDERELReelBoostSlotGame. They persist for later games until
		// reset.
		RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost.OBDERELReelBoostSlotGame.CONFIG_bDisplayPanelMeter = false;
		RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost.OBDERELReelBoostSlotGame.CONFIG_bDisplaySpinsRemaining = false;
		RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost.OBDERELReelBoostSlotGame.CONFIG_bDisplayMenuButton = false;
		RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost.OBDERELReelBoostSlotGame.CONFIG_bDisplayMessageFont = false;
		((KnightsKeepSlotGame)(myGame)).mathModel = new KnightsKeep96Percent();
	}



	public override void SetSubregionRect()
	{
		float x, y, w, h;
		float xmod = 1.0f;
		float ymod = 1.0f;

		// change prime scene fit for 4:3 aspect ratio
		x = 0.0f; y = 0.0f; w = 1.33f; h = 1.0f;
		PhantomRect rect = ((RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame)(myGame)).GetReelPlateDrawRect();
		// Keeps the plate's centre and widens the plate by 1.33, so that the help screen covers
		// more than the reels horizontally.
		rect	= PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w*w, rect.h*h);
		xmod = 1.0f / rect.w;
		ymod = 1.0f / rect.h;
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		// Offset -x/w and scale 1/w map the resized rect's edges to 0 and 1.
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);




		
		x = 0.0f;
		y = -0.025f;
		w = 1.0f;
		h = 1.2f;
		rect	= ((RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame)(myGame)).GetReelPlateDrawRect();
		rect	= PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w*w, rect.h*h);
		xmod		= 1.0f / rect.w;
		ymod		= 1.0f / rect.h;
		
		subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		// An unadjusted copy, from which event 99 rebuilds the subregion without compounding the
		// ratio adjustment.
		baseRect	= new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		
		// The draw region receives the rect before the screen-ratio adjustment; the field is
		// adjusted afterwards.
		DrawUtils.SetDrawRegion(subregionRect);
		
		x = 0.0f;
		y = -0.045833334f;
		w = 1.0f;
		h = 1.3138889f;
		rect	= ((RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame)(myGame)).GetReelPlateDrawRect();
		rect	= PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w*w, rect.h*h);
		xmod		= 1.0f / rect.w;
		ymod		= 1.0f / rect.h;
		// Taller than the base rect (1.3139 against 1.2) and shifted further in y, so the scene is
		// drawn smaller during the special event.
		freeRect	= new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);

		subregionRect	= ModifyRectForScreenRatio(subregionRect);
	}


	public override void OnSlotSpecialEvent(SlotEvent se)
	{
		base.OnSlotSpecialEvent(se);
		
		SlotEventSlotSpecialEvent ssee			= (SlotEventSlotSpecialEvent)se;
		
		// Only IDs 98 and 99 change the layout; any other special event leaves the current
		// subregion as it is.
		if(ssee.specialEventID == 98)
		{
			// Adjusts the stored freeRect, so switching back and forth never stacks the
			// adjustment.
			subregionRect	= ModifyRectForScreenRatio(freeRect);
			DrawUtils.SetDrawRegion(subregionRect);
		}
		else if(ssee.specialEventID == 99)
		{
			subregionRect	= ModifyRectForScreenRatio(baseRect);
			DrawUtils.SetDrawRegion(subregionRect);
		}
	}
}
