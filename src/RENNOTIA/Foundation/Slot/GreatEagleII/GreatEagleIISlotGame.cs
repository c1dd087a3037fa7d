// The title data of Great Eagle II (reel strips, pays, art, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.GreatEagleII
{
	/// <summary>
	/// Great Eagle II on the OBDEREL 5x4 engine. The title's data is not in this project, so this is
	/// the thinnest class its controller needs: the game loads on its family's base and holds the
	/// math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class GreatEagleIISlotGame : OBDERELFiveByFourSlotGame
	{
		public PhantomMathModel mathModel;

		public override string GetSlotName()
		{
			return "Great Eagle II";
		}
	}
}
