using UnityEngine;

/// <summary>
/// Device services of the platform: the screen wake lock held while a slot scene is open, and
/// the Android flag that asks for textures to be reloaded after the GL context was lost.
/// </summary>
public static class Device
{
	private static int iWakeLockCount = 0;
	private static int iSleepTimeoutBeforeLock = SleepTimeout.SystemSetting;

	private static bool bAndroidNeedReloadTextures = false;

	public static bool bWakeLockHeld
	{
		get { return iWakeLockCount > 0; }
	}

	/// <summary>
	/// Keeps the screen on until the matching ReleaseWakeLock. Locks nest.
	/// </summary>
	public static void AquireWakeLock()
	{
		if(iWakeLockCount == 0)
		{
			iSleepTimeoutBeforeLock = Screen.sleepTimeout;
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}

		++iWakeLockCount;
	}

	public static void ReleaseWakeLock()
	{
		if(iWakeLockCount == 0)
			return;

		--iWakeLockCount;

		if(iWakeLockCount == 0)
			Screen.sleepTimeout = iSleepTimeoutBeforeLock;
	}

	/// <summary>
	/// Set when the app comes back from the background on Android, where textures may be lost.
	/// </summary>
	public static bool AndroidNeedReloadTextures()
	{
		return bAndroidNeedReloadTextures;
	}

	public static void SetAndroidNeedReloadTextures()
	{
		if(Application.platform == RuntimePlatform.Android)
			bAndroidNeedReloadTextures = true;
	}

	public static void resetAndroidNeedReloadTextures()
	{
		bAndroidNeedReloadTextures = false;
	}

	/// <summary>
	/// On iOS, keeps a downloaded file out of the iCloud backup. The platforms this build runs on
	/// keep no such flag, so the files are only checked for.
	/// </summary>
	public static bool SetiCloudFlag(string sFilePath)
	{
		return System.IO.File.Exists(sFilePath);
	}
}
