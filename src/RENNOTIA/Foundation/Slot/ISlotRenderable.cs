namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What a symbol on a reel is drawn with. SymbolInfo holds one, a NullSlotRenderables when the
	/// symbol has nothing of its own to draw.
	/// </summary>
	public interface ISlotRenderable
	{
	}
}
