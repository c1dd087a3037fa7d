using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.CorleonesOffice;

namespace RENNOTIA.Foundation.Slot.Hydra.CorleonesOffice
{
    /// <summary>
    /// Slot game controller for Godfather Corleone's Office
    /// </summary>
    class SlotGodfatherCorleonesOfficeGameController : GoldfishGameController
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

            // Width is aspect / (4:3), centered by x = (1 - width) / 2. At 16:9 this gives width ≈
            // 1.333 and x ≈ -0.167; at exactly 4:3 the rect is 0, 0, 1, 1. It runs after
            // base.Start, so it replaces any subregionRect set there.
            subregionRect = new PhantomRect((1f - (DrawUtils.GetAspectRatio() / screenRatio)) / 2, 0, DrawUtils.GetAspectRatio() / screenRatio, 1f);
        }
    }
}
