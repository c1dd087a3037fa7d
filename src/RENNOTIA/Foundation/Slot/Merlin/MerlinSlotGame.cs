// Nothing of Age of Merlin but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Merlin
{
	/// <summary>
	/// Age of Merlin, an OBDEREL 5x4 HHSR game. This project has only its controller, so this is the
	/// thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class MerlinSlotGame : OBDERELFiveByFourHhsrSlotGame
	{
		public MerlinSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Age of Merlin";
		}
	}
}
