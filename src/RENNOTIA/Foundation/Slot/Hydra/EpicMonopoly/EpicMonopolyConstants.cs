namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Bonus ids of the steps the wheel adds (the chance cards, the free spins storyboard and
	/// opening), the chance card count and the last substate of the chance bonus.
	/// </summary>
	public class EpicMonopolyConstants
	{
		public const int EPIC_CHANCE_WHEEL = HydraBonusIDs.PLATE_BONUSRESPIN;
		public const int FREE_SPINS_OPENING = HydraBonusIDs.PLATE_FREESPINSKICKOFF;
		/// <summary>
		/// The short pause queued ahead of the free spins opening.
		/// </summary>
		public const int FREE_SPINS_STORYBOARD = HydraBonusIDs.PLATE_FSAFTERTRANSITIONS;

		public const int NUM_EPIC_CHANCE_BUTTON = 5;

		/// <summary>
		/// Chance bonus substate after the TrueFalseHelper ones: the win is tallied and the bonus
		/// ends.
		/// </summary>
		public const int FS_STATE_TALLY = 7;
	}
}
