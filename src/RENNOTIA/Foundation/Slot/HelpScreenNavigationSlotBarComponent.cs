using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Previous page, next page and back-to-game buttons for the help screens, for slots whose
	/// controller asks for them (UniversalSlotBar.usesHelpNavigationComponent). It shows only
	/// while the help screens do, when the rest of the bar is hidden.
	/// </summary>
	public class HelpScreenNavigationSlotBarComponent : ThemedSlotBarComponent
	{
		public HelpScreenNavigationSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "slot_bar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "help_navigation"; }
		}
		
		protected override bool bDisplaying
		{
			get { return parent.bDisplayingHelpScreens && parent.usesHelpNavigationComponent; }
		}
		
		protected override void InitializeComponents()
		{
			componentCollection.SetButtonComponentHandler("previous", HandlePreviousButton);
			componentCollection.SetButtonComponentHandler("next", HandleNextButton);
			componentCollection.SetButtonComponentHandler("return", HandleReturnButton);
		}
		
		private void HandlePreviousButton(ButtonEvent e)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestPayglassPreviousPageExternal());
		}
		
		private void HandleNextButton(ButtonEvent e)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestPayglassNextPageExternal());
		}
		
		private void HandleReturnButton(ButtonEvent e)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestPayglassReturnToGameExternal());
		}
	}
}
