/*
 * Sets only dashboard paychart control and help navigation in Awake, without drawing the game
 * behind paycharts, and in Start sizes subregionRect to a 4:3 target.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville
{
	internal class SlotMargaritavilleGameController : GoldfishGameController
	{
		public SlotMargaritavilleGameController()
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

			float targetRatio = 4f / 3f;
			// A ratio of 16/9 gives width 1.333 and x −0.167; a ratio of 4/3 leaves the unit rect
			// unchanged.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0f, DrawUtils.GetAspectRatio() / targetRatio, 1f);
		}
	}
}
