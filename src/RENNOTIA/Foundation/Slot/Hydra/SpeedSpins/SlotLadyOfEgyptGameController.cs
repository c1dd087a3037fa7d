/*
 * Derives two subregions from the reel plate's draw rect: one for the help screen, stored in
 * static configuration, and one for the game itself. Each is built by resizing the plate rect
 * about its centre and then inverting it, so that the resized rect spans 0 to 1 on both axes.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.SpeedSpins;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins
{
	public class SlotLadyOfEgyptGameController : GoldfishGameController
	{
		public override void SetSubregionRect()
		{
			float x, y, w, h;
			float xmod = 1.0f;
			float ymod = 1.0f;
			
			// change prime scene fit for 4:3 aspect ratio
			x = 0.0f; y = 0.0f; w = 1.275f; h = 1.0f;
			PhantomRect rect	= ((HydraReelSlotGame)(myGame)).GetReelPlateDrawRect();
			// Keeps the plate's centre and scales only its size; here the width grows to 1.275
			// times the plate.
			rect	= PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w*w, rect.h*h);
			xmod		= 1.0f / rect.w;
			ymod		= 1.0f / rect.h;
			
			HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
			// The offset is -x/w and the scale is 1/w, so the rect's left edge maps to 0 and its
			// right edge to 1. For example, x 0.1 and w 0.8 give -0.125 and 1.25.
			HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
			
			x = 0.0f;
			y = 0.0f;
			w = 1.0f;
			h = 1.18f;
			rect	= ((HydraReelSlotGame)(myGame)).GetReelPlateDrawRect();
			rect	= PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w*w, rect.h*h);
			xmod		= 1.0f / rect.w;
			ymod		= 1.0f / rect.h;
			
			subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
			
			// The draw region receives the rect before the screen-ratio adjustment, while the
			// field keeps the adjusted one.
			DrawUtils.SetDrawRegion(subregionRect);
			
			subregionRect	= ModifyRectForScreenRatio(subregionRect);
		}
	}
}
