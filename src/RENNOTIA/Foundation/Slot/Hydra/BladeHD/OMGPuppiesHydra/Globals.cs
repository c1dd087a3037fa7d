namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGPuppiesHydra
{
	/// <summary>
	/// Constants shared by the OMG Puppies files.
	/// </summary>
	public class Globals
	{
		/// <summary>
		/// Symbol ids on the reels (0 to 28); OMGPuppiesHydraAssetMap names one tile per id.
		/// </summary>
		public const int NUM_SYMBOLS_ON_REELS = 29;
	}
}
