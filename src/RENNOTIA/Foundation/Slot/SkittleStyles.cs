namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// How the payline markers beside the reels are drawn: COUNT is the numbered billboard
	/// marker at the reel edge, Round the round marker set a little further in.
	/// </summary>
	public enum SkittleStyles
	{
		COUNT,
		Round
	}
}
