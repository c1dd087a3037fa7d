namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
	/// <summary>
	/// Line kinds the Reel Boost HD reel set tells apart when it orders its winning lines.
	/// </summary>
	public class PayLineType
	{
		public const int NormalPayline = WinningLineTypes.NORMAL_PAYLINE;
	}
}
