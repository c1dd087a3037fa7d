namespace RENNOTIA.Foundation.Slot.JungleWildII
{
	/// <summary>
	/// The math model's symbol ids for Jungle Wild II. The strips and the paytable index
	/// symbolImageIndices with these values, and JungleWildIISlotGame.InitMathModel maps them to
	/// its art: WILD (0) to the wild, A_PLUS to TEN (8 to 18) to the eleven paying symbols from the
	/// idol down to the orchid, and FUN (42) to the bonus.
	/// </summary>
	public enum SymbolGame
	{
		WILD = 0,
		A_PLUS = 8,
		K = 9,
		SMALL_NINE = 10,
		SMALL_A = 11,
		FLOWER = 12,
		A = 13,
		J = 14,
		SMALL_K = 15,
		ELEPHANT = 16,
		QUEEN = 17,
		TEN = 18,
		FUN = 42
	}
}
