/*
 * Configures this slot after base setup: the game renders behind dashboard-controlled paycharts
 * and uses help navigation, and Start re-centres subregionRect for a 4:3 target.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
	internal class SlotOMGKittensGameController : GoldfishGameController
	{
		public SlotOMGKittensGameController()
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
			// A ratio of exactly 4/3 gives x 0 and width 1, while any wider ratio gives a width
			// above 1 and a negative x.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0f, DrawUtils.GetAspectRatio() / targetRatio, 1f);
		}
	}
}
