namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	/// <summary>
	/// The 96 percent math of Great Zeus. The title's data (reel strips, pays, art) is not in this
	/// project; this is the Blade family math with nothing of its own.
	/// </summary>
	public class GreatZeus96Percent : HydraBladeMathClass
	{
		public GreatZeus96Percent() : base()
		{
		}
	}
}
