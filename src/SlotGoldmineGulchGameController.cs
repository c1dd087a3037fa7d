using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.GoldmineGulch;

/// <summary>
/// Slot Game controller for Goldmine Gulch
/// </summary>
public class SlotGoldmineGulchGameController : GoldfishGameController {

    public float fX = 0;

    public float fY = 0;
    public float fW = 1700;
    public float fH = 720;


    /// <summary>
    /// The static mouse-over flag's value before Awake changed it. OnDestroy writes it back because
    /// the static field outlives this controller.
    /// </summary>
    bool bOldShowMouseOvers;

    /// <summary>
    /// Sets up the game layout. Override this to specify a different layout type or to change the game screen subregion etc.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        // myGame may not be a HydraReelSlotGame, and the math model is set only when it is.
        HydraReelSlotGame hGame = myGame as HydraReelSlotGame;
        if (hGame != null)
        {
            hGame.mathModel = new GoldmineGulch96Percent();
        }

        bOldShowMouseOvers = GoldmineGulchSlotGame.CONFIG_bDisplayButtonMouseOvers;
        GoldmineGulchSlotGame.CONFIG_bDisplayButtonMouseOvers = false;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Restored after base.OnDestroy, so later code sees the setting from before this
        // controller.
        GoldmineGulchSlotGame.CONFIG_bDisplayButtonMouseOvers = bOldShowMouseOvers;
    }

    /// <summary>
    /// Sets the subregion rectangle that specifies where the game is drawn on the screen. The default subregion results in an edge to edge rendering but can be changed.
    /// </summary>
    public override void SetSubregionRect()
    {
        //default values UV's shift screen
        PhantomRect r;
        float xMod = 0f;
        float yMod = 0f;
        //default values reel width and height
        float width = 1f;
        float height = 1f;

      

		xMod = 0f;            // Moves the game left & right
		yMod = 0f;   // positive = down, negative = up
		// Help screen: 1.328125 × reel plate width at full height, with no shift.
		width = 1.328125f;
		height = 1f;
		r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
		r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);

		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		xMod = 1f / r.w;
		yMod = 1f / r.h;

		HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);

		//setting game render target size
		xMod = 0f;            // Moves the game left & right
		yMod = -0.020833334f;   // positive = down, negative = up
		// Game: 0.8203125 × plate width and 0.9597222 × height, with the center shifted -0.0208 on
		// y.
		width = 0.8203125f;
		height = 0.9597222f;

		r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

		//scales and/or shifts the game's render target and the srRect variables
		r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);
		//create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
		xMod = 1f / r.w;
		yMod = 1f / r.h;

		//Set game's subregion
		subregionRect = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);

		//this sets the subregionrect to draw the reels correctly
		DrawUtils.SetDrawRegion(subregionRect);

		//scale Paycharts to screen ratio
		subregionRect = ModifyRectForScreenRatio(subregionRect);

	}

    /// <summary>
    /// Override this to handle special event triggering while the game is running, if needed.
    /// </summary>
    /// <param name="se">Event rising from the game to the view layer</param>
    public override void OnSlotSpecialEvent(SlotEvent se)
    {
        // The handlers below only forward to base.
        base.OnSlotSpecialEvent(se);
    }

    /// <summary>
    /// Override this to handle what to do while slot bonus event is running, if needed.
    /// </summary>
    /// <param name="se">Event rising from the game to the view layer</param>
    public override void OnBonusStarted(SlotEvent se)
    {
        base.OnBonusStarted(se);
    }

    /// <summary>
    /// Override this to handle what to do when slot bonus event ends, if needed.
    /// </summary>
    /// <param name="se">Event rising from the game to the view layer</param>
    public override void OnBonusEnded(SlotEvent se)
    {
        base.OnBonusEnded(se);
    }
}
