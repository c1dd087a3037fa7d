/*
 * Disables the in-game dashboard and MoneyBurst button mouse-overs in Awake, then in
 * SetSubregionRect builds the main subregionRect from an offset, scaled baseSubregionRect. It sets
 * that as the draw region and stores a help-screen region from the widened reel plate in
 * HydraReelSlotGame's static config. Finally it adjusts subregionRect for the screen ratio.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;

internal class SlotPegasusIIIGameController : GoldfishGameController
{
	public SlotPegasusIIIGameController()
	{
	}

	public override void Awake()
	{
		base.Awake();

		// With the dashboard flag false, SetSubregionRect uses 0.683 by 0.9375 scaling and y
		// 0.0861.
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
		RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.HydraMoneyBurstSlotGame.CONFIG_bDisplayButtonMouseOvers = false;
	}

	public override void SetSubregionRect()
	{
		float x, y, w, h;
		float invW = 1f;
		float invH = 1f;

		PhantomRect rect = baseSubregionRect;
		PhantomRect reelPlateRect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

		x = 0f;
		y = 0.0861f;
		w = 0.683f;
		h = 0.9375f;

		// Dashboard values apply only when the flag is true while this runs; they scale both sides
		// by 1.1 with a smaller y offset.
		if (RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard)
		{
			x = 0f;
			y = 0.020833334f;
			w = 1.1f;
			h = 1.1f;
		}

		// The centre is offset by y and the size scaled by w and h, so a base width of 1 becomes
		// 0.683.
		rect = PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w * w, rect.h * h);

		invW = 1f / rect.w;
		invH = 1f / rect.h;
		// The inverse of a 0.683-wide rect is about 1.464 wide, which enlarges the framed area to
		// fill the view.
		subregionRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
		// The draw region receives the rect before the screen-ratio adjustment at the end; only
		// subregionRect holds the adjusted value.
		DrawUtils.SetDrawRegion(subregionRect);

		// The offset is subtracted, so x −0.001 moves the help rect's centre by +0.001.
		x = -0.001f;
		y = 0f;
		w = 1.1f;
		h = 1f;

		reelPlateRect = PhantomUtil.CreateRectFromCenterCoord(reelPlateRect.Center().x - x, reelPlateRect.Center().y - y, reelPlateRect.w * w, reelPlateRect.h * h);
		invW = 1f / reelPlateRect.w;
		invH = 1f / reelPlateRect.h;

		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		// The help region is the inverse of the reel plate widened 1.1 times, so the plate fills
		// the help view horizontally.
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reelPlateRect.x * invW, -reelPlateRect.y * invH, invW, invH);

		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}
}
