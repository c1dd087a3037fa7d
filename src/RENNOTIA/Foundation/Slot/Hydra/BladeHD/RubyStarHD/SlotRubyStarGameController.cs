/*
 * Enables paychart handling and help navigation on wake, then at start sets the subregion to a
 * full-height band whose width is the screen aspect divided by 4/3, centred on 0..1.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RubyStarHD
{
    class SlotRubyStarGameController : GoldfishGameController
    {
        public SlotRubyStarGameController(){}
		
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
            // x equals half the leftover width, so x + width / 2 is always 0.5. At 16/9 this gives
            // x -0.167 with width 1.333.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
