namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
	/// <summary>
	/// Math of Nemo's Voyage. The title's data (reel strips, pays, art) is not in this project.
	/// </summary>
	public class NemosVoyageMathClass : HydraPhantomMathModel
	{
		public NemosVoyageMathClass() : base()
		{
		}
	}
}
