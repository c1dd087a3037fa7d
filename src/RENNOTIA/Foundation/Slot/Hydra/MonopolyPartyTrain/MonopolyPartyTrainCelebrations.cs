namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// Celebrations of Monopoly Party Train: the pick'em bonuses count their prizes up on the win
	/// meter (AddToAccumulator, UpdateAccumulator) and can jump it to its total when the player
	/// skips the count.
	/// </summary>
	public class MonopolyPartyTrainCelebrations : HydraSlotCelebrations
	{
		public MonopolyPartyTrainCelebrations(bool showAsCash) : base(showAsCash)
		{
		}

		/// <summary>
		/// The count jumps to its total.
		/// </summary>
		public void AwardRemainingCredits()
		{
			m_Accumulator_winAmount.AwardRemainingCredits();
			UpdateWinAmount();
		}
	}
}
