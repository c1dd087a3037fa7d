// Nothing of Forbidden Dragons but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.ForbiddenDragonsHD
{
	/// <summary>
	/// Forbidden Dragons, a Colossal HD game. This project has only its controller, so this is the thinnest
	/// class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class ForbiddenDragonsSlotGame : HydraColossalSlotGameHD
	{
		public ForbiddenDragonsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Forbidden Dragons";
		}
	}
}
