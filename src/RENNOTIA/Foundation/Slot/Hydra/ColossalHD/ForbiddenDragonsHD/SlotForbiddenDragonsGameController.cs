/*
 * Awake runs the base setup and then enables dashboard-driven paycharts, game rendering behind
 * paycharts and help navigation. Start replaces subregionRect with a region sized from the screen
 * aspect ratio against 4:3.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.ForbiddenDragonsHD
{
	class SlotForbiddenDragonsGameController : GoldfishGameController
	{
		public SlotForbiddenDragonsGameController() : base()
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
	
			// The y offset is 0.01 rather than 0, so the region starts slightly off the top edge.
			// At a 4:3 ratio this gives (0, 0.01, 1, 1).
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / widest_target_aspect_ratio) / 2f, 0.01f, DrawUtils.GetAspectRatio() / widest_target_aspect_ratio, 1);
		}
	}
}
