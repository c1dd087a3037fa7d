/*
 * On Awake, after the base controller's setup, sets a help-screen sub-region on
 * OBDERELFiveReelSlotGame and gives Slot a GoldenMaiden96Percent math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.GoldenMaiden
{
    [RequireComponent(typeof(GoldenMaidenSlotGame))]
    public class SDSlotGoldenMaidenGameController : SGSlotGameController<GoldenMaidenSlotGame>
    {
        #region Unity Methods

        protected override void Awake()
        {
            base.Awake();

            OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.625f, 1.52f, 1.29f);
            // The sub-region is enabled only after it is assigned.
            OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;

            Slot.mathModel = new GoldenMaiden96Percent();
        }

        #endregion
    }
}
