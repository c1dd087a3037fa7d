using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

/// <summary>
/// Dragons machine controller: turns off the in-game dashboard, turns on anti-cheat, and lays out
/// the reels and the help screen.
/// </summary>
public class SlotGameOfDragonsIGameController : GoldfishGameController
{
    public override void Awake()
    {
        base.Awake();
        // These are static fields, so the values hold for all code that reads them from here on,
        // not only for this controller.
        HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
        SlotGame.CONFIG_AntiCheatEnabled = true;
    }

    public override void SetSubregionRect()
    {
        float xMod = 1f;
        float yMod = 1f;

        PhantomRect newSRRect = baseSubregionRect;
        PhantomRect r = ((HydraReelSlotGame)myGame).GetReelPlateDrawRect();

        xMod = 0f;            // Moves the game left & right
        yMod = 0.048611112f;   // positive = down, negative = up

        //The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
        float width = 0.75f;
        float height = 1f;

        // Awake sets this flag false, so after Awake this branch is skipped and the 0.75 × 1 scale
        // applies.
        if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
        {
            xMod = 0f;
            yMod = 0f;
            width = 1.1f;
            height = 1.1f;
        }

        //scales and positions the game's render target
        newSRRect = PhantomUtil.CreateRectFromCenterCoord(newSRRect.Center().x - xMod, newSRRect.Center().y - yMod, newSRRect.w * width, newSRRect.h * height);

        //create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
        xMod = 1f / newSRRect.w;
        yMod = 1f / newSRRect.h;

        // Inverse of newSRRect onto the unit square: point p becomes p/w - x/w. Example: x = 0.125
        // and w = 0.75 give x' ≈ -0.1667 and w' ≈ 1.3333.
        subregionRect = new PhantomRect(-newSRRect.x * xMod, -newSRRect.y * yMod, xMod, yMod);

        // The draw region takes the rect before the screen-ratio step at the end, so it can differ
        // from the final subregionRect.
        DrawUtils.SetDrawRegion(subregionRect);

        //calculate Help Screen Subregion
        xMod = 0f;            // Moves the game left & right
        yMod = 0f;   // positive = down, negative = up

        //The game rendering is edge to edge, but doesn't fill the screen unless Aspect > 4:3. For ratios below 4:3, it needs to have a width/height greater than 1.0 to fill the screen.
        width = 1.328125f;
        height = 1f;
        // r still holds the reel plate rect read above. The help screen is 1.328125 × its width,
        // centered on it.
        r = PhantomUtil.CreateRectFromCenterCoord(r.Center().x - xMod, r.Center().y - yMod, r.w * width, r.h * height);

        //create a PhantomRect that represents what the uv mapping will convert the x1,y1,x2,y2 to DuctTape's srRect variable
        xMod = 1f / r.w;
        yMod = 1f / r.h;

        HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = true;
        HydraReelSlotGame.CONFIG_HelpScreenSubregion = new PhantomRect(-r.x * xMod, -r.y * yMod, xMod, yMod);

        //scale Paycharts to screen ratio
        subregionRect = ModifyRectForScreenRatio(subregionRect);
    }
}
