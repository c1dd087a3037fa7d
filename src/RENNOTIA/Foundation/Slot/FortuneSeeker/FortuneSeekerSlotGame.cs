// The title data of Fortune Seeker (reel strips, pays, art, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.FortuneSeeker
{
	/// <summary>
	/// Fortune Seeker on the OBDEREL five-reel engine. The title's data is not in this project, so this is
	/// the thinnest class its controller needs: the game loads on its family's base and holds the
	/// math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class FortuneSeekerSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// Which parts of the retail dashboard the game shows: the buttons on the reel plate, the
		/// credit and bet meters, and the dashboard message. OnDestroy puts them back to true.
		/// </summary>
		public static bool CONFIG_showingReelPlateButtons = true;
		public static bool CONFIG_showingCreditAndBetInfo = true;
		public static bool CONFIG_showingDashboardAndInfoText = true;

		public PhantomMathModel mathModel;

		public override string GetSlotName()
		{
			return "Fortune Seeker";
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			OBDERELFiveReelSlotGame.CONFIG_ShowRetailDashboardButtons = CONFIG_showingReelPlateButtons;
			OBDERELFiveReelSlotGame.CONFIG_ShowRetailDashboardText = CONFIG_showingCreditAndBetInfo;
			OBDERELFiveReelSlotGame.CONFIG_drawingRetailMessageText = CONFIG_showingDashboardAndInfoText;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			CONFIG_showingReelPlateButtons = true;
			CONFIG_showingCreditAndBetInfo = true;
			CONFIG_showingDashboardAndInfoText = true;
		}
	}
}
