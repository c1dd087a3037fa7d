namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A collectables manager that can be told to spawn collectables on every symbol.
	/// </summary>
	public interface ICollectablesCanForceSpawning
	{
		bool forceCollectableSpawning { get; set; }
	}
}
