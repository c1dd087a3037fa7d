/*
 * Keeps one recorded value beside its negation, so IsRecordIntact can spot the two disagreeing;
 * the secure flag stays false after a failed check until ResetSecure.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One tracked value of a ValueTracker.
	/// </summary>
	public class ValueTrackerHandle
	{
		private long lValue;
		private long lGhostValue;
		private bool bIsSecure = true;

		public void SetValue(long value)
		{
			lValue = value;
			lGhostValue = -value;
		}

		public long GetRecordedValue()
		{
			return lValue;
		}

		public bool IsRecordIntact()
		{
			// For example, SetValue(7) stores 7 and -7, so this holds until either field changes
			// alone.
			return lValue == -lGhostValue;
		}

		public void MarkInsecure()
		{
			bIsSecure = false;
		}

		public void ResetSecure()
		{
			bIsSecure = true;
		}

		public bool GetIsSecure()
		{
			return bIsSecure;
		}
	}
}
