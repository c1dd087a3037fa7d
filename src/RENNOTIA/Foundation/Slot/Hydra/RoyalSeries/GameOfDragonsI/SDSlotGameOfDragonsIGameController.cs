/*
 * Specializes the generic slot controller for GameOfDragonsISlotGame, adding no members of its
 * own.
 */
using UnityEngine;


using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
    /// <summary>
    /// Unity adds the game component to the same GameObject when this controller is added.
    /// </summary>
    [RequireComponent(typeof(GameOfDragonsISlotGame))]
    public class SDSlotGameOfDragonsIGameController : SGSlotGameController<GameOfDragonsISlotGame>
    {
    }
}
