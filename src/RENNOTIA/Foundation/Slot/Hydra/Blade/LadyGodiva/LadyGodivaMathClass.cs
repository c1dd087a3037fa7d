namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
	/// <summary>
	/// Math of Lady Godiva. The title's data (reel strips, pays, art) is not in this project;
	/// this is the Blade family math with nothing of its own.
	/// </summary>
	public class LadyGodivaMathClass : HydraBladeMathClass
	{
		public LadyGodivaMathClass() : base()
		{
		}
	}
}
