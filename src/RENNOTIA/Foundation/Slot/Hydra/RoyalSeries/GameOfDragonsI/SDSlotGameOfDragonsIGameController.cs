using UnityEngine;

using RENNOTIA.Core;

using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
    /// <summary>
    /// Unity adds this game component with the controller and blocks its removal.
    /// </summary>
    [RequireComponent(typeof(GameOfDragonsISlotGame))]
    public class SDSlotGameOfDragonsIGameController : SGSlotGameController<GameOfDragonsISlotGame>
    {
    }
}
