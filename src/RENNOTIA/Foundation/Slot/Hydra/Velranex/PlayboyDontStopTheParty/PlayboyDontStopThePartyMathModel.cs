namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	public class PlayboyDontStopThePartyMathModel : HydraPhantomMathModel
	{
	}
}
