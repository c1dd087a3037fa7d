namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
	/// <summary>
	/// Math base of the cascading games: five reels, reel set 0 for the base game and 1 for
	/// free spins. Besides the strips, each reel may get a weight table that draws the symbols
	/// falling in after a win (AttachMathToReel).
	/// </summary>
	public abstract class HydraCascadingMathClass : HydraSymbolPayMathClass
	{
		protected HydraCascadingMathClass() : base()
		{
		}

		/// <summary>
		/// Hands a reel of the given set whatever cascade data it draws its falling symbols
		/// from. Without cascade tables the reel refills from its strip.
		/// </summary>
		public virtual void AttachMathToReel(int iSetID, int iReelNumber, HydraSlotReel reel)
		{
		}
	}
}
