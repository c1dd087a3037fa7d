/*
 * After the base Awake runs, two static paychart flags and the slot bar's help-navigation flag are
 * set. After base.Start(), subregionRect becomes a full-height region whose width and x follow the
 * aspect ratio.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	class SlotEpicMonopolyGameController : GoldfishGameController
	{
		public SlotEpicMonopolyGameController() : base()
		{
		}
		
		public override void Awake()
		{
			base.Awake();
			
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
			universalSlotBar.usesHelpNavigationComponent = true;
		}
		
		public override void Start()
		{
		    base.Start();
			float widest_target_aspect_ratio = 4.0f / 3.0f;
	
			// At exactly 4:3 the region is (0, 0, 1, 1). Wider screens give a width above 1 and a
			// negative x, and the region stays centered.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / widest_target_aspect_ratio) / 2f, 0, DrawUtils.GetAspectRatio() / widest_target_aspect_ratio, 1);
		}
	}
}
