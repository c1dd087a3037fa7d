namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WildStampede
{
	/// <summary>
	/// The 96 percent math of Wild Stampede: the pays of WildStampedeMathClass. Its reel strips are
	/// not in this project.
	/// </summary>
	public class WildStampede96Percent : WildStampedeMathClass
	{
		public WildStampede96Percent() : base()
		{
		}
	}
}
