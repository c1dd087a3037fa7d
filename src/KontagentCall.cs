using System.Collections.Specialized;

/// <summary>
/// One analytics event. Its payload is the standard player fields followed by the event's own
/// fields, taken when the call is queued.
/// </summary>
public abstract class KontagentCall
{
	/// <summary>
	/// The event's name as the analytics service knows it.
	/// </summary>
	public abstract string sEventName { get; }

	/// <summary>
	/// The event's own fields, in order; keys the standard payload already has are dropped.
	/// </summary>
	protected abstract OrderedDictionary GetCallSpecificData();

	public virtual string GetJSONString()
	{
		return StandardKontagentJSON.GetStandardJSONString(GetCallSpecificData());
	}
}
