namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.BattleshipColossalReels
{
	/// <summary>
	/// One shot of the battleship feature: the ship it hit (0-3, or 4 once every ship is sunk) and
	/// the credits it pays (only the shot that sinks a ship pays).
	/// </summary>
	public class BattleshipHitPrize
	{
		public long iAmount;
		public int iShipHit;

		public BattleshipHitPrize(long iAmountIn, int iShipHitIn)
		{
			iAmount = iAmountIn;
			iShipHit = iShipHitIn;
		}

		public bool SinksShip()
		{
			return iAmount > 0;
		}

		public override string ToString()
		{
			return string.Format("[BattleshipHitPrize]: Ship: {0}, Amount: {1}", iShipHit, iAmount);
		}
	}
}
