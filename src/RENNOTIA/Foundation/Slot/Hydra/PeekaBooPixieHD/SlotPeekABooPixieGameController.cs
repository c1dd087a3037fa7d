/*
 * Enables dashboard-controlled paycharts drawn over the game and help navigation in Awake, then in
 * Start resets subregionRect to a centred full-height strip for a 4:3 target.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
	internal class SlotPeekABooPixieGameController : GoldfishGameController
	{
		public SlotPeekABooPixieGameController()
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
			// For a ratio of 1.5, width is 1.125 and x is −0.0625, so 0.0625 extends past each
			// side.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0f, DrawUtils.GetAspectRatio() / targetRatio, 1f);
		}
	}
}
