namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
	/// <summary>
	/// Marks the asset map of an HD G+ Deluxe game as holding the sprites the Deluxe layout
	/// shares.
	/// </summary>
	public interface IHydraGPlusDeluxeSprites
	{
	}
}
