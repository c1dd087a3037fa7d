/*
 * Sets dashboard paychart control, drawing behind paycharts and help navigation in Awake, then in
 * Start fits subregionRect to a 4:3 target with a small vertical inset.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	internal class SlotMonopolyPartyTrainGameController : GoldfishGameController
	{
		public SlotMonopolyPartyTrainGameController()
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
			// Unlike a full-height strip, y starts at 0.05 with height 0.95, so the bottom edge
			// still ends at 1.0; x and width follow the ratio as usual.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0.05f, DrawUtils.GetAspectRatio() / targetRatio, 0.95f);
		}
	}
}
