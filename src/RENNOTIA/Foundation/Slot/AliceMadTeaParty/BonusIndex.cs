namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	/// <summary>
	/// The character bonuses by their bonus id, the same numbers as the AMTP_BONUS_ constants of
	/// AliceMadTeaPartySlotGame.
	/// </summary>
	public enum BonusIndex
	{
		Hatter = 1,
		Queen = 2,
		Alice = 3,
		Cat = 4,
		Caterpillar = 7
	}
}
