// Nothing of Peek-a-Boo Pixie but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
	/// <summary>
	/// Peek-a-Boo Pixie, a Hydra game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class PeekABooPixieSlotGame : HydraReelSlotGame
	{
		public PeekABooPixieSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Peek-a-Boo Pixie";
		}
	}
}
