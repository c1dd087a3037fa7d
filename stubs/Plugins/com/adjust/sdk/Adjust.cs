// Stand-in for the Adjust attribution SDK (no registry serves it): it does nothing; no data leaves the machine.
namespace com.adjust.sdk
{
	public class Adjust
	{
		public static void start(AdjustConfig adjustConfig)
		{
		}

		public static void trackEvent(AdjustEvent adjustEvent)
		{
		}
	}
}
