// The title data of Knight's Keep (math, art, sounds, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost.KnightsKeep
{
	/// <summary>
	/// Knight's Keep on the OBDEREL reel boost engine. The title's data is not in this
	/// project, so this is the thinnest class its controller needs: the game loads on its family's
	/// base and keeps the math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class KnightsKeepSlotGame : OBDERELReelBoostSlotGame
	{
		public override string GetSlotName()
		{
			return "Knight's Keep";
		}
	}
}
