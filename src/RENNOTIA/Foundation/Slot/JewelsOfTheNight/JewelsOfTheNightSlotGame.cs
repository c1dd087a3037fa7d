// The title data of Jewels of the Night (reel strips, pays, art, bonus rounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.JewelsOfTheNight
{
	/// <summary>
	/// Jewels of the Night on the OBDEREL five-reel engine. The title's data is not in this project, so this is
	/// the thinnest class its controller needs: the game loads on its family's base and holds the
	/// math model the controller hands it, which has no strips to spin.
	/// </summary>
	public class JewelsOfTheNightSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// The draw region of the vault transition into the bonus. The controller sets them; the
		/// vault bonus is part of the title data that is not in this project, so nothing here
		/// reads them.
		/// </summary>
		public static bool CONFIG_UseVaultTransitionSubRegion = false;
		public static PhantomRect CONFIG_VaultTransitionSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

		public PhantomMathModel mathModel;

		public override string GetSlotName()
		{
			return "Jewels of the Night";
		}
	}
}
