using UnityEngine;
using RENNOTIA.Foundation;
using Theming;
using Theming.ThemableComponents;

namespace PromoSlotsComponents
{
	/// <summary>
	/// The promo slot's progress on the left shelf: spins done of those required, the award and
	/// the time left, with a bar that fills as the spins are done.
	/// </summary>
	public class PromoSlotsPanel : ThemedTabShelfPanel
	{
		private ThemableSpriteComponent progressBarComponent;
		
		public PromoSlotsPanel()
		{
		}
		
		protected override string sThemeKey
		{
			get { return "preview_meter"; }
		}
		
		protected override string sPanelCollectionKey
		{
			get { return "promo_slots_panel"; }
		}
		
		protected override string sTabCollectionKey
		{
			get { return "promo_slots_tab"; }
		}
		
		protected override void InitializeComponents()
		{
			progressBarComponent = (ThemableSpriteComponent)panelCollection.GetComponent("full", ThemableComponentCollection.ComponentTypes.Sprite);
		}
		
		public override void Update()
		{
			base.Update();
			
			if(panelCollection == null)
			{
				return;
			}
			
			panelCollection.SetTextComponentText("spins", panelCollection.textFields.GetText("text_spins").Replace("{0}", PromoSlots.iSpinsCompleted.ToString()).Replace("{1}", PromoSlots.iSpinsRequired.ToString()));
			panelCollection.SetTextComponentText("award", PromoSlots.lAward.ToString("N0"));
			panelCollection.SetTextComponentText("timer", TimedPromotions.GoldFishUtils.FormatTime(PromoSlots.featureTimer, true));
			
			if(progressBarComponent != null)
			{
				// The bar keeps its left edge and shrinks to the share of spins done: at 12 of 50
				// a bar 0.2 wide is drawn 0.048 wide.
				float fProgress = PromoSlots.iSpinsRequired > 0 ? Mathf.Clamp01((float)PromoSlots.iSpinsCompleted / (float)PromoSlots.iSpinsRequired) : 0f;
				PhantomPoint barMid = progressBarComponent.sprite.GetMidPosition();
				progressBarComponent.sprite.ModifyXScale(progressBarComponent.sprite.GetXScale() * fProgress);
				progressBarComponent.sprite.ModifyMidPosition(new PhantomPoint(barMid.x - (progressBarComponent.componentCoords.w / 2f) * (1f - fProgress), barMid.y));
			}
		}
	}
}
