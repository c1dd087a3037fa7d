// Stand-in for the Upsight analytics and push SDK (no registry serves it): it does nothing but log each call;
// no data leaves the machine.
using UnityEngine;

public class Upsight
{
	public static void init(string appToken, string appSecret, string gcmProjectNumber)
	{
		Debug.Log("Upsight.init (stand-in: nothing sent)");
	}

	public static void requestAppOpen()
	{
		Debug.Log("Upsight.requestAppOpen (stand-in: nothing sent)");
	}

	public static void registerForPushNotifications()
	{
		Debug.Log("Upsight.registerForPushNotifications (stand-in: nothing sent)");
	}
}
