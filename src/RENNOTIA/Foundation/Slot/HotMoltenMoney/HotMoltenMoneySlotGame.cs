// Nothing of Hot Molten Money but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.HotMoltenMoney
{
	/// <summary>
	/// Hot Molten Money, an OBDEREL five-reel game. This project has only its controller, so this is the
	/// thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class HotMoltenMoneySlotGame : OBDERELFiveReelSlotGame
	{
		public HotMoltenMoneySlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Hot Molten Money";
		}
	}
}
