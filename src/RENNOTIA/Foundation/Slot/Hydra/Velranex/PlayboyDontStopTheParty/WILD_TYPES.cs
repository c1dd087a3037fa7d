namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Kind of the wild feature the math hands out with its wild positions (the iType of the
	/// TypedSymbolPosition entries of PlayboyDontStopThePartyMathModel.GetWildList).
	/// </summary>
	public enum WILD_TYPES
	{
		WILD_PINK_BUNNY = 0,
		WILD_MR_WORLDWIDE = 1
	}
}
