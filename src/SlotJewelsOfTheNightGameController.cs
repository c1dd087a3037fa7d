/*
 * Sets static help and vault-transition regions and the math model, then builds separate base-game
 * and free-spin subregions from the reel plate. The game swaps between them on free-spin events.
 * The four offset fields are shared: their initial values feed the vault region in Awake, and
 * Start then overwrites them twice.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.JewelsOfTheNight;

class SlotJewelsOfTheNightGameController : GoldfishGameController
{
	PhantomRect	baseRect;
	PhantomRect freeRect;
	
	/// <summary>
	/// Read by Awake before Start rewrites them. Because Unity calls Awake first, only these
	/// initial values reach the vault subregion.
	/// </summary>
	private float xMod = 0;
	private float yMod = 0.045f;
	private float wMod = 1.0f;
	private float hMod = 1.04f;
	
	public override void Awake()
	{
		base.Awake();
		
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord (0.498f, 0.528f, 1.7f, 1.5f);

		JewelsOfTheNightSlotGame.CONFIG_UseVaultTransitionSubRegion = true;
		// Computed from the field initialisers (0, 0.045, 1.0, 1.04), because Start has not yet
		// changed them.
		JewelsOfTheNightSlotGame.CONFIG_VaultTransitionSubRegion = GetModifiedSubRegionRectForScreenRatio (xMod, yMod, wMod, hMod);
		
		((JewelsOfTheNightSlotGame)(myGame)).mathModel = new JewelsOfTheNightMath96Percent();
	}
	
	public override void Start()
	{
		base.Start();		

		xMod = 0.0f;
		yMod = 0.05f;
		wMod = 0.98f;
		hMod = 1.0192f;
		// Base-game rect: the centre is shifted by 0.05 in y, and the size is 0.98 of the plate's
		// width and 1.0192 of its height.
		PhantomRect rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xMod, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yMod, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*wMod, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*hMod);
		float xmod		= 1.0f / rect.w;
		float ymod		= 1.0f / rect.h;
		
		// Offset -x/w and scale 1/w map the rect's edges to 0 and 1.
		subregionRect = new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		// An unadjusted copy, kept so that the end of free spins can adjust it again without
		// compounding.
		baseRect	= new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
		
		DrawUtils.SetDrawRegion(subregionRect);



		// After these lines the fields hold the free-spin values, so any later reader of them sees
		// these values.
		xMod = 0.0f;
		yMod = 0.01f;
		wMod = 1.00f;
		hMod = 1.04f;
		rect	= PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xMod, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yMod, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType())*wMod, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType())*hMod);
		xmod		= 1.0f / rect.w;
		ymod		= 1.0f / rect.h;
		freeRect	= new PhantomRect(-rect.x * xmod, -rect.y * ymod, xmod, ymod);
	}
	
	
	public override void OnFreeSpinsStarted(SlotEvent se)
	{
		base.OnFreeSpinsStarted(se);
		
		// Adjusts the stored freeRect, not the current subregion, so the ratio adjustment never
		// stacks.
		subregionRect	= ModifyRectForScreenRatio(freeRect);
		DrawUtils.SetDrawRegion(subregionRect);
	}
	
	
	public override void OnFreeSpinsEnded(SlotEvent se)
	{
		base.OnFreeSpinsEnded(se);
		
		subregionRect	= ModifyRectForScreenRatio(baseRect);
		DrawUtils.SetDrawRegion(subregionRect);
	}
	
}
