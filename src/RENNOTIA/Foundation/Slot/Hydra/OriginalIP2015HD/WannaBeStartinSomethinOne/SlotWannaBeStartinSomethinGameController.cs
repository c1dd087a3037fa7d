/*
 * Sets paychart options, a graphics mode and help navigation on wake, then at start sets an
 * aspect-scaled, horizontally centred band that starts 0.02 down.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.WannaBeStartinSomethinOne
{
    class SlotWannaBeStartinSomethinGameController : GoldfishGameController
    {
        public SlotWannaBeStartinSomethinGameController(){}
		
#region GoldfishGameController API
        public override void Awake() {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            // A static graphics mode value, kept until something reassigns it.
            HydraReelSlotGame.CONFIG_GraphicsMode = 2;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            universalSlotBar.usesHelpNavigationComponent = true;
        }

        public override void Start() {
            base.Start();
            float aspectBase = 4f / 3f;
            // y 0.02 with height 0.98 makes the band end at exactly 1.0 vertically. Horizontally
            // it uses width = aspect / (4/3), centred on 0.5.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0.02f, DrawUtils.GetAspectRatio() / aspectBase, 0.98f);
        }
#endregion // GoldfishGameController API
    }
}
