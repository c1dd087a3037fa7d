/*
 * Awake enables dashboard control of paycharts and slot-bar help navigation but does not set the
 * render-behind-paycharts flag. Start replaces subregionRect with a full-height region sized by
 * the aspect ratio.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.DeanMartinsVegasShindig
{
	class SlotDeanMartinsVegasShindigHDGameController : GoldfishGameController
	{
		public SlotDeanMartinsVegasShindigHDGameController() : base()
		{
		}
		
		public override void Awake()
		{
			base.Awake();
			
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;

			universalSlotBar.usesHelpNavigationComponent = true;
		}
		
		public override void Start()
		{
		    base.Start();
			float widest_target_aspect_ratio = 4.0f / 3.0f;
	
			// At 21:9, 2.333 / 1.333 gives a width of 1.75 and x = -0.375.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / widest_target_aspect_ratio) / 2f, 0, DrawUtils.GetAspectRatio() / widest_target_aspect_ratio, 1);
		}
	}
}
