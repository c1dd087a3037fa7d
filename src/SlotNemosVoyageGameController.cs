/*
 * Keeps two precomputed views and swaps between them on bonus events. SetSubregionRect builds the
 * main subregionRect, saves it as baseRect before the screen-ratio adjustment, and derives
 * freeRect from baseSubregionRect with other offsets. It also computes a help-screen region from
 * the reel plate. OnBonusStarted with ID 2 returns to baseRect, and OnBonusEnded with ID 3 moves
 * to freeRect. Each handler passes its rect through ModifyRectForScreenRatio and resets the draw
 * region, so both depend on SetSubregionRect having filled the fields first.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage;
using UnityEngine;

internal class SlotNemosVoyageGameController : GoldfishGameController
{
	private PhantomRect baseRect;
	private PhantomRect freeRect;

	public SlotNemosVoyageGameController()
	{
	}

	public override void Awake()
	{
		base.Awake();

		(myGame as NemosVoyageSlotGame).mathModel = new NemosVoyageMathClass();
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
	}

	public override void SetSubregionRect()
	{
		float x, y, w, h;
		float invW = 1f;
		float invH = 1f;

		PhantomRect rect = baseSubregionRect;
		PhantomRect reelPlateRect = ((RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame)myGame).GetReelPlateDrawRect();

		x = 0f;
		y = 0.090277776f;
		w = 0.625f;
		h = 0.9166667f;

		// The dashboard values replace the defaults only while the static flag is true.
		if (RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard)
		{
			x = 0f;
			y = 0.027777778f;
			w = 0.8296875f;
			h = 1.0833334f;
		}

		rect = PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w * w, rect.h * h);

		invW = 1f / rect.w;
		invH = 1f / rect.h;
		subregionRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
		// baseRect is taken before the ModifyRectForScreenRatio call at the end, so it holds the
		// unadjusted rect; the bonus handlers apply the adjustment themselves.
		baseRect = subregionRect.Clone();
		DrawUtils.SetDrawRegion(subregionRect);

		x = 0f;
		y = 0.022222223f;
		w = 0.8333333f;
		h = 1.0416666f;

		// rect is reset to baseSubregionRect so freeRect scales the original, not the main rect
		// computed above.
		rect = baseSubregionRect;
		rect = PhantomUtil.CreateRectFromCenterCoord(rect.Center().x - x, rect.Center().y - y, rect.w * w, rect.h * h);
		invW = 1f / rect.w;
		invH = 1f / rect.h;
		freeRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);

		x = 0f;
		y = 0f;
		w = 1.25f;
		h = 1f;
		// Only the width of the reel-plate rect grows, by 1.25, for the help-screen region.
		reelPlateRect = PhantomUtil.CreateRectFromCenterCoord(reelPlateRect.Center().x - x, reelPlateRect.Center().y - y, reelPlateRect.w * w, reelPlateRect.h * h);
		invW = 1f / reelPlateRect.w;
		invH = 1f / reelPlateRect.h;

		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-reelPlateRect.x * invW, -reelPlateRect.y * invH, invW, invH);

		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}

	public override void OnBonusStarted(SlotEvent se)
	{
		base.OnBonusStarted(se);

		// se must be a SlotEventBonusStarted; for another type the as-cast gives null before
		// bonusID is read.
		SlotEventBonusStarted sebs = se as SlotEventBonusStarted;

		if (sebs.bonusID == 2)
		{
			// baseRect is unadjusted, so the screen-ratio adjustment is reapplied here, and the
			// draw region is updated with the adjusted rect.
			subregionRect = ModifyRectForScreenRatio(baseRect);
			DrawUtils.SetDrawRegion(subregionRect);
		}
	}

	public override void OnBonusEnded(SlotEvent se)
	{
		base.OnBonusEnded(se);

		SlotEventBonusEnded sebe = se as SlotEventBonusEnded;

		if (sebe.bonusID == 3)
		{
			// freeRect is likewise stored unadjusted, so it is adjusted on every switch.
			subregionRect = ModifyRectForScreenRatio(freeRect);
			DrawUtils.SetDrawRegion(subregionRect);
		}
	}
}
