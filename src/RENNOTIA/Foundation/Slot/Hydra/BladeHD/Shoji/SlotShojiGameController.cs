/*
 * Sets paychart rendering and help navigation flags on wake, then at start replaces the subregion
 * with a full-height band centred horizontally and scaled by aspect over 4:3.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
    class SlotShojiGameController : GoldfishGameController
    {
        public SlotShojiGameController(){}
		
#region GoldfishGameController API
        public override void Awake() {
            base.Awake();
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            universalSlotBar.usesHelpNavigationComponent = true;
        }
		
        public override void Start() {
            base.Start();
            float aspectBase = 4f / 3f;
            // For any aspect the band's centre stays at 0.5. At 4:3 it is exactly 0..1, and wider
            // screens push x below zero.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
