/*
 * Specializes SGSlotGameController for ChinaRiverSlotGame and adds no members of its own.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver
{
	/// <summary>
	/// Unity keeps a ChinaRiverSlotGame on the same GameObject as this component.
	/// </summary>
	[RequireComponent(typeof(ChinaRiverSlotGame))]
	public class HDSlotChinaRiverGameController : SGSlotGameController<ChinaRiverSlotGame> 
	{
	}
}
