using UnityEngine;
using RENNOTIA.Foundation;
using Theming;
using Theming.ThemableComponents;

namespace TournamentsComponents
{
	/// <summary>
	/// The tournament on the right shelf: its state and time left, and the results cards, which
	/// the "prizes", "leaders" and "players" buttons switch between the payouts, the leaders and
	/// the players around the player. While the panel is on a shelf it polls the tournament info.
	/// </summary>
	public class TournamentsPanel : ThemedTabShelfPanel
	{
		internal TournamentsAvatarManager avatarManager { get; private set; }
		
		private TournamentsResultsDisplay resultsDisplay;
		private TournamentsUpdateManager updateManager;
		
		public TournamentsPanel()
		{
		}
		
		protected override string sThemeKey
		{
			get { return "tournaments_panel"; }
		}
		
		protected override string sPanelCollectionKey
		{
			get { return "tournaments_panel"; }
		}
		
		protected override string sTabCollectionKey
		{
			get { return "tournaments_tab"; }
		}
		
		/// <summary>
		/// The avatar manager must exist before the results display, whose cards take it.
		/// </summary>
		protected override void InitializeComponents()
		{
			avatarManager = new TournamentsAvatarManager(this);
			
			ThemablePlaceholderComponent resultsPlaceholder = (ThemablePlaceholderComponent)panelCollection.GetComponent("results", ThemableComponentCollection.ComponentTypes.Placeholder);
			resultsDisplay = new TournamentsResultsDisplay(this, resultsPlaceholder);
			resultsPlaceholder.updateCallback = resultsDisplay.Update;
			resultsPlaceholder.drawCallback = resultsDisplay.Draw;
			
			panelCollection.SetButtonComponentHandler("prizes", HandlePrizesButton);
			panelCollection.SetButtonComponentHandler("leaders", HandleLeadersButton);
			panelCollection.SetButtonComponentHandler("players", HandlePlayersButton);
			
			updateManager = new TournamentsUpdateManager();
			Tournaments.bPanelShown = true;
		}
		
		protected override void DeInitializeComponents()
		{
			updateManager.DeInit();
			Tournaments.bPanelShown = false;
		}
		
		public override void Update()
		{
			if(panelCollection != null)
			{
				panelCollection.SetTextComponentText("status", panelCollection.textFields.GetText(Tournaments.tournamentState == Tournaments.State.WaitingToStart ? "text_starts_in" : "text_ends_in"));
				panelCollection.SetTextComponentText("timer", TimedPromotions.GoldFishUtils.FormatTime(Tournaments.currentTimeRemaining, true));
			}
			
			base.Update();
		}
		
		private void HandlePrizesButton(ButtonEvent e)
		{
			resultsDisplay.AnimateCardSliding(TournamentsResultsDisplay.CardView.PrizePayouts);
		}
		
		private void HandleLeadersButton(ButtonEvent e)
		{
			resultsDisplay.AnimateCardSliding(TournamentsResultsDisplay.CardView.TopPlayers);
		}
		
		private void HandlePlayersButton(ButtonEvent e)
		{
			resultsDisplay.AnimateCardSliding(TournamentsResultsDisplay.CardView.CurrentPlayers);
		}
	}
}
