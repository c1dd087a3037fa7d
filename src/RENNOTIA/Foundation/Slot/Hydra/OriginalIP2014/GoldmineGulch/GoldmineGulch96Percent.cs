namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.GoldmineGulch
{
	public class GoldmineGulch96Percent : HydraPhantomMathModel
	{
	}
}
