/*
 * Sets paychart and help-navigation options when the game wakes, then at start narrows or widens
 * the drawn band horizontally in proportion to the screen aspect relative to 4:3.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
    class SlotTwisterGameController : GoldfishGameController
    {
        public SlotTwisterGameController(){}

#region GoldfishGameController API
        public override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            universalSlotBar.usesHelpNavigationComponent = true;
        }
		
        public override void Start() {
            base.Start();
            float aspectBase = 4f / 3f;
            // With an aspect of 21/9 (2.333), the width is 1.75 and x is -0.375, so the band
            // extends past both edges of 0..1 by the same amount.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
