// Stand-in for the Adjust attribution SDK (no registry serves it): it does nothing but log each call;
// no data leaves the machine.
using UnityEngine;

namespace com.adjust.sdk
{
	public class Adjust
	{
		public static void start(AdjustConfig adjustConfig)
		{
			Debug.Log("Adjust.start " + adjustConfig.environment + " (stand-in: nothing sent)");
		}

		public static void trackEvent(AdjustEvent adjustEvent)
		{
			Debug.Log("Adjust.trackEvent " + adjustEvent.eventToken + " (stand-in: nothing sent)");
		}
	}
}
