namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Reel states reported to the collectables hooks.
	/// </summary>
	public enum ReelStates
	{
		SPINNING,
		STOPPING,
		STOPPED
	}
}
