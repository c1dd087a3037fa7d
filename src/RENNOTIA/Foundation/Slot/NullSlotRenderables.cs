namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The empty ISlotRenderable: a symbol with nothing of its own to draw.
	/// </summary>
	public class NullSlotRenderables : ISlotRenderable
	{
		public NullSlotRenderables()
		{
		}
	}
}
