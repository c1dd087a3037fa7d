/*
 * Sets dashboard-controlled paycharts with the game rendered behind them and help navigation after
 * the base Awake, then in Start swaps subregionRect for a centred strip sized from the aspect
 * ratio over 4/3.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	internal class SlotPlayboyDontStopThePartyGFGameController : GoldfishGameController
	{
		public SlotPlayboyDontStopThePartyGFGameController()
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
			// A ratio of 16/10 gives width 1.2 and x −0.1, with full height starting at y 0.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0f, DrawUtils.GetAspectRatio() / targetRatio, 1f);
		}
	}
}
