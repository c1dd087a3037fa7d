namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Fade state of a SlotReel. A reel that is OFF is not drawn; one fading in or out is drawn with
	/// an alpha from its fade timer.
	/// </summary>
	public static class ReelFadeStates
	{
		public const int VISIBLE = 0;
		public const int FADE_IN = 1;
		public const int FADE_OUT = 2;
		public const int OFF = 3;
	}
}
