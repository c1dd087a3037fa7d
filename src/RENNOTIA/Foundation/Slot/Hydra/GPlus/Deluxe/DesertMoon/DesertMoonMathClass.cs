namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DesertMoon
{
	/// <summary>
	/// Math of Desert Moon. The title's data (reel strips, pays, art) is not in this project;
	/// this is the G+ family math with nothing of its own.
	/// </summary>
	public class DesertMoonMathClass : HydraGPlusMathClass
	{
		public DesertMoonMathClass() : base()
		{
		}
	}
}
