using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// The app's wrapper of the Facebook session. This build carries no Facebook SDK: Init ends at
/// once without a session, so there is never a Facebook ID and the player logs in as a guest.
/// </summary>
public class FacebookManager
{
	private static FacebookManager m_instance;

	public static FacebookManager instance
	{
		get
		{
			if(m_instance == null)
				m_instance = new FacebookManager();

			return m_instance;
		}
	}

	/// <summary>
	/// True while the SDK starts up; Setup waits on it before leaving the boot scene.
	/// </summary>
	public bool isInitializing { get; private set; }

	public bool bInitialized { get; private set; }

	private string sFacebookID = string.Empty;

	private FacebookManager()
	{
	}

	public void Init()
	{
		if(bInitialized)
			return;

		isInitializing = true;

		// Without an SDK there is no stored session to restore.
		sFacebookID = string.Empty;
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "FacebookManager: no Facebook SDK in this build, guest log-in only.");

		bInitialized = true;
		isInitializing = false;
	}

	public bool HasFacebookID()
	{
		return !string.IsNullOrEmpty(sFacebookID);
	}

	public string GetFacebookID()
	{
		return sFacebookID;
	}

	public bool IsLoggedIn()
	{
		return HasFacebookID();
	}
}
