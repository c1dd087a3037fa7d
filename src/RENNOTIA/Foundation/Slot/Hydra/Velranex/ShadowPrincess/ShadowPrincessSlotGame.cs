// Nothing of Shadow Princess but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
	/// <summary>
	/// Shadow Princess, a Velranex game. This project has only its controller, so this is the thinnest
	/// class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class ShadowPrincessSlotGame : HydraReelSlotGame
	{
		public ShadowPrincessSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Shadow Princess";
		}
	}
}
