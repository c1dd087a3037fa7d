/*
 * Drives the challenges meter on the slot bar each frame. DerivedUpdate reads the shared
 * Challenges singleton and rewrites the "challenges" text only when the completed or total count
 * has changed. It then sets the "full" sprite's fill from the challenges' progress fraction;
 * InitializeComponents looks that sprite up once beforehand.
 */
using System.Collections;
using UnityEngine;
using Theming;
using Theming.ThemableComponents;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The challenges meter the bar shows while challenges run: challenges done of the set, and a
	/// bar filling with them.
	/// </summary>
	public class ChallengesMeterSlotBarComponent : ThemedSlotBarComponent
	{
		private ThemableSpriteComponent progressBarComponent;
		/// <summary>
		/// Starting at -1 makes the first update write the text, unless the real counts are also
		/// -1.
		/// </summary>
		private int iShownCompleted = -1;
		private int iShownTotal = -1;
		
		public ChallengesMeterSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "progress_meter"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "challenges_meter"; }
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
			
			Challenges challenges = SGSingleton<Challenges>.Instance;
			// The text is rebuilt only on a change, so string work stays off most frames; with 3
			// of 5 done, {0} and {1} become 3 and 5.
			if(iShownCompleted != challenges.iCompleted || iShownTotal != challenges.iTotal)
			{
				iShownCompleted = challenges.iCompleted;
				iShownTotal = challenges.iTotal;
				componentCollection.SetTextComponentText("challenges", componentCollection.textFields.GetText("text_challenges").Replace("{0}", iShownCompleted.ToString()).Replace("{1}", iShownTotal.ToString()));
			}
			
			// The fill is set on every frame, whether or not the counts changed.
			SetBarFill(progressBarComponent, challenges.fProgress);
		}
	}
}
