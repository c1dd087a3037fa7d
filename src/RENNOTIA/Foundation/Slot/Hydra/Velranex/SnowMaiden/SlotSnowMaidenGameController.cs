/*
 * Turns on paychart options and help navigation on wake, then at start sets the subregion to an
 * aspect-scaled band centred on 0..1 horizontally at full height.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden
{
    class SlotSnowMaidenGameController : GoldfishGameController
    {
        public SlotSnowMaidenGameController(){}
		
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
            // Width = aspect / 1.333 and x = (1 - width) / 2. At 5:4 this gives width 0.9375 and x
            // 0.03125.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
