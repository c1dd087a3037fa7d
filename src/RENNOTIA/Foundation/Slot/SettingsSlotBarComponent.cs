/*
 * A themed slot-bar button: its two key properties point the base class at the "slot_bar" theme
 * and the "settings_button" collection, and its "settings" button handler opens a settings menu
 * popup.
 */
using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The settings button: opens the settings menu.
	/// </summary>
	public class SettingsSlotBarComponent : ThemedSlotBarComponent
	{
		public SettingsSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "slot_bar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "settings_button"; }
		}
		
		protected override void InitializeComponents()
		{
			componentCollection.SetButtonComponentHandler("settings", HandleSettingsButton);
		}
		
		private void HandleSettingsButton(ButtonEvent e)
		{
			// A new menu object is made and queued on every press.
			PopupManager.AddPopup(new PopupSettingsMenu());
		}
	}
}
