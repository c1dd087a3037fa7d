/*
 * Turns on dashboard paychart control, drawing behind paycharts and help navigation, then at start
 * overrides the subregion with an aspect-scaled, horizontally centred band of full height.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RagingRhinoHD
{
    class SlotRagingRhinoGameController : GoldfishGameController
    {
        public SlotRagingRhinoGameController(){}
		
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
            // This assignment comes after base.Start, so it replaces whatever subregion the base
            // computed. At 5:4 (1.25) the width is 0.9375 and x is 0.03125.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
