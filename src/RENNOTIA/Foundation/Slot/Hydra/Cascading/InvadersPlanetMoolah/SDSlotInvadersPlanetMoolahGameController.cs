/*
 * Configures the required slot game component when it wakes by giving it a fixed math model and
 * turning instant spins off.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
    [RequireComponent(typeof(InvadersPlanetMoolahSlotGame))]

    public class SDSlotInvadersPlanetMoolahGameController : SGSlotGameController<InvadersPlanetMoolahSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            // These assignments follow base.Awake, so they replace any values the base setup gave
            // these fields.
            Slot.mathModel = new InvadersPlanetMoolah96Percent();
            Slot.bInstaSpinsEnabled = false;
        }
    }
}
