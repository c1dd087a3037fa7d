// The title data of Knight's Keep (reel strips, pays, weight tables) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost.KnightsKeep
{
	/// <summary>
	/// The math model the Knight's Keep controller gives its game. The title's math data is not
	/// in this project, so its loader is a blank one (no text) and its tables stay empty.
	/// </summary>
	public class KnightsKeep96Percent : HydraPhantomMathModel
	{
		public KnightsKeep96Percent() : base()
		{
			SetMathLoader(new MathLoader(null));
		}
	}
}
