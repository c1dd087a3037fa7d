using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;

/// <summary>
/// Turns off the in-game dashboard in Awake, then in SetSubregionRect frames baseSubregionRect with
/// non-dashboard or dashboard scaling, sets the draw region from it, and stores a help-screen
/// region derived from a widened reel plate. Last, it adjusts subregionRect for the screen ratio.
/// </summary>
internal class SlotPirateShipGameController : GoldfishGameController
{
	public SlotPirateShipGameController()
	{
	}

	public override void Awake()
	{
		base.Awake();

		// This makes SetSubregionRect take the non-dashboard scaling of 0.703 by 0.9375 with y
		// 0.07638889.
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
	}

	public override void SetSubregionRect()
	{
		float x, y, w, h;
		float invW = 1f;
		float invH = 1f;

		PhantomRect rect = baseSubregionRect;
		PhantomRect reelPlateRect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

		x = 0f;
		y = 0.07638889f;
		w = 0.703f;
		h = 0.9375f;

		// With the dashboard on, the rect is only scaled 1.1 each way, with no offset.
		if (RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard)
		{
			x = 0f;
			y = 0f;
			w = 1.1f;
			h = 1.1f;
		}

		rect = PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w * w, rect.h * h);

		invW = 1f / rect.w;
		invH = 1f / rect.h;
		// A 0.703-wide rect inverts to a subregion about 1.422 wide.
		subregionRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
		// Applied before ModifyRectForScreenRatio, so the draw region keeps the unadjusted rect.
		DrawUtils.SetDrawRegion(subregionRect);

		x = 0f;
		y = 0f;
		w = 1.3367188f;
		h = 1f;

		// Only the width changes, 1.3367188 times, and the centre stays fixed.
		reelPlateRect = PhantomUtil.CreateRectFromCenterCoord(reelPlateRect.Center().x - x, reelPlateRect.Center().y - y, reelPlateRect.w * w, reelPlateRect.h * h);
		invW = 1f / reelPlateRect.w;
		invH = 1f / reelPlateRect.h;

		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		// Stored in HydraReelSlotGame's static config, so it holds for every reader of that type.
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reelPlateRect.x * invW, -reelPlateRect.y * invH, invW, invH);

		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}
}
