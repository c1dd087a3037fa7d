namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Values shared by Hydra slot games.
	/// </summary>
	public class HydraBaseSlot
	{
		/// <summary>
		/// Steps of a "click to continue" prompt: show it, wait for the click, hide it, hand back.
		/// </summary>
		public enum HydraClickToContinueSubStates
		{
			FIRST,
			SECOND,
			THIRD,
			FOURTH
		}
	}
}
