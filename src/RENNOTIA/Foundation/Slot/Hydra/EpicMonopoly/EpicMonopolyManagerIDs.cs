namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// The asset map managers the game waits for behind its loading screen: 0 the removable art
	/// of the base game, 1 the paycharts, BOARD_MANAGER the around the board bonus.
	/// </summary>
	public class EpicMonopolyManagerIDs
	{
		public const int BOARD_MANAGER = 2;
	}
}
