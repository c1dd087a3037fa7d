/*
 * Sets paychart-related settings for a reel slot game when it wakes, then at start replaces the
 * draw subregion with a band centred horizontally and scaled by the screen aspect against 4:3.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.TigersRealm2
{
    class SlotTigersRealmIIGameController : GoldfishGameController
    {
        public SlotTigersRealmIIGameController(){}
		
#region GoldfishGameController API
        public override void Awake() {
            base.Awake();
            // These are static settings on HydraReelSlotGame, so they stay in force for later
            // games until something reassigns them. Setting them after base.Awake means they win
            // over any value the base sets.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            universalSlotBar.usesHelpNavigationComponent = true;
        }
		
        public override void Start() {
            base.Start();
            float aspectBase = 4f / 3f;
            // Width is aspect divided by 4/3, and x is (1 - width) / 2, which centres that width
            // on 0..1. For an aspect of 16/9 the width is 1.333 and x is -0.167. At exactly 4:3
            // the band is x 0, width 1.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / aspectBase)) / 2f, 0f, DrawUtils.GetAspectRatio() / aspectBase, 1f);
        }
#endregion // GoldfishGameController API
    }
}
