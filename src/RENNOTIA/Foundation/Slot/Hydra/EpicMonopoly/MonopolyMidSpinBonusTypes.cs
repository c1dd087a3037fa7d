namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// The on-reel feature the math sets up for a spin (EpicMonopolyMathModel.SetupMidSpinBonus):
	/// none, Epic Wild Reels (the full reel wilds), Epic Monopoly Money (multipliers), or a draw
	/// between them.
	/// </summary>
	public enum MonopolyMidSpinBonusTypes
	{
		NONE = 0,
		EPIC_WILD_REELS = 1,
		EPIC_MONOPOLY_MONEY = 2,
		THREE_CHOICES = 3
	}
}
