/// <summary>
/// Broadcast through GameEventDispatcher after the server's answer to a spin was applied to
/// StaticClient; level-up, feature meters and tournaments take their parts from it.
/// </summary>
public class SpinReturnEvent
{
	public SpinReturnJSONModel spinReturn;

	public SpinReturnEvent(SpinReturnJSONModel newSpinReturn)
	{
		spinReturn = newSpinReturn;
	}
}
