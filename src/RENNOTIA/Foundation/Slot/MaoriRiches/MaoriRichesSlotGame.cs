// The title data of Maori Riches (reel strips, pays, art, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.MaoriRiches
{
	/// <summary>
	/// Maori Riches on the OBDEREL five-reel engine. The title's data is not in this project, so this is
	/// the thinnest class its controller needs: the game loads on its family's base and holds the
	/// math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class MaoriRichesSlotGame : OBDERELFiveReelSlotGame
	{
		public PhantomMathModel mathModel;

		public override string GetSlotName()
		{
			return "Maori Riches";
		}
	}
}
