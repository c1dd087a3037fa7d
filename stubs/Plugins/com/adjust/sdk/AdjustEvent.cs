// Stand-in for the Adjust attribution SDK (no registry serves it): it does nothing but hold its token.
namespace com.adjust.sdk
{
	public class AdjustEvent
	{
		public AdjustEvent(string eventToken)
		{
			this.eventToken = eventToken;
		}

		public string eventToken { get; private set; }
	}
}
