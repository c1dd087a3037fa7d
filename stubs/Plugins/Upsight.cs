// Stand-in for the Upsight analytics and push SDK (no registry serves it): it does nothing; no data leaves the machine.
public class Upsight
{
	public static void init(string appToken, string appSecret, string gcmProjectNumber)
	{
	}

	public static void requestAppOpen()
	{
	}

	public static void registerForPushNotifications()
	{
	}
}
