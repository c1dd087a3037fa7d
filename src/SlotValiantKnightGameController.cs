/*
 * Adds only an empty constructor, so every behaviour comes from GoldfishGameController.
 */
using UnityEngine;

using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

class SlotValiantKnightGameController : GoldfishGameController
{
    public SlotValiantKnightGameController (){}

#region GoldfishGameController API
#endregion // GoldfishGameController API
}
