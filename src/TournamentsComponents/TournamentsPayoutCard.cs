using System;
using UnityEngine;
using RENNOTIA.Foundation;
using Theming;
using Theming.ThemableComponents;

namespace TournamentsComponents
{
	/// <summary>
	/// What a place pays: the card in slot i shows place i + 1, with its medal frill, and the
	/// credits the tournament pays for it, counting toward a new amount when the payouts change.
	/// </summary>
	internal class TournamentsPayoutCard : TournamentsCard
	{
		long lPayout;
		
		ThemableTextComponent placeComponent;
		
		public TournamentsPayoutCard(TournamentsPanel parent, ThemablePlaceholderComponent component, int index, TournamentsAvatarManager manager) :
			base(parent, component, index, manager)
		{
		}
		
		protected override int iCardTypeOffset
		{
			get { return 0; }
		}
		
		long lNewPayout { get { return Tournaments.GetPayoutByIndex(iCardIndex); } }
		
		protected override void InitializeComponents()
		{
			componentCollection = theme.GetComponentCollection("tournament_payout_card", animationSprite, parentComponent);
			
			base.InitializeComponents();
			
			placeComponent = (ThemableTextComponent)componentCollection.GetComponent("place", ThemableComponentCollection.ComponentTypes.Text);
			placeComponent.SetText((iCardIndex + 1).ToString(), true);
			
			UpdateRankFrill();
		}
		
		protected override void UpdateDisplayedValues()
		{
			IncrementValues();
		}
		
		protected override void SetValues()
		{
			lPayout = lNewPayout;
			scoreValueComponent.SetText(lPayout.ToString("N0"));
			UpdateRankFrill();
		}
		
		/// <summary>
		/// Moves a tenth of the way to the new payout per update, then by 1 over the last 10.
		/// </summary>
		protected override void IncrementValues()
		{
			if(lPayout != lNewPayout)
			{
				long lDifference = lNewPayout - lPayout;
				if(Math.Abs(lDifference) > 10)
				{
					lPayout += lDifference / 10;
				}
				else if(lDifference > 0)
				{
					lPayout += 1;
				}
				else
				{
					lPayout -= 1;
				}
			}
			
			scoreValueComponent.SetText(lPayout > 0 ? lPayout.ToString("N0") : "--");
		}
		
		/// <summary>
		/// Places 1 to 3 show their medal frill; later places show the place number.
		/// </summary>
		protected override void UpdateRankFrill()
		{
			int iPlace = iCardIndex + 1;
			
			frill1stComponent.SetEnabled(iPlace == 1);
			frill2ndComponent.SetEnabled(iPlace == 2);
			frill3rdComponent.SetEnabled(iPlace == 3);
			placeComponent.SetEnabled(iPlace > 3);
		}
	}
}
