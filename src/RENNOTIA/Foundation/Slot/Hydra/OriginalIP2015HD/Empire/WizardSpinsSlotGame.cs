// Nothing of Wizard Spins but its controller is in this project: no asset map, math, reel strips, pays or art.
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	/// <summary>
	/// Wizard Spins, a G+ 5x4 game. This project has only its controller, so this is the thinnest class the
	/// controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class WizardSpinsSlotGame : HydraGPlusFiveByFourSlotGame
	{
		public WizardSpinsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Wizard Spins";
		}
	}
}
