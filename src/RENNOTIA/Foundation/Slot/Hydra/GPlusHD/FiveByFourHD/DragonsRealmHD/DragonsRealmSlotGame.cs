// Nothing of Dragon's Realm but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.DragonsRealmHD
{
	/// <summary>
	/// Dragon's Realm, a G+ 5x4 HD game. This project has only its controller, so this is the thinnest
	/// class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class DragonsRealmSlotGame : HydraGPlusFiveByFourSlotGameHD
	{
		public DragonsRealmSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Dragon's Realm";
		}
	}
}
