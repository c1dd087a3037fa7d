using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Anti-tamper check for values a game must not see changed behind its back (the bet per
	/// line). The game records the value each time it legitimately sets it; before paying it
	/// compares the live value with the record. A record is kept twice, once negated, so a
	/// memory edit of the record itself is seen too.
	/// </summary>
	public class ValueTracker
	{
		private List<ValueTrackerHandle> handles = new List<ValueTrackerHandle>();

		public ValueTracker()
		{
		}

		/// <summary>
		/// Starts tracking a value; the handle is used for every later call.
		/// </summary>
		public ValueTrackerHandle TrackValue(long value)
		{
			ValueTrackerHandle handle = new ValueTrackerHandle();
			handle.SetValue(value);
			handles.Add(handle);
			return handle;
		}

		/// <summary>
		/// The game has set the value itself: records it as the expected one.
		/// </summary>
		public void UpdateValue(ValueTrackerHandle handle, long value)
		{
			if(handle != null)
			{
				handle.SetValue(value);
			}
		}

		/// <summary>
		/// Compares the live value with the record. A mismatch, or a damaged record, marks the
		/// handle insecure until it is reset.
		/// </summary>
		public bool DoComparisonOnValue(ValueTrackerHandle handle, long currentValue)
		{
			if(handle == null)
			{
				return true;
			}
			bool bMatches = handle.IsRecordIntact() && handle.GetRecordedValue() == currentValue;
			if(!bMatches)
			{
				handle.MarkInsecure();
			}
			return bMatches;
		}

		public void ResetAll()
		{
			for(int i = 0; i < handles.Count; i++)
			{
				handles[i].ResetSecure();
			}
		}
	}
}
