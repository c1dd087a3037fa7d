using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The lobby button: cashes out and leaves the slot. It is off while the reels spin, so the
	/// player cannot leave mid-spin.
	/// </summary>
	public class LobbySlotBarComponent : ThemedSlotBarComponent
	{
		private bool bSlotIsSpinning = false;
		
		public LobbySlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "slot_bar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "lobby_button"; }
		}
		
		protected override void InitializeComponents()
		{
			componentCollection.SetButtonComponentHandler("lobby", HandleLobbyButton);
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
			SetButtonEnabled("lobby", !bSlotIsSpinning);
			base.DerivedUpdate();
		}
		
		/// <summary>
		/// The game cashes out and answers with CASH_OUT; the slot's controller then changes scene.
		/// </summary>
		private void HandleLobbyButton(ButtonEvent e)
		{
			if(!bSlotIsSpinning)
			{
				SlotEventDoCashout cashout = new SlotEventDoCashout();
				cashout.bDoLeaveSlot = true;
				SlotEventDispatcher.Broadcast(cashout);
			}
		}
		
		private void HandleDashInfo(SlotEvent e)
		{
			bSlotIsSpinning = ((SlotEventDashInfo)e).slotIsSpinning;
		}
	}
}
