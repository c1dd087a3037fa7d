namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Machine denominations, numbered from 0 (the smallest) up. SlotUtilityFunctions.
	/// GetDenomInPennies gives the value of each in cents.
	/// </summary>
	public enum SlotMachineDenominations
	{
		PENNY,
		TWO_CENTS,
		NICKEL,
		DIME,
		QUARTER,
		HALF_DOLLAR,
		DOLLAR,
		TWO_DOLLARS,
		FIVE_DOLLARS,
		TEN_DOLLARS,
		TWENTY_FIVE_DOLLARS,
		FIFTY_DOLLARS,
		ONE_HUNDRED_DOLLARS
	}
}
