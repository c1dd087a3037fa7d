// Nothing of Quick Hit Platinum Triple Blazing 7s but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD
{
	/// <summary>
	/// Quick Hit Platinum Triple Blazing 7s, a Velranex game. This project has only its controller, so this
	/// is the thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class QuickHitPlatinumTripleBlazing7sSlotGame : HydraReelSlotGame
	{
		public QuickHitPlatinumTripleBlazing7sSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Quick Hit Platinum Triple Blazing 7s";
		}
	}
}
