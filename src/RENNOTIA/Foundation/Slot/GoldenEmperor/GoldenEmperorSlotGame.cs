// Nothing of Golden Emperor but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.GoldenEmperor
{
	/// <summary>
	/// Golden Emperor, an OBDEREL five-reel game. This project has only its controller, so this is the
	/// thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class GoldenEmperorSlotGame : OBDERELFiveReelSlotGame
	{
		public GoldenEmperorSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Golden Emperor";
		}
	}
}
