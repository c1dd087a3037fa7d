// The title data of Crystal Ball Cash (reel strips, pays, art, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.CrystalBallCash
{
	/// <summary>
	/// Crystal Ball Cash on the OBDEREL 5x4 HHSR engine. The title's data is not in this project, so this is
	/// the thinnest class its controller needs: the game loads on its family's base and holds the
	/// math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class CrystalBallCash : OBDERELFiveByFourHhsrSlotGame
	{
		public PhantomMathModel mathModel;

		public override string GetSlotName()
		{
			return "Crystal Ball Cash";
		}
	}
}
