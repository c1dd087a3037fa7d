namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	/// <summary>
	/// Symbol image indices the game looks for on the reels: the dormouse logo is the bonus symbol
	/// (image 12), the rabbit is image 4, and Empty is image 0, the wild, whose overlay is the
	/// other hit animation the game has.
	/// </summary>
	public enum SymbolIndex
	{
		Empty = 0,
		Rabbit = 4,
		Dormice = 12
	}
}
