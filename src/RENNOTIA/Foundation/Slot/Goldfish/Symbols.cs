namespace RENNOTIA.Foundation.Slot.Goldfish
{
	/// <summary>
	/// The fish actions of the red fish bonus, as GoldfishMathClass queues them after the pick:
	/// RED has the gold fish kiss and double the total so far, and WILD1, WILD2 and WILD3 have the
	/// blue, green and purple fish kiss and add their value times the line bet.
	/// </summary>
	public enum Symbols
	{
		RED,
		WILD1,
		WILD2,
		WILD3
	}
}
