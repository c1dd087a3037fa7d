/*
 * The settings in Awake are applied after base.Awake() so they are the values left in place. Start
 * overwrites whatever subregionRect base.Start() produced with a region scaled by the aspect
 * ratio.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.DragonsRealmHD
{
	class SlotDragonsRealmGameController : GoldfishGameController
	{
		public SlotDragonsRealmGameController() : base()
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
	
			// A screen narrower than 4:3 shrinks the region instead. At 5:4, 1.25 / 1.333 gives a
			// width of 0.9375 and x = 0.03125.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / widest_target_aspect_ratio) / 2f, 0, DrawUtils.GetAspectRatio() / widest_target_aspect_ratio, 1);
		}
	}
}
