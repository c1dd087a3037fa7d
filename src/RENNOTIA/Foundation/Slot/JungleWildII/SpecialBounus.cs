namespace RENNOTIA.Foundation.Slot.JungleWildII
{
	/// <summary>
	/// Free-spin method types that get handling of their own in the math model. save4OnKing is
	/// method 2, free spins won by scattered bonus symbols alone
	/// (JungleWildIIMathClass.BonusMethodTypes.ThreeScatteredBonusONLY): no four matching symbols
	/// were saved, so all seven reels get fresh free-spin strips.
	/// </summary>
	public enum SpecialBounus
	{
		save4OnKing = 2
	}
}
