// Nothing of Dragon's Fire but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DragonsFire
{
	/// <summary>
	/// Dragon's Fire, a G+ Deluxe game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class DragonsFireSlotGame : HydraGPlusDeluxeSlotGame
	{
		public DragonsFireSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Dragon's Fire";
		}
	}
}
