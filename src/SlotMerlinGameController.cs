/*
 * Sets the five-by-four help-screen region and ActivateHHSROnMaxBet, then in Start adjusts the
 * subregionRect produced by base.Start.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;

internal class SlotMerlinGameController : GoldfishGameController
{
	public SlotMerlinGameController()
	{
	}

	public override void Awake()
	{
		base.Awake();
		OBDERELFiveByFourSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.53f, 1.65f, 1.42f);
		OBDERELFiveByFourHhsrSlotGame.ActivateHHSROnMaxBet = true;
	}

	public override void Start()
	{
		base.Start();
		// The centre y moves by 0.031944446 and the height is divided by 1.07, so 1.0 becomes
		// about 0.9346; width and centre x are kept.
		subregionRect = subregionRect.CreateRectFromCenterCoord(subregionRect.Center().x, subregionRect.Center().y + 0.031944446f, subregionRect.w, subregionRect.h / 1.07f);
	}
}
