/*
 * Configures static five-reel settings and the math model, then precomputes subregions for the
 * base game, the pick-em bonus and the screen after that bonus. Each subregion inverts a
 * reel-plate rect that has been resized about a shifted centre. Bonus start and end events swap
 * subregionRect between these values and save the one in use before the pick-em bonus. Awake must
 * run before the events, because the bonus rects are only built there.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.JadeMonkey;

class SlotJadeMonkeyGameController : GoldfishGameController
{

	/// <summary>
	/// Applied when bonus 3 ends; built from the plate moved by 0.02 in y, 1.05 wide and 0.985
	/// high.
	/// </summary>
	protected PhantomRect bonusSubregionRect;
	/// <summary>
	/// Holds the subregion that was current when bonus 3 last started, and is restored when bonus 4
	/// ends.
	/// </summary>
	protected PhantomRect savedSubregionRect;
	/// <summary>
	/// Used while bonus 3 runs; it is the unscaled reel plate.
	/// </summary>
	protected PhantomRect pickEmSubRegionRect;
	
	public override void Awake()
	{
		base.Awake();
		// These are static settings, so they stay in effect for every OBDERELFiveReelSlotGame
		// until something reassigns them.
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord (0.5f, 0.525f, 1.65f, 1.40f);
		OBDERELFiveReelSlotGame.CONFIG_drawingRetailMessageText = false;
		((JadeMonkeySlotGame)(myGame)).mathModel = new JadeMonkey95Percent ();
		
		float x = 0.0f;
		float y = -0.02f;
		float w = 1.05f;
		float h = 0.985f;
		// The centre is the plate midpoint minus x and y, and the size is the plate's draw size
		// times w and h.
		PhantomRect rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*h);
		float xmod		= 1.0f / rect.w;
		float ymod		= 1.0f / rect.h;
		
		// The offset is -x/w and the scale is 1/w, so the rect's edges map to 0 and 1. For
		// example, x 0.1 and w 0.8 give -0.125 and 1.25.
		bonusSubregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		
		x = 0.0f;
		y = 0.0f;
		w = 1.00f;
		h = 1.00f;
		rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*h);
		xmod			= 1.0f / rect.w;
		ymod			= 1.0f / rect.h;
		pickEmSubRegionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		
	}

	public override void Start()
	{
		base.Start();

		float x = 0.0f;
		float y = 0.06f;
		float w = 1.0f;
		float h = 0.935f;
		PhantomRect rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*h);
		float xmod		= 1.0f / rect.w;
		float ymod		= 1.0f / rect.h;
		
		// Assigned after base.Start(), so this value is what remains once Start returns.
		subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
	}

	public override void OnBonusEnded(SlotEvent se)
	{
		SlotEventBonusEnded bonusEnd = (SlotEventBonusEnded)se;
 
		// Only bonus IDs 3 and 4 change the subregion; any other ending leaves it as it is.
		if(bonusEnd.bonusID == 3)
		{
			subregionRect = bonusSubregionRect;
			// The screen-ratio adjustment is applied to a copy taken from the stored rect, so
			// repeated bonuses do not compound it.
			subregionRect = ModifyRectForScreenRatio (subregionRect);
			DrawUtils.SetDrawRegion(subregionRect);
			showSlotBar = true;
		}
		else if(bonusEnd.bonusID == 4)
		{
			// The saved rect is restored as it is, without a new screen-ratio adjustment.
			subregionRect = savedSubregionRect;
			DrawUtils.SetDrawRegion(subregionRect);
		}
	}
	
	public override void OnBonusStarted(SlotEvent se)
	{
		base.OnBonusStarted(se);
		SlotEventBonusStarted bonusStart = (SlotEventBonusStarted)se;
		// hide the slot bar for this bonus
		if(bonusStart.bonusID == 3)
		{
			showSlotBar = false;
			// The current subregion is saved before it is overwritten, so that the end of bonus 4
			// can restore it.
			savedSubregionRect = subregionRect;
			subregionRect = pickEmSubRegionRect;
			subregionRect = ModifyRectForScreenRatio (subregionRect);
		}
	}
	
}
