// Nothing of Lady of Egypt but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins
{
	/// <summary>
	/// Lady of Egypt, a Speed Spins game. This project has only its controller, so this is the thinnest
	/// class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class LadyOfEgyptSlotGame : HydraReelSlotGame
	{
		public LadyOfEgyptSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Lady of Egypt";
		}
	}
}
