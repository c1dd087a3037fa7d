// Nothing of Running Wild but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.PaddlePop.RunningWild
{
	/// <summary>
	/// Running Wild, a G+ Paddle Pop game. This project has only its controller, so this is the thinnest
	/// class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class RunningWildSlotGame : HydraGPlusSlotGame
	{
		public RunningWildSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Running Wild";
		}
	}
}
