namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Machine sounds a slot game plays through PlaySlotSoundEffect.
	/// </summary>
	public enum SoundTypes
	{
		INTRO,
		LEVER_PULL,
		REEL_STOP,
		SMALL_JACKPOT,
		LARGE_JACKPOT
	}
}
