// Stand-in for the Adjust attribution SDK (no registry serves it): it does nothing but hold its values.
namespace com.adjust.sdk
{
	public class AdjustConfig
	{
		public AdjustConfig(string appToken, AdjustEnvironment environment)
		{
			this.appToken = appToken;
			this.environment = environment;
		}

		public string appToken { get; private set; }

		public AdjustEnvironment environment { get; private set; }
	}
}
