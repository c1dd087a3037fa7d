namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Which way a reel turns. FORWARDS brings lower strip positions into view (the usual spin);
	/// DOWN shifts the strip the other way.
	/// </summary>
	public enum ReelSpinDirections
	{
		FORWARDS,
		DOWN
	}
}
