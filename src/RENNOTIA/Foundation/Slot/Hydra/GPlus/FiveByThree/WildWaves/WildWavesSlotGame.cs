// Nothing of Wild Waves but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WildWaves
{
	/// <summary>
	/// Wild Waves, a G+ 5x3 game. This project has only its controller, so this is the thinnest class the
	/// controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class WildWavesSlotGame : HydraGPlusFiveByThreeSlotGame
	{
		public WildWavesSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Wild Waves";
		}
	}
}
