using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.OBDERELSuperMultiPay.GemsGemsGems;

/// <summary>
/// Gems controller: GemsGemsGems96Percent math model, dashboards reused as transition screens, and
/// separate base and free-game reel layouts that special events switch between.
/// </summary>
class SlotGemsGemsGemsGameController : GoldfishGameController
{
	//base game and free game SRRect variables
	PhantomRect baseRect;
	/// <summary>
	/// Both are stored before the screen-ratio step. OnSlotSpecialEvent applies
	/// ModifyRectForScreenRatio when it switches to one of them.
	/// </summary>
	PhantomRect freeRect;

	public override void Awake()
	{
		base.Awake();
		((GemsGemsGemsSlotGame)myGame).mathModel = new GemsGemsGems96Percent();

		//use the dashboards as transition screens
		GemsGemsGemsSlotGame.CONFIG_UseTransitionSubregion = true;
		// Built from the arguments 0, 0, 1, 1 and adjusted for the device aspect ratio.
		GemsGemsGemsSlotGame.CONFIG_TransitionSubregionRect = GetModifiedSubRegionRectForScreenRatio(0f, 0f, 1f, 1f);
	}

	public override void SetSubregionRect()
	{
		float xMod = 1f;		// Moves the game left & right
		float yMod = 1f;	// positive = down, negative = up
		//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
		float width = 1f;
		float height = 1f;

		PhantomRect r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

		//setting help screen render target size
		xMod = 0f;            // Moves the game left & right
		yMod = 0f;   // positive = down, negative = up
		width = 1.1333328f;
		height = 1.1388888f;
		r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);

		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		xMod = 1f / r.w;
		yMod = 1f / r.h;

		HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);

		//setting game render target size
		xMod = 0f;            // Moves the game left & right
		yMod = -0.025f;   // positive = down, negative = up
		width = 1.0f;
		height = 1.25f;

		// Each section reads the reel plate rect again, so every layout scales the plate itself
		// and not the result of the section before.
		r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

		//scales and/or shifts the game's render target and the srRect variables
		r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);
		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		xMod = 1f / r.w;
		yMod = 1f / r.h;

		//Set game's subregion
		subregionRect = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);
		//Set game's sub subregion rect for doing base game stuff
		baseRect = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);

		//this sets the subregionrect to draw the reels correctly
		DrawUtils.SetDrawRegion(subregionRect);

		//setting free game subregion rect
		xMod = 0f;            // Moves the game left & right
		yMod = 0.027777778f;   // positive = down, negative = up

		width = 0.6666667f;
		// Free-game reels use about two thirds of the plate width and 0.787 of its height, shifted
		// 0.0278 on y.
		height = 0.78675985f;

		r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

		//scales and positions the game's render target
		r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);
		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		xMod = 1f / r.w;
		yMod = 1f / r.h;

		//Set free game subregion rect
		freeRect = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);

		//scale Paycharts to screen ratio
		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}

	public override void OnSlotSpecialEvent(SlotEvent se)
	{
		base.OnSlotSpecialEvent(se);

		//if Bonus Started
		SlotEventSlotSpecialEvent ssnEvent = (SlotEventSlotSpecialEvent)se;

		// ID 98 switches to the free-game layout and 99 switches back to base. Any other ID leaves
		// the layout as it is.
		if (ssnEvent.specialEventID == 98)
		{
			//shift subregion rect from base to free
			subregionRect = ModifyRectForScreenRatio(freeRect);
			//this sets the subregionrect to draw the reels correctly
			DrawUtils.SetDrawRegion(subregionRect);
		}
		else if (ssnEvent.specialEventID == 99)
		{
			//shift subregion rect from free to base
			subregionRect = ModifyRectForScreenRatio(baseRect);
			//this sets the subregionrect to draw the reels correctly
			DrawUtils.SetDrawRegion(subregionRect);
		}
	}
}
