using System.Collections;
using UnityEngine;
using Theming;
using Theming.ThemableComponents;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The buried treasure meter of the slot being played, shown only when the player is enrolled
	/// and the slot carries the feature. The "ready" text shows when the meter is full.
	/// </summary>
	public class BuriedTreasureSlotBarComponent : ThemedSlotBarComponent
	{
		private ThemableSpriteComponent progressBarComponent;
		
		public BuriedTreasureSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "buried_treasure_slotbar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "buried_treasure_slotbar"; }
		}
		
		protected override bool bDisplaying
		{
			get { return base.bDisplaying && SGSingleton<BuriedTreasure>.Instance.IsActiveForSlot(GoldFishSceneManager.Instance.iCurrentSceneID); }
		}
		
		protected override void InitializeComponents()
		{
			progressBarComponent = (ThemableSpriteComponent)componentCollection.GetComponent("full", ThemableComponentCollection.ComponentTypes.Sprite);
		}
		
		protected override void DerivedUpdate()
		{
			base.DerivedUpdate();
			
			if(componentCollection == null)
			{
				return;
			}
			
			int iGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
			
			ThemableComponent readyText = componentCollection.GetComponent("ready", ThemableComponentCollection.ComponentTypes.Text);
			if(readyText != null)
			{
				readyText.SetEnabled(SGSingleton<BuriedTreasure>.Instance.IsPickemReady(iGameID));
			}
			
			SetBarFill(progressBarComponent, SGSingleton<BuriedTreasure>.Instance.GetProgress(iGameID));
		}
	}
}
