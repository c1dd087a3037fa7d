using UnityEngine;
using Theming;
using Theming.ThemableComponents;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The pick'em meter of feature T for the slot being played, shown only when the player is enrolled
	/// and the slot carries the feature. The "ready" text shows when the meter is full.
	/// </summary>
	public abstract class PickemMeterSlotBarComponent<T> : ThemedSlotBarComponent where T : PickemMeterFeature<T>
	{
		private ThemableSpriteComponent progressBarComponent;
		
		protected PickemMeterSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override bool bDisplaying
		{
			get { return base.bDisplaying && SGSingleton<T>.Instance.IsActiveForSlot(GoldFishSceneManager.Instance.iCurrentSceneID); }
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
				readyText.SetEnabled(SGSingleton<T>.Instance.IsPickemReady(iGameID));
			}
			
			SetBarFill(progressBarComponent, SGSingleton<T>.Instance.GetProgress(iGameID));
		}
	}
}
