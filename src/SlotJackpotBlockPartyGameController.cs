using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty;

/// <summary>
/// Block Party controller: reel layout from baseSubregionRect, plus a near full-plate rect that is
/// swapped in while bonus 0 runs.
/// </summary>
class SlotJackpotBlockPartyGameController : GoldfishGameController
{
	/// <summary>
	/// Before any bonus, baseRect holds the rect from before the screen-ratio step. OnBonusStarted
	/// replaces it with the rect in use.
	/// </summary>
	protected PhantomRect baseRect;
    protected PhantomRect BlockPartyBonusRect;
    
	public override void Awake()
	{
		base.Awake();

		((JackpotBlockPartySlotGame)myGame).mathModel = new JackpotBlockParty96Percent();

		JackpotBlockPartySlotGame.CONFIG_UseInGameDashboard = false;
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
		xMod = 0f;			// Moves the game left & right
		yMod = 0.090277776f ;	// positive = down, negative = up
								//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
		width = 0.55078125f;
		// Reels: 0.55078125 × base width and 0.9027778 × height, shifted 0.0903 on y.
		height = 0.9027778f;
		//scales and positions the game's render target
		newSRRect = PhantomUtil.CreateRectFromCenterCoord(newSRRect.Center().x - xMod,  newSRRect.Center().y - yMod, newSRRect.w * width, newSRRect.h * height);

		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		xMod = 1f / newSRRect.w;
		yMod = 1f / newSRRect.h;
		
		subregionRect = new PhantomRect(-newSRRect.x * xMod, -newSRRect.y * yMod, xMod, yMod);
		baseRect = subregionRect;

		//this sets the subregionrect to draw the reels correctly
		DrawUtils.SetDrawRegion(subregionRect);

		xMod = 0f;			// Moves the game left & right
		yMod = 0f;	// positive = down, negative = up
								//The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
		width = 1.000781f;
		// Both factors are close to 1, so the bonus rect almost exactly covers the reel plate.
		height = 0.9977778f;

		PhantomRect r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);

		xMod = 1f / r.w;
		yMod = 1f / r.h;

		BlockPartyBonusRect = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);
        // Scaled once here. OnBonusStarted swaps it in without changing it.
        BlockPartyBonusRect = ModifyRectForScreenRatio(BlockPartyBonusRect);

		subregionRect = ModifyRectForScreenRatio(subregionRect);
	}

	/// <summary>
	/// Override this to handle what to do while slot bonus event is running, if needed.
	/// </summary>
	/// <param name="se">Event rising from the game to the view layer</param>
	public override void OnBonusStarted(SlotEvent se)
	{
		base.OnBonusStarted(se);

		SlotEventBonusStarted evt = se as SlotEventBonusStarted;
		// Only bonus ID 0 swaps the layout. Any other bonus keeps the reel layout and the slot
		// bar.
		if (evt.bonusID == 0)
		{
			showSlotBar = false;
			baseRect = subregionRect;
            subregionRect = BlockPartyBonusRect;
		}
	}

	/// <summary>
	/// Override this to handle what to do when slot bonus event ends, if needed.
	/// </summary>
	/// <param name="se">Event rising from the game to the view layer</param>
	public override void OnBonusEnded(SlotEvent se)
	{
		base.OnBonusEnded(se);

		SlotEventBonusEnded evt = se as SlotEventBonusEnded;
		// Puts back the rect saved when bonus 0 started. If this arrives without a start, baseRect
		// still holds the value from SetSubregionRect.
		if (evt.bonusID == 0)
		{
			showSlotBar = true;
			subregionRect = baseRect;
		}
	}
}
