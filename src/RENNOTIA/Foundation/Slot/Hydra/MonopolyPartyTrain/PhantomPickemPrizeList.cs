namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// The prizes of a Party Train pick'em in the order they are revealed: GetNext hands out the
	/// next one (a copy), Reset starts again from the first.
	/// </summary>
	public class PhantomPickemPrizeList : PhantomPrizeList<PhantomPickemPrize>
	{
		public PhantomPickemPrizeList() : base()
		{
		}
	}
}
