namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Symbol types a winning line can be asked about (WinningLineInfo.IsWinningSymbolType).
	/// </summary>
	public class HydraSymbolTypes
	{
		/// <summary>
		/// The picture wild, symbol index 0 of the games that use it.
		/// </summary>
		public const int PICTURE_WILD_TYPE = 0;
	}
}
