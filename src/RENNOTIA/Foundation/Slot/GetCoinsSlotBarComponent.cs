/*
 * A themed slot bar button that looks up its theme and component collection under one key and,
 * when its "getcoins" button is pressed, adds a generic store popup through PopupManager.
 */
using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The get coins button: opens the store.
	/// </summary>
	public class GetCoinsSlotBarComponent : ThemedSlotBarComponent
	{
		public GetCoinsSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "get_coins_button"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "get_coins_button"; }
		}
		
		protected override void InitializeComponents()
		{
			// The handler fires only for a button named "getcoins" in the collection.
			componentCollection.SetButtonComponentHandler("getcoins", HandleGetCoinsButton);
		}
		
		private void HandleGetCoinsButton(ButtonEvent e)
		{
			PopupManager.AddPopup(new PopupGenericStore());
		}
	}
}
