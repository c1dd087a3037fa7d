// Nothing of Corleone's Office but its controller is in the first commit: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.CorleonesOffice
{
	/// <summary>
	/// Corleone's Office, a Hydra game. The first commit has only its controller, so this is the thinnest class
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
