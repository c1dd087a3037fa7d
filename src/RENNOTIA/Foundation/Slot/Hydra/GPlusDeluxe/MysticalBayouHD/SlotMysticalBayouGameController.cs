/*
 * Sets static game options for dashboard-driven paycharts drawn over the game and help navigation,
 * then in Start replaces subregionRect with a horizontally centred, full-height strip scaled to a
 * 4:3 target.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.MysticalBayouHD;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.MysticalBayouHD
{
	internal class SlotMysticalBayouGameController : GoldfishGameController
	{
		public SlotMysticalBayouGameController()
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
			// The same value feeds x and width, so x + width/2 is always 0.5; for a ratio of 16/9,
			// width 1.333 and x −0.167.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0f, DrawUtils.GetAspectRatio() / targetRatio, 1f);
		}
	}
}
