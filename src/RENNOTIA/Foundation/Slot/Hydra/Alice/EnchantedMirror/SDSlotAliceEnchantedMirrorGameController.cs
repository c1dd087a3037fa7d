/*
 * Specializes the generic slot game controller for one game type, adding no members.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
    using UnityEngine;

    /// <summary>
    /// Unity automatically adds the required game component when this controller is attached.
    /// </summary>
    [RequireComponent(typeof(AliceEnchantedMirrorSlotGame))]
    public class SDSlotAliceEnchantedMirrorGameController : SGSlotGameController<AliceEnchantedMirrorSlotGame>
    {
    }
}
