/*
 * Enables paychart options and help navigation on wake, then at start replaces the subregion with
 * a band whose width is aspect over 4:3, centred on 0..1 at full height.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.SuperJungleWild
{
    class SlotSuperJungleWildGFGameController : GoldfishGameController
    {
        public SlotSuperJungleWildGFGameController(){}
		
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
            // For a 4:3 aspect this is exactly x 0, width 1. At 16/9 it is x -0.167, width 1.333.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
