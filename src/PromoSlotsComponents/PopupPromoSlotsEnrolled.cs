using UnityEngine;
using RENNOTIA.Foundation;

namespace PromoSlotsComponents
{
	/// <summary>
	/// The promo slot offer: what it is (Info, when a locked preview slot is tapped), that the
	/// player is in it (Enrolled), or that its spins are done (Completed). Each context has its own
	/// title and message lines in the theme's text file; the message's "{0}" is the spins required,
	/// "{1}" the spins done and "{2}" the award, and the "timer" text shows the offer's time left.
	/// In the Info context a full ruby meter shows the "unlock" button, which unlocks the promo
	/// slot for a time (SubmitFIFOGameUnlockPacket); the server then enrolls the player.
	/// </summary>
	public class PopupPromoSlotsEnrolled : Popup
	{
		public enum PopupContext
		{
			Info,
			Enrolled,
			Completed
		}
		
		private PopupContext context;
		
		public PopupPromoSlotsEnrolled(PopupContext newContext)
		{
			context = newContext;
		}
		
		protected override string sThemeKey
		{
			get { return "preview_popup"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "promo_slots_enrolled"; }
		}
		
		protected override void InitializeComponents()
		{
			string sContext = context.ToString().ToLower();
			
			componentCollection.SetTextComponentText("title", componentCollection.textFields.GetText("text_title_" + sContext));
			componentCollection.SetTextComponentText("message", componentCollection.textFields.GetText("text_message_" + sContext)
				.Replace("{0}", PromoSlots.iSpinsRequired.ToString())
				.Replace("{1}", PromoSlots.iSpinsCompleted.ToString())
				.Replace("{2}", PromoSlots.lAward.ToString("N0")));
			
			bool bCanUnlock = context == PopupContext.Info && PromoSlots.bIsActive && StaticClient.rubies_max > 0 && StaticClient.rubies_total >= StaticClient.rubies_max;
			componentCollection.SetButtonComponentHandler("unlock", HandleUnlockButton);
			SetEnabled(componentCollection.GetComponent("unlock", Theming.ThemableComponentCollection.ComponentTypes.Button), bCanUnlock);
			SetEnabled(componentCollection.GetComponent("unlock", Theming.ThemableComponentCollection.ComponentTypes.Text), bCanUnlock);
		}
		
		private static void SetEnabled(Theming.ThemableComponent component, bool bEnabled)
		{
			if(component != null)
			{
				component.SetEnabled(bEnabled);
			}
		}
		
		private void HandleUnlockButton(ButtonEvent e)
		{
			PersistentMonobehavior.instance.packetList.Add(new SubmitFIFOGameUnlockPacket(PromoSlots.iGameID), false);
			Close();
		}
		
		public override void Update()
		{
			base.Update();
			
			if(!bClosed)
			{
				componentCollection.SetTextComponentText("timer", PromoSlots.bIsActive ? TimedPromotions.GoldFishUtils.FormatTime(PromoSlots.featureTimer, true) : string.Empty);
			}
		}
	}
}
