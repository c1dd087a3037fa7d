namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// A small three-row reel set played as a "gig" beside the main reels.
	/// </summary>
	public class HydraGigReelSet : HydraReelSet
	{
		/// <summary>
		/// Rows of a gig reel, as HydraReelSet numbers them (ROW_1 is the top visible row).
		/// </summary>
		public enum REEL_ROW
		{
			ROW_ABOVE = 0,
			ROW_1 = 1,
			ROW_2 = 2,
			ROW_3 = 3,
			ROW_BELOW = 4
		}

		public HydraGigReelSet() : base()
		{
		}
	}
}
