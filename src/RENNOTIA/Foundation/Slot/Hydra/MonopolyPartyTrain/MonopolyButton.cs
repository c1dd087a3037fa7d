namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyButton
	{
	}
}
