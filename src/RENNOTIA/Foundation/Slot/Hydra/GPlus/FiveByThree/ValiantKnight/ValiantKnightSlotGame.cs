// Nothing of Valiant Knight but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ValiantKnight
{
	/// <summary>
	/// Valiant Knight, a G+ 5x3 game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class ValiantKnightSlotGame : HydraGPlusFiveByThreeSlotGame
	{
		public ValiantKnightSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Valiant Knight";
		}
	}
}
