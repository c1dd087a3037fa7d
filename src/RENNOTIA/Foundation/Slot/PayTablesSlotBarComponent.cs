/*
 * Keeps the pay tables button's enabled state in step with DASH_INFO events. HandleDashInfo caches
 * one flag from each event. DerivedUpdate applies that flag to the "paytables" button every frame,
 * before the base update runs. A press broadcasts a request for the external pay glass rather than
 * drawing anything itself.
 */
using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The pay tables button: opens the slot's help screens, when the game allows them and the
	/// reels are still.
	/// </summary>
	public class PayTablesSlotBarComponent : ThemedSlotBarComponent
	{
		/// <summary>
		/// Starts false, so the button stays disabled until the first DASH_INFO event arrives.
		/// </summary>
		private bool bHelpAllowed = false;
		
		public PayTablesSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "pay_tables_button"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "pay_tables_button"; }
		}
		
		protected override void InitializeComponents()
		{
			componentCollection.SetButtonComponentHandler("paytables", HandlePayTablesButton);
		}
		
		protected override void AddEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		}
		
		protected override void RemoveEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		}
		
		protected override void DerivedUpdate()
		{
			SetButtonEnabled("paytables", bHelpAllowed);
			base.DerivedUpdate();
		}
		
		private void HandlePayTablesButton(ButtonEvent e)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestPayglassExternal());
		}
		
		private void HandleDashInfo(SlotEvent e)
		{
			SlotEventDashInfo dashInfo = (SlotEventDashInfo)e;
			// All three conditions must hold. For example, help allowed and input enabled while
			// the reels spin still gives false.
			bHelpAllowed = dashInfo.allowHelpScreen && dashInfo.buttonInputEnabled && !dashInfo.slotIsSpinning;
		}
	}
}
