/*
 * Sets static paychart and help-navigation flags during Awake, then in Start sizes the game
 * subregion to the screen's aspect ratio. The subregion is centred horizontally, starts 0.075 down
 * and is 0.85 high.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.KISSDestroyer;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.KISSDestroyer
{
	class SlotKissDestroyerGameController : GoldfishGameController
	{
		public override void Awake()
		{
            base.Awake();
			// These lines run after base.Awake(), so they override anything it assigns, and they
			// are static, so they stay in effect for other games.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            universalSlotBar.usesHelpNavigationComponent = true;
		}

		public override void Start()
		{
			base.Start();

			const float unscaledAspectRatio = 1.3333334f;

			// A 4:3 screen gives width 1 and x 0, while a wider screen gives a width above 1 and a
			// negative x, which centres it.
			subregionRect = new PhantomRect( (1.0f - (DrawUtils.GetAspectRatio() / unscaledAspectRatio)) / 2.0f, 0.075f,
				DrawUtils.GetAspectRatio() / unscaledAspectRatio, 0.85f);
		}
	}
}
