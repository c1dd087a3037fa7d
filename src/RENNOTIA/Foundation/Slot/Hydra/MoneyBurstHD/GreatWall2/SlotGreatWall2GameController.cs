using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2
{
    /// <summary>
    /// Slot game controller for Great Wall 2
    /// </summary>
    class SlotGreatWall2GameController : GoldfishGameController
    {
        /// <summary>
        /// Sets up the game layout. Override this to specify a different layout type or to change the game screen subregion etc.
        /// </summary>
        public override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;

            this.universalSlotBar.usesHelpNavigationComponent = true;
        }

        /// <summary>
        /// Sets up any relevant slot game game controller vars
        /// </summary>
        public override void Start()
        {
            base.Start();

            float screenRatio = 1.3333334f;

            // Width is aspect / (4:3) and x = (1 - width) / 2 centers it. At 16:9: width ≈ 1.333
            // and x ≈ -0.167. At 4:3: 0, 0, 1, 1. This replaces whatever base.Start set.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / screenRatio)) / 2, 0, DrawUtils.GetAspectRatio() / screenRatio, 1f);
        }
    }
}
