namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.GoldmineGulch
{
	/// <summary>
	/// The 96 percent math of Goldmine Gulch. The title's data (reel strips, pays, art) is not in
	/// this project.
	/// </summary>
	public class GoldmineGulch96Percent : HydraPhantomMathModel
	{
		public GoldmineGulch96Percent() : base()
		{
		}
	}
}
