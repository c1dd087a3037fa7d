/*
 * Enables paychart-related flags and help navigation on wake, then at start overwrites the
 * subregion with an aspect-scaled band spanning the full height and centred horizontally.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    class SlotTropicalFishGameController : GoldfishGameController
    {
        public SlotTropicalFishGameController(){}
		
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
            // The width grows linearly with the aspect. At 16/9 it is 1.333 with x -0.167, keeping
            // the centre at 0.5.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
