using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.GreatEagleII;

class SlotGreatEagleIIGameController : GoldfishGameController {
	public override void Awake()
	{
		base.Awake();

		SlotGame.CONFIG_enableSkillStops = true;
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		// Set on OBDERELFiveByFourSlotGame as a fixed rect, not derived from the reel plate.
		OBDERELFiveByFourSlotGame.helpScreenSubRegion = new PhantomRect(-.3f, -.28f, 1.6f, 1.755f);
		
		//For differing Math Models
		((GreatEagleIISlotGame)myGame).mathModel = new GreatEagleIIMath96Percent();
	}

	public override void Start()
	{
		base.Start();

		float xMod = 0.0f;
		float yMod = 0.03f;
		float width = 1.075f;
		float height = 1.075f;

		PhantomRect newSRRect = PhantomUtil.CreateRectFromCenterCoord((SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xMod), (SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yMod), SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height);

		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		float offsetX = 1f / newSRRect.w;
		// Using 1.052 instead of 1 stretches the vertical mapping by 5.2%. With h = 0.5, offsetY
		// is 2.104 instead of 2, and the y offset scales with it.
		float offsetY = 1.052f / newSRRect.h;

		subregionRect = new PhantomRect
		(
			-newSRRect.x * offsetX,
			-newSRRect.y * offsetY,
			offsetX,
			offsetY
		);
	}
}
