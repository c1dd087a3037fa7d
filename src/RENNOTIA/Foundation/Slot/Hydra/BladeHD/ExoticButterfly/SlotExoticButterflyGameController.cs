/*
 * Configures a reel-slot controller in two steps on top of the base controller. Awake first runs
 * the base setup and then turns on three display settings: two static flags on HydraReelSlotGame
 * and the help-navigation flag on the inherited universalSlotBar. Start runs base.Start() and then
 * replaces subregionRect with a full-height region whose width is set by the screen aspect ratio.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	class SlotExoticButterflyGameController : GoldfishGameController
	{
		public SlotExoticButterflyGameController() : base()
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
	
			// The width is the aspect ratio divided by 4:3, and x is half the overflow, so the
			// center stays at 0.5. At 16:9, 1.778 / 1.333 gives a width of 1.333 and x = -0.167.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / widest_target_aspect_ratio) / 2f, 0, DrawUtils.GetAspectRatio() / widest_target_aspect_ratio, 1);
		}
	}
}
