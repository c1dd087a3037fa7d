/*
 * Controller whose Awake runs the base Awake first, then sets Slot.mathModel to a new
 * DashingDolphins96Percent; it requires a DashingDolphinsSlotGame component.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins
{
	[RequireComponent(typeof(DashingDolphinsSlotGame))]
	public class SDSlotDashingDolphinsGameController : SGSlotGameController<DashingDolphinsSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			Slot.mathModel = new DashingDolphins96Percent();
		}
	}
}
