/*
 * Sets this slot's controller to let the dashboard drive paycharts with the game drawn behind them
 * and help navigation on, then fits subregionRect to a 4:3 target in Start.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	internal class SlotNymphsGardenGameController : GoldfishGameController
	{
		public SlotNymphsGardenGameController()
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

			float targetRatio = 4f / 3f;
			// Full height from y 0; a ratio of 1.6 gives width 1.6/1.333 = 1.2 and x (1 − 1.2)/2 =
			// −0.1.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0f, DrawUtils.GetAspectRatio() / targetRatio, 1f);
		}
	}
}
