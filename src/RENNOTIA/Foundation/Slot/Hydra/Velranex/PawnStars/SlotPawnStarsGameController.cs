/*
 * Overrides SetSubregionRect to build two regions. A help-screen region is derived from the game's
 * reel-plate rect widened 1.33 times and stored in HydraReelSlotGame's static config. The main
 * subregionRect comes from baseSubregionRect, shifted and scaled, inverted, and applied as the
 * draw region before ModifyRectForScreenRatio adjusts the field.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars
{
	internal class SlotPawnStarsGameController : GoldfishGameController
	{
		public SlotPawnStarsGameController()
		{
		}

		public override void SetSubregionRect()
		{
			float x, y, w, h;
			float invW = 1f;
			float invH = 1f;

			PhantomRect rect = baseSubregionRect;
			PhantomRect reelPlateRect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

			x = 0f;
			y = 0f;
			w = 1.33f;
			h = 0.995f;
			// The reel-plate rect keeps its centre, grows to 1.33 times its width and 0.995 times
			// its height.
			reelPlateRect = PhantomUtil.CreateRectFromCenterCoord(reelPlateRect.Center().x - x, reelPlateRect.Center().y - y, reelPlateRect.w * w, reelPlateRect.h * h);
			invW = 1f / reelPlateRect.w;
			invH = 1f / reelPlateRect.h;
			HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
			// The inverse maps that rect onto the unit square; for example, a rect at x 0.1 with
			// width 0.8 gives x −0.125 and width 1.25.
			HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reelPlateRect.x * invW, -reelPlateRect.y * invH, invW, invH);

			x = 0f;
			y = 0.065f;
			w = 0.75f;
			h = 0.985f;

			rect = PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w * w, rect.h * h);

			invW = 1f / rect.w;
			invH = 1f / rect.h;
			subregionRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
			// The draw region gets the unadjusted rect; only the field receives the screen-ratio
			// adjustment below.
			DrawUtils.SetDrawRegion(subregionRect);

			subregionRect = ModifyRectForScreenRatio(subregionRect);
		}
	}
}
