using RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
	/// <summary>
	///  Subclass of HydraPhantomMathModel, that exists to allow
	///  game-specific data/form exceptions.
	/// </summary>
	public class SeaOfTranquilityMathModel : HydraPhantomMathModel
	{
		/// <summary>
		/// Registers the data set names this game's math reads: "Main" and "Free" for reel
		/// probabilities, "NumSpins" for free spins.
		/// </summary>
		public SeaOfTranquilityMathModel() : base()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");

			sFSKeys.Add("NumSpins");
			// This adds "NumSpins" a second time, so the list holds two entries with the same
			// name.
			sFSKeys.Add("NumSpins");
		}
	}
}
