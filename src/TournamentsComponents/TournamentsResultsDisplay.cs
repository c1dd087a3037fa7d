/*
 * Holds the tournament results area, where each of up to three placeholder slots holds a payout
 * card, a top-player card and a current-player card at once. The slots' update and draw callbacks
 * drive all three cards of that slot, so the cards are never added to the theme collection
 * themselves. AnimateCardSliding records the chosen view and starts every card's slide. While the
 * parent panel is animating only the chosen view's card is drawn in each slot, and otherwise all
 * three are drawn.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Theming;
using Theming.ThemableComponents;
using RENNOTIA.Foundation;

namespace TournamentsComponents
{
	internal class TournamentsResultsDisplay
	{
		public enum CardView
		{
			PrizePayouts,
			TopPlayers,
			CurrentPlayers
		}
		CardView currentView = CardView.PrizePayouts;

		TournamentsPanel parentPanel;
		public Theme theme { get; private set; }

		ThemableComponentCollection componentCollection;
		
		PhantomSprite animationSprite;
		ThemablePlaceholderComponent parentComponent;

		/// <summary>
		/// Placeholders are matched to cards by list order, and only the first three are used.
		/// </summary>
		List<ThemablePlaceholderComponent> cardPlaceholderComponents;

		TournamentsAvatarManager avatarManager;

		List<TournamentsPayoutCard> prizePayoutCardList = new List<TournamentsPayoutCard>();
		List<TournamentsCurrentPlayerCard> currentPlayerCardList = new List<TournamentsCurrentPlayerCard>();
		List<TournamentsPlayerCard> topPlayerCardList = new List<TournamentsPlayerCard>();

		public TournamentsResultsDisplay(TournamentsPanel parent, ThemablePlaceholderComponent component)
		{
			theme = parent.theme;
			parentPanel = parent;
			parentComponent = component;

			animationSprite = parentPanel.animationSprite;

			avatarManager = parent.avatarManager;

			InitializeComponents();
		}

		public void Update()
		{
			componentCollection.Update();
		}
		public void Draw()
		{
			componentCollection.Draw();
		}
		protected void InitializeComponents()
		{
			componentCollection = theme.GetComponentCollection("tournament_results", animationSprite, parentComponent);

			cardPlaceholderComponents = ((System.Collections.IEnumerable)componentCollection.GetComponentList(string.Empty, ThemableComponentCollection.ComponentTypes.Placeholder)).Cast<ThemablePlaceholderComponent>().ToList<ThemablePlaceholderComponent>();

			// The three lists grow together, so they always have the same length and one index
			// reaches matching cards in each.
			for (int i = 0; i < 3 && i < cardPlaceholderComponents.Count; ++i)
			{
				prizePayoutCardList.Add(new TournamentsPayoutCard(parentPanel, cardPlaceholderComponents[i], i, avatarManager));
				topPlayerCardList.Add(new TournamentsTopPlayerCard(parentPanel, cardPlaceholderComponents[i], i, avatarManager));
				currentPlayerCardList.Add(new TournamentsCurrentPlayerCard(parentPanel, cardPlaceholderComponents[i], i, avatarManager));
			}

			// Callbacks go only on slots that exist, so a theme with fewer than three placeholders
			// leaves the rest without them.
			if (cardPlaceholderComponents.Count < 1) return;
			cardPlaceholderComponents[0].updateCallback = CardsFirstUpdateCallback;
			cardPlaceholderComponents[0].drawCallback = CardsFirstDrawCallback;

			if (cardPlaceholderComponents.Count < 2) return;
			cardPlaceholderComponents[1].updateCallback = CardsSecondUpdateCallback;
			cardPlaceholderComponents[1].drawCallback = CardsSecondDrawCallback;

			if (cardPlaceholderComponents.Count < 3) return;
			cardPlaceholderComponents[2].updateCallback = CardsThirdUpdateCallback;
			cardPlaceholderComponents[2].drawCallback = CardsThirdDrawCallback;
		}
		public void AnimateCardSliding(CardView newView)
		{
			currentView = newView;
			// Looping over one list is enough because the three lists are always the same length.
			for (int i = 0; i < currentPlayerCardList.Count; ++i)
			{
				prizePayoutCardList[i].StartSlideAnimation(newView);
				topPlayerCardList[i].StartSlideAnimation(newView);
				currentPlayerCardList[i].StartSlideAnimation(newView);
			}
		}
		void CardsFirstUpdateCallback()
		{
			prizePayoutCardList[0].Update();
			topPlayerCardList[0].Update();
			currentPlayerCardList[0].Update();
		}
		void CardsDrawHelper(int index)
        {		
			// The panel's animating flag, not the cards' own state, decides between drawing one
			// view and all three.
			if (parentPanel.bIsAnimating)
			{
				switch (currentView)
				{
					case CardView.CurrentPlayers:
						currentPlayerCardList[index].Draw();
						break;
					case CardView.PrizePayouts:
						prizePayoutCardList[index].Draw();
						break;
					case CardView.TopPlayers:
						topPlayerCardList[index].Draw();
						break;
				}
			}
			else
			{
				prizePayoutCardList[index].Draw();
				topPlayerCardList[index].Draw();
				currentPlayerCardList[index].Draw();
			}

		}
		void CardsFirstDrawCallback()
		{
			 CardsDrawHelper(0);			
		}
		void CardsSecondUpdateCallback()
		{
			prizePayoutCardList[1].Update();
			topPlayerCardList[1].Update();
			currentPlayerCardList[1].Update();
		}
		void CardsSecondDrawCallback()
		{
			CardsDrawHelper(1);
		}
		void CardsThirdUpdateCallback()
		{
			prizePayoutCardList[2].Update();
			topPlayerCardList[2].Update();
			currentPlayerCardList[2].Update();
		}
		void CardsThirdDrawCallback()
		{
			CardsDrawHelper(2);
		}
	}
}
