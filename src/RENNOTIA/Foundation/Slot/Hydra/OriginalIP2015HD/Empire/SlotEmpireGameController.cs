/*
 * The base Awake runs, then paychart rendering, dashboard paychart control and slot-bar help
 * navigation are switched on. Start replaces subregionRect with a region fitted to the screen
 * aspect ratio against a 4:3 reference.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	class SlotEmpireGameController : GoldfishGameController
	{
		public SlotEmpireGameController() : base()
		{
		}
		public override void Awake()
		{
			base.Awake();

			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            universalSlotBar.usesHelpNavigationComponent = true;
		}
		
		public override void Start()
		{
		    base.Start();
			float widest_target_aspect_ratio = 4.0f / 3.0f;
	
			// At 16:10, 1.6 / 1.333 gives a width of 1.2 and x = -0.1. At 4:3 the region is (0, 0,
			// 1, 1).
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / widest_target_aspect_ratio) / 2f, 0, DrawUtils.GetAspectRatio() / widest_target_aspect_ratio, 1);
		}
	}
}
