using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus;

/// <summary>
/// Slot Game controller for Great Zeus
/// </summary>
public class SlotGreatZeusGameController : GoldfishGameController {
    
    public float fX = 0;
    public float fY = -26.5f;
    public float fW = 1280;
    public float fH = 848;


    /// <summary>
    /// Sets up the game layout. Override this to specify a different layout type or to change the game screen subregion etc.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        // The math model is set only when myGame is a GreatZeusSlotGame.
        GreatZeusSlotGame hGame = myGame as GreatZeusSlotGame;

        if (hGame != null)
        {
            hGame.mathModel = new GreatZeus96Percent();
        }

        RENNOTIA.Foundation.Slot.Hydra.Blade.HydraBladeSlotGame.CONFIG_UseInGameDashboard = false;
    }

    /// <summary>
    /// Once assets have loaded, the layout is recomputed every frame. The help screen subregion,
    /// draw region and subregionRect are reset each time, so a change made elsewhere lasts only
    /// until the next Update.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (myGame.doneLoadingAssets)
        {
            SetSubregionRect();
        }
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

        //setting help screen render target size
        xMod = 0f;            // Moves the game left & right
        yMod = 0f;   // positive = down, negative = up
        // Help screen: 1.3359375 × plate width and 1.0027778 × plate height.
        width = 1.3359375f;
        height = 1.0027778f;
        r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();
        r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);

        //create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
        xMod = 1f / r.w;
        yMod = 1f / r.h;

        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);

        //setting game render target size
        xMod = 0f;            // Moves the game left & right
        yMod = 0f;   // positive = down, negative = up
        width = 1f;
        // Game: full plate width and 1.0531944 × height. The draw region takes this rect before
        // the screen-ratio step at the end.
        height = 1.0531944f;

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

        //setting free game subregion rect
        xMod = 0f;            // Moves the game left & right
        yMod = -0.045833334f;   // positive = down, negative = up

        width = 1f;
        height = 1.3138889f;

        r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

        //scales and positions the game's render target
        r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);
        //create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
        xMod = 1f / r.w;
        yMod = 1f / r.h;

        //scale Paycharts to screen ratio
        subregionRect = ModifyRectForScreenRatio(subregionRect);
    }   
}
