// The title data of Fairy Dust (reel strips, pays, art, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.FairyDust
{
	/// <summary>
	/// Fairy Dust on the OBDEREL five-reel engine. The title's data is not in this project, so this is
	/// the thinnest class its controller needs: the game loads on its family's base and holds the
	/// math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class FairyDust : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// Asks for the altered set of fairy particle effects. The controller sets it; the effects
		/// are part of the title data that is not in this project, so nothing here reads it.
		/// </summary>
		public static bool CONFIG_bAlterEFXFairyAssets = false;

		public PhantomMathModel mathModel;

		public override string GetSlotName()
		{
			return "Fairy Dust";
		}
	}
}
