// Nothing of Corleone's Office but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.CorleonesOffice
{
	/// <summary>
	/// Corleone's Office, a Hydra game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class GodfatherCorleonesOfficeSlotGame : HydraReelSlotGame
	{
		public GodfatherCorleonesOfficeSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Corleone's Office";
		}
	}
}
