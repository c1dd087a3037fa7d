/*
 * Shows the player's level and an experience bar toward the next level, using the progress_meter
 * theme and collection. Each update sets the bar's fill, but rebuilds the level text only when the
 * level has changed.
 */
using System.Collections;
using UnityEngine;
using Theming;
using Theming.ThemableComponents;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The player's level and the experience meter toward the next one.
	/// </summary>
	public class ProgressMetersSlotBarComponent : ThemedSlotBarComponent
	{
		private ThemableSpriteComponent experienceBarComponent;
		/// <summary>
		/// The level last written into the text; -1 matches no level, so the first update always
		/// writes it.
		/// </summary>
		private int iShownLevel = -1;
		
		public ProgressMetersSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "progress_meter"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "progress_meter"; }
		}
		
		protected override void InitializeComponents()
		{
			experienceBarComponent = (ThemableSpriteComponent)componentCollection.GetComponent("full", ThemableComponentCollection.ComponentTypes.Sprite);
		}
		
		protected override void DerivedUpdate()
		{
			base.DerivedUpdate();
			
			if(componentCollection == null)
			{
				return;
			}
			
			if(iShownLevel != StaticClient.GetPlayerLevel())
			{
				iShownLevel = StaticClient.GetPlayerLevel();
				// The text_level template gets its {0} replaced by the level number.
				componentCollection.SetTextComponentText("level", componentCollection.textFields.GetText("text_level").Replace("{0}", iShownLevel.ToString()));
			}
			
			// Clamped to the range 0 to 1, so a percent of 1.2 fills the bar as 1.
			SetBarFill(experienceBarComponent, Mathf.Clamp01(StaticClient.GetExperiencePercent()));
		}
	}
}
