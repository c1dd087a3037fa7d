/*
 * Keeps a pick'em view beside the main one and swaps them around bonus 98. Awake disables the
 * in-game dashboard and button mouse-overs and sets the game's PlanetLootMathClass, casting myGame
 * each time. SetSubregionRect frames baseSubregionRect, sets the draw region, stores a help-screen
 * region and adjusts subregionRect for the screen ratio. It then precomputes pickemRect from the
 * reel plate. OnBonusStarted saves the current subregionRect in baseRect, hides the slot bar and
 * switches to pickemRect, and OnBonusEnded restores both, so start must come before end.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.HotHotPenny.PlanetLoot;

using RENNOTIA.Foundation;

using UnityEngine;

internal class SlotPlanetLootGameController : GoldfishGameController
{
	private RENNOTIA.Foundation.PhantomRect baseRect;
	private RENNOTIA.Foundation.PhantomRect pickemRect;

	public SlotPlanetLootGameController()
	{
	}

	public override void Awake()
	{
		base.Awake();

		// The two casts that follow throw if myGame is not a PlanetLootSlotGame.
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
		((RENNOTIA.Foundation.Slot.Hydra.HotHotPenny.PlanetLoot.PlanetLootSlotGame)myGame).CONFIG_bDisplayButtonMouseOvers = false;
		((RENNOTIA.Foundation.Slot.Hydra.HotHotPenny.PlanetLoot.PlanetLootSlotGame)myGame).mathModel = new RENNOTIA.Foundation.Slot.Hydra.HotHotPenny.PlanetLoot.PlanetLootMathClass();
	}

	public override void SetSubregionRect()
	{
		float x, y, w, h;
		float invW = 1f;
		float invH = 1f;

		PhantomRect rect = baseSubregionRect;
		PhantomRect reelPlateRect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

		x = 0f;
		y = 0.125f;
		w = 0.3375f;
		h = 0.85f;

		// This narrow framing keeps 0.3375 of the width and 0.85 of the height, centred with a y
		// offset of 0.125, so the inverse is about 2.96 wide.
		rect = PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w * w, rect.h * h);

		invW = 1f / rect.w;
		invH = 1f / rect.h;
		subregionRect = new RENNOTIA.Foundation.PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
		// Set before the screen-ratio adjustment below, so the draw region keeps the unadjusted
		// rect.
		DrawUtils.SetDrawRegion(subregionRect);

		x = 0f;
		y = 0f;
		w = 1.3f;
		h = 1f;
		// The reel plate is widened 1.3 times for the help-screen region, and its height is kept.
		reelPlateRect = PhantomUtil.CreateRectFromCenterCoord(reelPlateRect.Center().x - x, reelPlateRect.Center().y - y, reelPlateRect.w * w, reelPlateRect.h * h);
		invW = 1f / reelPlateRect.w;
		invH = 1f / reelPlateRect.h;

		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reelPlateRect.x * invW, -reelPlateRect.y * invH, invW, invH);

		// From here subregionRect holds the adjusted rect that OnBonusStarted saves into baseRect.
		subregionRect = ModifyRectForScreenRatio(subregionRect);

		x = 0f;
		y = 0f;
		w = 1.328125f;
		h = 0.9875f;

		// The reel plate is fetched again because reelPlateRect was overwritten by the widened
		// copy above.
		rect = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();


		rect = PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w * w, rect.h * h);

		invW = 1f / rect.w;
		invH = 1f / rect.h;
		// pickemRect is the inverse of the reel plate scaled 1.328125 by 0.9875 and is not passed
		// through ModifyRectForScreenRatio.
		pickemRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
	}

	public override void OnBonusStarted(SlotEvent se)
	{
		base.OnBonusStarted(se);

		SlotEventBonusStarted sebs = se as SlotEventBonusStarted;

		// se must be a SlotEventBonusStarted; for another type the as-cast gives null before
		// bonusID is read.
		if (sebs.bonusID == 98)
		{
			showSlotBar = false;
			// The adjusted main view is saved here so OnBonusEnded can put it back; the draw
			// region itself is not reset in either handler.
			baseRect = subregionRect;
			subregionRect = pickemRect;
		}
	}

	public override void OnBonusEnded(SlotEvent se)
	{
		base.OnBonusEnded(se);

		SlotEventBonusEnded sebe = se as SlotEventBonusEnded;

		if (sebe.bonusID == 98)
		{
			showSlotBar = true;
			// This restore uses whatever OnBonusStarted saved for bonus 98; before any such start,
			// baseRect has not been assigned.
			subregionRect = baseRect;
		}
	}
}
