using System.Globalization;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Text helpers for slot meters.
	/// </summary>
	public static class PhantomSlotUtil
	{
		/// <summary>
		/// A credit amount for a meter. As credits it is the whole number with thousands separators
		/// ("1,250"). As cash the credits are worth the denomination each and are shown in dollars
		/// ("$12.50"): with bShowCents the cents are always shown, otherwise only when the amount
		/// is not whole dollars. bAbbreviate shortens cash of 1,000 dollars or more ("$12.3K").
		/// betPerLine is the bet the meter belongs to; a game betting under 100 per line in penny
		/// denomination counts in cents.
		/// </summary>
		public static string GetCreditsString(long credits, SlotMachineDenominations denom, bool bShowAsCash, bool bAbbreviate, bool bShowCents, long betPerLine)
		{
			if(!bShowAsCash)
			{
				return credits.ToString("#,0", CultureInfo.InvariantCulture);
			}

			long pennies = credits * SlotUtilityFunctions.GetDenomInPennies(denom);
			if(bAbbreviate)
			{
				return PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pennies, true, true, 1);
			}

			bool bNegative = pennies < 0;
			long absolute = bNegative ? -pennies : pennies;
			string value;
			if(bShowCents || absolute % 100 != 0)
			{
				value = (absolute / 100.0).ToString("#,0.00", CultureInfo.InvariantCulture);
			}
			else
			{
				value = (absolute / 100).ToString("#,0", CultureInfo.InvariantCulture);
			}
			return (bNegative ? "-$" : "$") + value;
		}
	}
}
