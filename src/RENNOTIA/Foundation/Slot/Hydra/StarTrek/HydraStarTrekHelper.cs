namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	/// <summary>
	/// Small helpers shared by the Star Trek asset maps and win warps.
	/// </summary>
	public class HydraStarTrekHelper
	{
		/// <summary>
		/// Builds the frame names sBaseName + sSeparator + n for every n from iFirst to iLast,
		/// both included. ("Wild", "_", 1, 30) gives "Wild_1" to "Wild_30", 30 names;
		/// ("BigWin", "_", 0, 12) gives "BigWin_0" to "BigWin_12", 13 names.
		/// </summary>
		public static string[] PopulateStringArray(string sBaseName, string sSeparator, int iFirst, int iLast)
		{
			int iCount = iLast - iFirst + 1;
			if (iCount < 0)
			{
				iCount = 0;
			}

			string[] sNames = new string[iCount];
			for (int i = 0; i < iCount; i++)
			{
				sNames[i] = sBaseName + sSeparator + (iFirst + i).ToString();
			}

			return sNames;
		}
	}
}
