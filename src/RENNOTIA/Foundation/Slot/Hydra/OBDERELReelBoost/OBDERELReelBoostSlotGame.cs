using RENNOTIA.Foundation.Slot.Hydra.ReelBoost;

namespace RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost
{
	/// <summary>
	/// The OBDEREL reel boost games on the Hydra reel boost engine. A host with its own slot bar
	/// turns off the parts of the in-game dashboard it shows itself: the menu button, the panel
	/// meter, the spins-remaining sign and the reel sets' message text.
	/// </summary>
	public class OBDERELReelBoostSlotGame : HydraReelBoostSlotGame
	{
		/// <summary>
		/// Shared by every OBDEREL reel boost game. OnDestroy puts them back to true.
		/// </summary>
		public static bool CONFIG_bDisplayMenuButton = true;
		public static bool CONFIG_bDisplayPanelMeter = true;
		public static bool CONFIG_bDisplaySpinsRemaining = true;
		public static bool CONFIG_bDisplayMessageFont = true;

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// Hidden sprites keep their queued fades but are never drawn.
			if(!CONFIG_bDisplayPanelMeter)
			{
				pSprite_PanelMeter.SetVisible(false);
			}
			if(!CONFIG_bDisplaySpinsRemaining)
			{
				pSprite_SpinsRemaining.SetVisible(false);
				pSprite_SpinRemaining.SetVisible(false);
				pSprite_SpinsRemainingFont.SetVisible(false);
			}
		}

		public override void InitButtons()
		{
			base.InitButtons();

			if(!CONFIG_bDisplayMenuButton)
			{
				pHydraButton_Menu.SetEnabled(false);
				pHydraButton_Menu.SetVisible(false);
			}
		}

		/// <summary>
		/// The reel boost base gives a reel set its message font only with the in-game dashboard;
		/// without message text the set is built as if there were none.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			bool bUsingInGameDashboard = CONFIG_UsingInGameDashboard;
			if(!CONFIG_bDisplayMessageFont)
			{
				CONFIG_UsingInGameDashboard = false;
			}
			try
			{
				base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			}
			finally
			{
				CONFIG_UsingInGameDashboard = bUsingInGameDashboard;
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			CONFIG_bDisplayMenuButton = true;
			CONFIG_bDisplayPanelMeter = true;
			CONFIG_bDisplaySpinsRemaining = true;
			CONFIG_bDisplayMessageFont = true;
		}
	}
}
