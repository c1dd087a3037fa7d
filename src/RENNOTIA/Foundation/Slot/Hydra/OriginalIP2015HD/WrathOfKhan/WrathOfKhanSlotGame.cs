// Nothing of Wrath of Khan but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.WrathOfKhan
{
	/// <summary>
	/// Wrath of Khan, an Original IP 2015 HD game. This project has only its controller, so this is the
	/// thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class WrathOfKhanSlotGame : HydraReelSlotGame
	{
		public WrathOfKhanSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Wrath of Khan";
		}
	}
}
