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
		/// Called once the paytable has opened over the game (SHOW_PAYCHARTS).
		/// </summary>
		public virtual void HandleShowPaycharts(SlotEvent e)
		{
		}

		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
		}
	}
}
