/*
 * Awake sets a fixed help-screen subregion and assigns a 96Percent math model; Start then shrinks
 * and shifts the reel-plate rect and converts it into the draw subregion handed to DrawUtils.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.GoldenMaiden;

class SlotGoldenMaidenGameController : GoldfishGameController {
	public override void Awake()
	{
		base.Awake();

		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(.5f, .625f, 1.52f, 1.29f);
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;

		//For differing Math Models
		((GoldenMaidenSlotGame)myGame).mathModel = new GoldenMaiden96Percent();
	}

	public override void Start()
	{
		base.Start();

		float xMod = 0.0f;
		float yMod = 0.115f;

		float wMod = 0.68f;
		float hMod = 0.85f;

		PhantomRect newSRRect = PhantomUtil.CreateRectFromCenterCoord((SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xMod), (SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yMod), SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * wMod, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * hMod);

		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		float offsetX = 1f / newSRRect.w;
		// Inverting the size maps the rect onto unit UV space: a rect at x 0.2 with width 0.5
		// gives offsetX 2 and origin -0.4, so its left edge lands at 0.
		float offsetY = 1f / newSRRect.h;

		subregionRect = new PhantomRect
		(
			-newSRRect.x * offsetX,
			-newSRRect.y * offsetY,
			offsetX,
			offsetY
		);

		DrawUtils.SetDrawRegion(subregionRect);
	}
}
