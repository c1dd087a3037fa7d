using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The slot's progressive jackpots, each pot's name and its growing amount: "small", "medium"
	/// and "large" texts and their "...name" texts. Shown only when the slot being played has
	/// jackpots; texts of pots the slot lacks stay off.
	/// </summary>
	public class JackpotsSlotBarComponent : ThemedSlotBarComponent
	{
		private static readonly string[] POT_KEYS = { "small", "medium", "large" };
		
		public JackpotsSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "jackpots_slotbar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "jackpots_slotbar"; }
		}
		
		protected override bool bDisplaying
		{
			get { return base.bDisplaying && Jackpots.IsJackpotActiveForSlot(GoldFishSceneManager.Instance.iCurrentSceneID); }
		}
		
		protected override void InitializeComponents()
		{
		}
		
		protected override void DerivedUpdate()
		{
			base.DerivedUpdate();
			
			if(componentCollection == null)
			{
				return;
			}
			
			int iGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
			
			for(int i = 0; i < POT_KEYS.Length; ++i)
			{
				JackpotData.JackpotTypes jackpotType = (JackpotData.JackpotTypes)i;
				string sName = Jackpots.GetJackpotName(iGameID, jackpotType);
				bool bHasPot = Jackpots.GetCurrentJackpotAmount(iGameID, jackpotType) > 0;
				
				ThemableComponent amountText = componentCollection.GetComponent(POT_KEYS[i], ThemableComponentCollection.ComponentTypes.Text);
				ThemableComponent nameText = componentCollection.GetComponent(POT_KEYS[i] + "name", ThemableComponentCollection.ComponentTypes.Text);
				
				if(amountText != null)
				{
					amountText.SetEnabled(bHasPot);
					((Theming.ThemableComponents.ThemableTextComponent)amountText).SetText(Jackpots.GetCurrentJackpotDisplayAmount(iGameID, jackpotType));
				}
				if(nameText != null)
				{
					nameText.SetEnabled(bHasPot);
					((Theming.ThemableComponents.ThemableTextComponent)nameText).SetText(sName);
				}
			}
		}
	}
}
