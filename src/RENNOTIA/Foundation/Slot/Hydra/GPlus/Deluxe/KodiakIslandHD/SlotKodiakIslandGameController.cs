/*
 * Sets static paychart and help-navigation flags during Awake, then in Start sizes the game
 * subregion to the screen's aspect ratio. The subregion is centred horizontally and covers the
 * full height.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD
{
	class SlotKodiakIslandGameController : GoldfishGameController
	{
		public override void Awake()
		{
            base.Awake();
            // These lines run after base.Awake(), so they override anything it assigns, and they
            // are static, so they stay in effect for other games.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            universalSlotBar.usesHelpNavigationComponent = true;
		}

		public override void Start()
		{
			base.Start();

			const float unscaledAspectRatio = 1.3333334f;

			// A 4:3 screen gives width 1 and x 0, while a wider screen gives a width above 1 and a
			// negative x, which centres it.
			subregionRect = new PhantomRect( (1.0f - (DrawUtils.GetAspectRatio() / unscaledAspectRatio)) / 2.0f, 0.0f,
				DrawUtils.GetAspectRatio() / unscaledAspectRatio, 1.0f);
		}
	}
}
