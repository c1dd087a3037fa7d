/*
 * Enables dashboard paychart control, drawing behind paycharts and help navigation on wake, then
 * at start sets a full-height subregion centred horizontally and scaled by aspect over 4:3.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
class SlotShadowPrincessGameController : GoldfishGameController
{
#region GoldfishGameController API
    public override void Awake() {
        base.Awake();
        HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        universalSlotBar.usesHelpNavigationComponent = true;
    }

    public override void Start() {
        base.Start();
        float aspectBase = 4f / 3f;
        // This comes after base.Start and overwrites its subregion. At 16/9 the result is x -0.167
        // with width 1.333.
        subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
    }
#endregion // GoldfishGameController API

}
}
