namespace RENNOTIA
{
	/// <summary>
	/// A data record kept once per type by SGRecordConverter; OnUpdated fires each time JSON is
	/// read into it.
	/// </summary>
	public interface ISGRecord
	{
		UnityEngine.Events.UnityEvent OnUpdated { get; }
	}
}
