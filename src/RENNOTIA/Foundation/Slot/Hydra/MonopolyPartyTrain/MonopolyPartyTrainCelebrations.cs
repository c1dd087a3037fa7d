namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyPartyTrainCelebrations : HydraSlotCelebrations
	{
		public MonopolyPartyTrainCelebrations(bool showAsCash) : base(showAsCash)
		{
		}
	}
}
