namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Short names for the reels, the main reel sets and the special events of Epic Monopoly.
	/// </summary>
	public class H
	{
		public enum Reel
		{
			REEL1 = 0,
			REEL2 = 1,
			REEL3 = 2,
			REEL4 = 3,
			REEL5 = 4,
			NUMREELS = 5
		}

		public enum Set
		{
			BASE = EpicMonopolyGameIDs.SET_BASEGAME,
			FREE = EpicMonopolyGameIDs.SET_FREESPINS
		}

		/// <summary>
		/// SlotEventSlotSpecialEvent ids: the multipliers bridged onto the base game
		/// (base multiplier * 100 + the small sets' multiplier) and the reels the Epic Wild
		/// Reels feature turns wild.
		/// </summary>
		public enum SlotEventSpecialEvents
		{
			MONOPOLYBRIDGE = 39101,
			EPICWILDREELS = 39102
		}
	}
}
