/*
 * Enables dashboard paychart control, rendering behind paycharts and help navigation, and in Start
 * sets subregionRect to a ratio-scaled strip shifted slightly down by y.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD
{
	internal class SlotQuickHitPlatinumTripleBlazing7sGameController : GoldfishGameController
	{
		public SlotQuickHitPlatinumTripleBlazing7sGameController()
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
			// Unlike its neighbours, y is 0.03 while height stays 1, so the strip spans 0.03 to
			// 1.03; width is ratio ÷ 4/3, centred by x.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0.03f, DrawUtils.GetAspectRatio() / targetRatio, 1f);
		}
	}
}
