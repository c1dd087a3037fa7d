// Nothing of Rose of Cairo but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.RoseOfCairo
{
	/// <summary>
	/// Rose of Cairo, a G+ 5x3 game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class RoseOfCairoSlotGame : HydraGPlusFiveByThreeSlotGame
	{
		public RoseOfCairoSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Rose of Cairo";
		}
	}
}
