/*
 * Sets up this slot's controller: Awake turns on dashboard-controlled paycharts and help
 * navigation, and Start replaces subregionRect with a strip sized against a 4:3 target.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream
{
	internal class SlotMermaidsDreamHDGameController : GoldfishGameController
	{
		public SlotMermaidsDreamHDGameController()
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
			// Width is the aspect ratio divided by 4/3, and x centres that width; a ratio of 16/9
			// gives width 1.333 and x −0.167.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / targetRatio) / 2f, 0f, DrawUtils.GetAspectRatio() / targetRatio, 1f);
		}
	}
}
