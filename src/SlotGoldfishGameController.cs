using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Goldfish;

/// <summary>
/// Goldfish controller: optional scripted spins, a help screen subregion, and a separate
/// screen-ratio layout for the fish food bonus.
/// </summary>
class SlotGoldfishGameController : GoldfishGameController
{
	//base reels and FS reels SRRect variables
	PhantomRect baseRect;
	PhantomRect freeRect;
	PhantomRect prFishFoodRect;
	protected ScriptedSpins scriptedSpins;

	public override void Awake()
	{
		// scriptedSpins stays null unless the qualification passes, which is why OnDestroy checks
		// for null.
		if (ScriptedSpins.MeetsBasicQualification())
		{
			scriptedSpins = new ScriptedSpins();
		}

		base.Awake();

		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.5375f, 1.25f, 1.425f);
		FiveReelSlotGame.reelPlateYOffset = 0.0f;

		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		GoldfishSlotGame.CONFIG_useMobileOffset = true;
		GoldfishSlotGame.CONFIG_useButtonScale = true;

		//For differing Math Models
		((GoldfishSlotGame)myGame).mathModel = new Goldfish96Percent();
	}

    /// <summary>
    /// DeInit runs before the base teardown.
    /// </summary>
    public override void OnDestroy()
    {
        if(scriptedSpins != null)
        {
            scriptedSpins.DeInit();
        }
        base.OnDestroy();
    }

	public override void Start()
	{
		base.Start();

		float xMod = 0f;            // Moves the game left & right
		float yMod = 0.06f;   // positive = down, negative = up
							//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
		float width = 1f;
		float height = 1f;
		//scales and positions the game's render target
		PhantomRect newSRRect = PhantomUtil.CreateRectFromCenterCoord((SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xMod), (SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yMod), SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height);

		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		float offsetX = 1f / newSRRect.w;
		float offsetY = 1f / newSRRect.h;

		subregionRect = new PhantomRect
		(
			-newSRRect.x * offsetX,
			-newSRRect.y * offsetY,
			offsetX,
			offsetY
		);

		xMod = 0f;            // Moves the game left & right
		yMod = 0f;   // positive = down, negative = up
		width = 0.93f;
		height = 0.93f;

		// Built for the screen ratio directly, unlike subregionRect, which is used as computed.
		prFishFoodRect = GetModifiedSubRegionRectForScreenRatio(xMod, yMod, width, height);
		
		//this sets the subregionrect to draw the reels correctly
		DrawUtils.SetDrawRegion(subregionRect);
	}

	public override void OnBonusStarted(SlotEvent se)
	{
		base.OnBonusStarted(se);

		//if Bonus Started
		SlotEventBonusStarted ssnEvent = (SlotEventBonusStarted)se;

		// Saves the rect in use so that OnBonusEnded can put it back.
		if (ssnEvent.bonusID == ((GoldfishSlotGame)myGame).GetFishFoodID())
		{
			showSlotBar = false;
			baseRect = subregionRect;
			subregionRect = prFishFoodRect;
		}
	}

	public override void OnBonusEnded(SlotEvent se)
	{
		base.OnBonusEnded(se);

		//if Bonus Ended
		SlotEventBonusEnded ssnEvent = (SlotEventBonusEnded)se;

		// The restore happens when the fish food scale-out bonus ends, not the fish food bonus
		// itself. baseRect holds what OnBonusStarted saved.
		if (ssnEvent.bonusID == ((GoldfishSlotGame)myGame).GetFishFoodScaleOutID())
		{
			showSlotBar = true;
			subregionRect = baseRect;
		}

	}
}
