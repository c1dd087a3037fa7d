using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah;

/// <summary>
/// Invaders controller: InvadersPlanetMoolah96Percent math model and insta-spins off. The reels are
/// laid out from baseSubregionRect and the help screen from the reel plate.
/// </summary>
class SlotInvadersPlanetMoolahGameController : GoldfishGameController {

	public override void Awake()
	{
		base.Awake();

		((InvadersPlanetMoolahSlotGame)myGame).mathModel = new InvadersPlanetMoolah96Percent();

		((HydraReelSlotGame)myGame).bInstaSpinsEnabled = false;
	}

	/// <summary>
	/// Sets the subregion rectangle that specifies where the game is drawn on the screen. The default subregion results in an edge to edge rendering but can be changed.
	/// </summary>
	public override void SetSubregionRect()
	{
		float xMod = 1f;		// Moves the game left & right
		float yMod = 1f;	// positive = down, negative = up
							//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
		float width = 1f;
		float height = 1f;

		PhantomRect newSRRect = baseSubregionRect;
		// Read before anything changes, so the help screen below is based on the reel plate and
		// not on the game rect.
		PhantomRect r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		xMod = -0.009375f;			// Moves the game left & right
		yMod = 0.033333335f;	// positive = down, negative = up
								//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
		width = 0.75f;
		// Game: 0.75 × base width and 1.05 × height. The center is x - xMod, so the negative xMod
		// moves it by +0.009375 on x, and it shifts 0.0333 on y.
		height = 1.05f;
		//scales and positions the game's render target
		newSRRect = PhantomUtil.CreateRectFromCenterCoord(newSRRect.Center().x - xMod, newSRRect.Center().y - yMod, newSRRect.w * width, newSRRect.h * height);

		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		xMod = 1f / newSRRect.w;
		yMod = 1f / newSRRect.h;

		// Example: newSRRect w = 0.75 gives a scale of 1.3333 and x' = -x × 1.3333.
		subregionRect = new PhantomRect(-newSRRect.x * xMod, -newSRRect.y * yMod, xMod, yMod);

		//this sets the subregionrect to draw the reels correctly
		DrawUtils.SetDrawRegion(subregionRect);

		xMod = 0f;            // Moves the game left & right
		yMod = 0f;   // positive = down, negative = up
		width = 1.1f;
		height = 1f;

		r = RENNOTIA.Foundation.PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);

		xMod = 1f / r.w;
		yMod = 1f / r.h;

		HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);

		// Only subregionRect gets the screen-ratio step. The draw region and help screen keep the
		// unscaled values.
		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}
}
