// Nothing of Tiger's Realm II but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.TigersRealm2
{
	/// <summary>
	/// Tiger's Realm II, an Awesome Reels game. This project has only its controller, so this is the
	/// thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class TigersRealmIISlotGame : HydraReelSlotGame
	{
		public TigersRealmIISlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Tiger's Realm II";
		}
	}
}
