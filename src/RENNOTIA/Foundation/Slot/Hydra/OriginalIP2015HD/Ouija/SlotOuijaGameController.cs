/*
 * Makes the game render behind dashboard-controlled paycharts with help navigation, and in Start
 * fits subregionRect to a 4:3 target inset slightly from the top.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Ouija;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Ouija
{
	internal class SlotOuijaGameController : GoldfishGameController
	{
		public SlotOuijaGameController()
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

			float targetRatio = 4f / 3f;
			// y 0.02 plus height 0.98 still reaches 1.0; the horizontal part centres a width of
			// ratio ÷ 4/3.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0.02f, DrawUtils.GetAspectRatio() / targetRatio, 0.98f);
		}
	}
}
