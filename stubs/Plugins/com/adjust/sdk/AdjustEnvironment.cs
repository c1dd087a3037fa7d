// Stand-in for the Adjust attribution SDK (no registry serves it): it does nothing.
namespace com.adjust.sdk
{
	public enum AdjustEnvironment
	{
		Sandbox,
		Production
	}
}
