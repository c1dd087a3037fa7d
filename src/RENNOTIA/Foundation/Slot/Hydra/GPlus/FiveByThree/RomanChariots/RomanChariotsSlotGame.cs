// Nothing of Roman Chariots but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.RomanChariots
{
	/// <summary>
	/// Roman Chariots, a G+ 5x3 game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class RomanChariotsSlotGame : HydraGPlusFiveByThreeSlotGame
	{
		public RomanChariotsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Roman Chariots";
		}
	}
}
