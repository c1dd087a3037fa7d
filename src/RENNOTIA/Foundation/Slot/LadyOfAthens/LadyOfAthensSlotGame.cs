// The title data of Lady of Athens (reel strips, pays, art, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{
	/// <summary>
	/// Lady of Athens on the OBDEREL five-reel engine. The title's data is not in this project, so this is
	/// the thinnest class its controller needs: the game loads on its family's base and holds the
	/// math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class LadyOfAthensSlotGame : OBDERELFiveReelSlotGame
	{
		public LadyOfAthensMathClass mathModel;

		public override string GetSlotName()
		{
			return "Lady of Athens";
		}
	}
}
