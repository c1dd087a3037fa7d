// The title data of Lil Red (reel strips, pays, art, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.LilRed
{
	/// <summary>
	/// Lil Red on the OBDEREL colossal-reels engine. The title's data is not in this project, so this is
	/// the thinnest class its controller needs: the game loads on its family's base and holds the
	/// math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class LilRedSlotGame : OBDERELColossalReelsSlotGame
	{
		public PhantomMathModel mathModel;

		public override string GetSlotName()
		{
			return "Lil Red";
		}
	}
}
