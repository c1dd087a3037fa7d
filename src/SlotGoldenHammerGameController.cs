using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.GoldenHammer;

/// <summary>
/// Golden Hammer controller: the help screen maps onto the reel plate at scale 1, and the reels are
/// drawn at 0.94 × 0.92 of the plate.
/// </summary>
class SlotGoldenHammerGameController : GoldfishGameController {

	/// <summary>
	/// Shared scratch values. Start overwrites what Awake leaves here, so they only hold the last
	/// layout computed.
	/// </summary>
	float xMod = 0f;            // Moves the game left & right
	float yMod = 0f;   // positive = down, negative = up
						//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
	float wMod = 1;
	float hMod = 1;

	public override void Awake()
	{
		base.Awake();

		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;

		xMod = 0f;            // Moves the game left & right
		yMod = 0f;   // positive = down, negative = up
							//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
		wMod = 1f;
		hMod = 1f;

		//scales and positions the game's render target
		PhantomRect newSRRect = PhantomUtil.CreateRectFromCenterCoord((SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xMod), (SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yMod), SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * wMod, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * hMod);

		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		float offsetX = 1f / newSRRect.w;
		float offsetY = 1f / newSRRect.h;

		// With wMod and hMod at 1 and no shift, this is the exact inverse of the reel plate rect,
		// so the plate fills the help screen's unit square.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = new PhantomRect
		(
			-newSRRect.x * offsetX,
			-newSRRect.y * offsetY,
			offsetX,
			offsetY
		);

		//For differing Math Models
		((GoldenHammerSlotGame)myGame).mathModel = new GoldenHammer96Percent();
	}

	public override void Start()
	{
		base.Start();

		xMod = 0f;            // Moves the game left & right
		yMod = 0.015f;   // positive = down, negative = up
							//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
		wMod = 0.94f;
		// 0.94 of the plate width and 0.92 of its height, with the center shifted 0.015 on y.
		hMod = 0.92f;

		//scales and positions the game's render target
		PhantomRect newSRRect = PhantomUtil.CreateRectFromCenterCoord((SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xMod), (SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yMod), SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * wMod, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * hMod);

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

		DrawUtils.SetDrawRegion(subregionRect);
	}
}
