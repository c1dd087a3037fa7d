using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Base of the HD G+ games. They play like the G+ games; the layouts build their own reel
	/// sets with the HD payline renderer and answer the paytable events themselves.
	/// </summary>
	public abstract class HydraGPlusSlotGameHD : HydraGPlusSlotGame
	{
		protected HydraGPlusSlotGameHD() : base()
		{
		}

		/// <summary>
		/// Called when the paytable opens over the game.
		/// </summary>
		public virtual void HandleShowPaycharts(SlotEvent e)
		{
		}

		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleShowPaycharts);
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleShowPaycharts);
		}
	}
}
