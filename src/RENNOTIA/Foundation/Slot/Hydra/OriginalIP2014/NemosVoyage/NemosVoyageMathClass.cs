namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
	public class NemosVoyageMathClass : HydraPhantomMathModel
	{
	}
}
