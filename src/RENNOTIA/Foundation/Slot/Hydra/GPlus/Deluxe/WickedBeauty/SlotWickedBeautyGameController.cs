/*
 * Enables paychart flags but turns help navigation off on wake, then at start sets an
 * aspect-scaled, horizontally centred subregion shifted down by 0.0625.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
    class SlotWickedBeautyGameController : GoldfishGameController
    {
        public SlotWickedBeautyGameController(){}
		
#region GoldfishGameController API
        public override void Awake() {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            // This assignment differs from the similar controllers: help navigation is turned off.
            universalSlotBar.usesHelpNavigationComponent = false;
        }
		
        public override void Start() {
            base.Start();
            float aspectBase = 4f / 3f;
            // The y origin is 0.0625 with height 1, so the band covers 0.0625..1.0625 vertically.
            // Horizontally it follows the usual aspect-over-4:3 centring.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0.0625f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
