namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
	/// <summary>
	/// Marks the asset map of an HD G+ Deluxe game as the one holding the game's own sprites.
	/// </summary>
	public interface IHydraGPlusDeluxeSlotGameSprites
	{
	}
}
