/*
 * Enables dashboard paychart control, a graphics mode and help navigation on wake, then at start
 * sets a full-height, aspect-scaled subregion centred horizontally.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.WrathOfKhan
{
    class SlotWrathOfKhanGameController : GoldfishGameController
    {
        public SlotWrathOfKhanGameController(){}
		
#region GoldfishGameController API
        public override void Awake() {
            base.Awake();
            // CONFIG_ShouldRenderGameBehindPaycharts is not set here, so it keeps whatever value
            // it already holds as a static.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_GraphicsMode = 2;
            universalSlotBar.usesHelpNavigationComponent = true;
        }

        public override void Start() {
            base.Start();
            float aspectBase = 4f / 3f;
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
