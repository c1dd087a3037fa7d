namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Substates of the base game wild features. END has no enter, update or exit function:
	/// switching to it only runs the exit function of the substate being left, which ends the
	/// feature.
	/// </summary>
	public enum BASESTATE_BASE_WHEEL
	{
		END = -1
	}
}
