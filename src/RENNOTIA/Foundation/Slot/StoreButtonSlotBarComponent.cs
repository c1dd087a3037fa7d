using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The sale button the bar shows when challenges are off: opens the store.
	/// </summary>
	public class StoreButtonSlotBarComponent : ThemedSlotBarComponent
	{
		public StoreButtonSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "splash_sale_button"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "splash_sale_button"; }
		}
		
		protected override void InitializeComponents()
		{
			componentCollection.SetButtonComponentHandler("store", HandleStoreButton);
		}
		
		private void HandleStoreButton(ButtonEvent e)
		{
			PopupManager.AddPopup(new PopupGenericStore());
		}
	}
}
