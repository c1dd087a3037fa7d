namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Math base of the Double Money Burst games: five reels, reel set 0 for the base game and 1
	/// for free spins, pays added per symbol in InitSymbolPays.
	/// </summary>
	public abstract class HydraDoubleMoneyBurstMathClass : HydraSymbolPayMathClass
	{
		protected HydraDoubleMoneyBurstMathClass() : base()
		{
		}
	}
}
