using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva;

/// <summary>
/// Assigns the math model when the game has the expected type and turns off the in-game dashboard.
/// After assets load, it recomputes the help-screen and game subregions from the reel plate every
/// frame.
/// </summary>
public class SlotLadyGodivaGameController : GoldfishGameController
{
	public float fX = 0f;
	public float fY = 0f;
	public float fW = 1280;
	public float fH = 720;

	public override void Awake()
	{
		base.Awake();
		// With `as`, a game of another type yields null, and then the math model is not assigned.
		LadyGodivaSlotGame lGame = myGame as LadyGodivaSlotGame;
		
		if(lGame != null)
		{
			((LadyGodivaSlotGame)(myGame)).mathModel = new LadyGodivaMathClass();
		}
		// Static, so this also holds for later Blade games. Because the flag is set after
		// base.Awake(), the dashboard branch in SetSubregionRect is skipped unless something else
		// sets it to true again.
		RENNOTIA.Foundation.Slot.Hydra.Blade.HydraBladeSlotGame.CONFIG_UseInGameDashboard = false;
	}	
	public override void Update()
	{
		base.Update();
		
		if(myGame.doneLoadingAssets)
		{			
			// Runs every frame once loading is done, so the subregion follows any change in the
			// plate rect or the dashboard flag.
			SetSubregionRect();
		}
	}
	
	public override void SetSubregionRect()
	{
		float x, y, w, h;
		float xmod = 1.0f;
		float ymod = 1.0f;
		
		// change prime scene fit for 4:3 aspect ratio
		x = 0.0f; y = 0.0f; w = 1.3359375f; h = 1.0027778f;
		PhantomRect rect	= ((RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame)(myGame)).GetReelPlateDrawRect();
		// Keeps the plate's centre and scales its size by 1.3359375 across and 1.0027778 down.
		rect	= PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w*w, rect.h*h);
		xmod		= 1.0f / rect.w;
		ymod		= 1.0f / rect.h;
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		// Offset -x/w and scale 1/w map the resized rect's edges to 0 and 1.
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		
		x = 0.0f;
		y = 0.025f;
		w = 1.0f;
		h = 1.0545833f;	
		// With the dashboard on, the sizes grow by 1.2 and y drops by 0.055: for example, y
		// becomes -0.03, w 1.2 and h about 1.2655.
		if(RENNOTIA.Foundation.Slot.Hydra.Blade.HydraBladeSlotGame.CONFIG_UseInGameDashboard)
		{
			x = 0.0f;
			y -= 0.055f;
			w *= 1.2f;
			h *= 1.2f;
		}
		rect	= ((RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame)(myGame)).GetReelPlateDrawRect();
		rect	= PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w*w, rect.h*h);
		xmod		= 1.0f / rect.w;
		ymod		= 1.0f / rect.h;
		
		subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		 
		
		// The draw region receives the rect before the screen-ratio adjustment, while the field
		// keeps the adjusted rect.
		DrawUtils.SetDrawRegion(subregionRect);
		
		x = 0.0f;
		y = -0.045833334f;
		w = 1.0f;
		h = 1.3138889f;
		rect	= ((RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame)(myGame)).GetReelPlateDrawRect();
		rect	= PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w*w, rect.h*h);
		xmod		= 1.0f / rect.w;
		ymod		= 1.0f / rect.h;
		
		subregionRect	= ModifyRectForScreenRatio(subregionRect);

	}
}
