using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// The client's side of the player session: which app server to talk to, the log-in, and the
/// player's state as the server last reported it (bankroll, experience, level, rubies, A/B test
/// groups, feature flags). Scenes read it; packets fill it.
/// </summary>
public static class StaticClient
{
	/// <summary>
	/// The player's A/B test settings that the client acts on.
	/// </summary>
	public class ABTestData
	{
		/// <summary>
		/// Players in the "TestingSystem" group get the QA test panel.
		/// </summary>
		public bool autoTestEnabled;

		/// <summary>
		/// The bet denomination track of the "BetTrack" test; 0 when the player is in none.
		/// </summary>
		public int betTrack;
	}

	/// <summary>
	/// Sessions started on this device, counted per app (the phone app and the HD app) per day,
	/// per week and over the app's lifetime.
	/// </summary>
	public class SessionCountInfo
	{
		public int android_daily_count;
		public int android_weekly_count;
		public int android_lifetime_count;
		public int androidHD_daily_count;
		public int androidHD_weekly_count;
		public int androidHD_lifetime_count;
	}

	/// <summary>
	/// A session ends after this long without a touch; the next touch starts a new one.
	/// </summary>
	public const float SESSION_TIMEOUT_SECONDS = 30.0f * 60.0f;

	#region Player state
	public static int playerID = 0;
	public static long credits = 0;
	public static long experience = 0;
	public static long levelMaxXP = 0;
	public static int level = 1;
	public static int level_track = 0;
	public static int total_lifetime_spins = 0;
	public static long rubies_max = 0;
	public static long rubies_total = 0;
	public static long lifetime_ruby_unlocks = 0;
	public static long fifo_unlock_duration = 0;
	public static bool bSoundOn = true;

	/// <summary>
	/// The last features block of player info; the feature managers read their parts from it.
	/// </summary>
	public static FeaturesJSONModel features = null;

	/// <summary>
	/// Test name to group, from the log-in settings and player info.
	/// </summary>
	public static Dictionary<string, string> abTests = new Dictionary<string, string>();
	public static ABTestData abTestData = new ABTestData();
	#endregion

	#region Session state
	public static int numberOfLaunches = 0;

	/// <summary>
	/// Skips the log-in that the next lobby Awake makes; the lobby clears it right after.
	/// </summary>
	public static bool denyPlayerInfoRequestOnWake = false;

	public static string sAdvertisingID = string.Empty;
	public static string sSessionUUID = string.Empty;
	public static SessionCountInfo sSessionCountInfo = new SessionCountInfo();

	private static GFCMobileServerName serverToUse = GFCMobileServerName.ProductionServer;

	/// <summary>
	/// Addresses handed out by the server (URLsJSONModel); empty until it sends them.
	/// </summary>
	private static string sServerSuppliedAppURL = string.Empty;
	private static string sAssetServerURL = string.Empty;
	private static string sAnalyticsURL = string.Empty;

	/// <summary>
	/// Player info replies applied since the start; a scene waiting for fresh info compares it.
	/// </summary>
	public static int iPlayerInfoCount { get; private set; }

	private static bool bLoggedIn = false;
	private static bool bHasPlayerInfo = false;
	private static bool bCriticalInfoMissing = false;
	private static bool bWaitingForServerResponse = false;
	private static bool bCurrentSpinIsMaxBet = false;
	private static bool bNewPlayer = false;
	private static bool bCheatEnabled = false;
	private static bool bSessionStarted = false;
	private static LogInKontagentCall pendingLogInCall = null;
	private static float fLastActivityTime = 0;
	#endregion

	#region Server choice
	public static void SetServerToUse(GFCMobileServerName newServer)
	{
		if(serverToUse != newServer)
		{
			// Addresses from another server do not carry over.
			sServerSuppliedAppURL = string.Empty;
			sAssetServerURL = string.Empty;
			sAnalyticsURL = string.Empty;
		}

		serverToUse = newServer;
	}

	public static GFCMobileServerName ServerToUse()
	{
		return serverToUse;
	}

	/// <summary>
	/// The app server: with bIncludeProtocol the base URL that request paths are appended to
	/// ("http://host:port/"), without it the bare "host:port". Empty when no server is known.
	/// The host program's override wins, then the address the server handed out, then the host
	/// App.Config names for the chosen server (after the slot development prefix).
	/// </summary>
	public static string GetAppServerHostName(bool bIncludeProtocol)
	{
		string sBaseURL = GetAppServerBaseURL();
		if(bIncludeProtocol || sBaseURL.Length == 0)
			return sBaseURL;

		string sHost = sBaseURL;
		int iSchemeEnd = sHost.IndexOf("://");
		if(iSchemeEnd >= 0)
			sHost = sHost.Substring(iSchemeEnd + 3);

		int iPathStart = sHost.IndexOf('/');
		if(iPathStart >= 0)
			sHost = sHost.Substring(0, iPathStart);

		return sHost;
	}

	private static string GetAppServerBaseURL()
	{
		if(!string.IsNullOrEmpty(StaticConfig.sServerOverride))
			return NormalizeBaseURL(StaticConfig.sServerOverride);

		if(!string.IsNullOrEmpty(sServerSuppliedAppURL))
			return NormalizeBaseURL(sServerSuppliedAppURL);

		string sHost = StaticConfig.GetServerHost(serverToUse);
		if(string.IsNullOrEmpty(sHost))
			return string.Empty;

		return NormalizeBaseURL(StaticConfig.sSlotDevelopmentServerPrefix + sHost);
	}

	private static string NormalizeBaseURL(string sURL)
	{
		sURL = sURL.Trim();
		if(!sURL.StartsWith("http://") && !sURL.StartsWith("https://"))
			sURL = "http://" + sURL;

		if(!sURL.EndsWith("/"))
			sURL += "/";

		return sURL;
	}

	/// <summary>
	/// Where slot bundles are downloaded from: the server's asset address, or the app server's
	/// "bundles" folder.
	/// </summary>
	public static string GetAssetServerURL()
	{
		if(!string.IsNullOrEmpty(sAssetServerURL) && string.IsNullOrEmpty(StaticConfig.sServerOverride))
			return sAssetServerURL;

		string sBaseURL = GetAppServerBaseURL();
		return sBaseURL.Length > 0 ? sBaseURL + "bundles" : string.Empty;
	}

	/// <summary>
	/// Where analytics calls go: the server's analytics address, or the app server's.
	/// </summary>
	public static string GetAnalyticsURL()
	{
		if(!string.IsNullOrEmpty(sAnalyticsURL) && string.IsNullOrEmpty(StaticConfig.sServerOverride))
			return sAnalyticsURL;

		string sBaseURL = GetAppServerBaseURL();
		return sBaseURL.Length > 0 ? sBaseURL + "analytics/track/" : string.Empty;
	}

	public static void ApplyServerURLs(URLsJSONModel urls)
	{
		if(urls == null)
			return;

		if(!string.IsNullOrEmpty(urls.sAppServer))
			sServerSuppliedAppURL = urls.sAppServer;

		if(!string.IsNullOrEmpty(urls.sAssetServer))
			sAssetServerURL = urls.sAssetServer;

		if(!string.IsNullOrEmpty(urls.sAnalyticsServer))
			sAnalyticsURL = urls.sAnalyticsServer;
	}
	#endregion

	#region Start-up and session
	/// <summary>
	/// Called by each scene controller's Start: makes sure a session runs and the client's
	/// persistent objects exist. Entering the lobby also refreshes the games list once the
	/// player is known.
	/// </summary>
	public static void Init(bool bEnteringLobby)
	{
		if(!bSessionStarted)
			StartNewSession();

		ResetSessionTimer();

		// The packet list and the per-frame tick live on this object, made here at the latest.
		PersistentMonobehavior.instance.enabled = true;

		if(bEnteringLobby && bLoggedIn && !GameListManager.Instance.bRequestPending)
			GameListManager.Instance.RequestGamesList();
	}

	/// <summary>
	/// Starts a new session: a new session ID and one more session in this device's counts.
	/// </summary>
	public static void StartNewSession()
	{
		bSessionStarted = true;
		sSessionUUID = Guid.NewGuid().ToString("B");
		fLastActivityTime = Time.realtimeSinceStartup;

		CountSession();

		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "StaticClient: new session " + sSessionUUID);
	}

	private static void CountSession()
	{
		string sApp = StaticConfig.hdApp ? "androidHD" : "android";
		DateTime now = DateTime.Now;
		string sToday = now.ToString("yyyy-MM-dd");
		string sThisWeek = now.Year + "-" + System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(now, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);

		int iDaily = PlayerPrefs.GetString(sApp + "_session_day", string.Empty) == sToday ? PlayerPrefs.GetInt(sApp + "_daily_count", 0) : 0;
		int iWeekly = PlayerPrefs.GetString(sApp + "_session_week", string.Empty) == sThisWeek ? PlayerPrefs.GetInt(sApp + "_weekly_count", 0) : 0;
		int iLifetime = PlayerPrefs.GetInt(sApp + "_lifetime_count", 0);

		++iDaily;
		++iWeekly;
		++iLifetime;

		PlayerPrefs.SetString(sApp + "_session_day", sToday);
		PlayerPrefs.SetString(sApp + "_session_week", sThisWeek);
		PlayerPrefs.SetInt(sApp + "_daily_count", iDaily);
		PlayerPrefs.SetInt(sApp + "_weekly_count", iWeekly);
		PlayerPrefs.SetInt(sApp + "_lifetime_count", iLifetime);
		PlayerPrefs.Save();

		if(StaticConfig.hdApp)
		{
			sSessionCountInfo.androidHD_daily_count = iDaily;
			sSessionCountInfo.androidHD_weekly_count = iWeekly;
			sSessionCountInfo.androidHD_lifetime_count = iLifetime;
		}
		else
		{
			sSessionCountInfo.android_daily_count = iDaily;
			sSessionCountInfo.android_weekly_count = iWeekly;
			sSessionCountInfo.android_lifetime_count = iLifetime;
		}
	}

	/// <summary>
	/// Called every frame the screen is touched. A touch after the session timed out starts a
	/// new session.
	/// </summary>
	public static void ScreenTouchHeartbeat()
	{
		if(bSessionStarted && Time.realtimeSinceStartup - fLastActivityTime > SESSION_TIMEOUT_SECONDS)
			StartNewSession();

		fLastActivityTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Counts as activity without a touch (free spins and bonus rounds play on their own).
	/// </summary>
	public static void ResetSessionTimer()
	{
		fLastActivityTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Ticked by PersistentMonobehavior every frame.
	/// </summary>
	public static void Update()
	{
		UpdateTextureQueue();
	}
	#endregion

	#region Log-in and player info
	/// <summary>
	/// Logs in as the device's guest account. bNewSession marks the first log-in of a launch,
	/// which is reported to analytics; scenes that log in again pass false.
	/// </summary>
	public static void LogInByPhoneUUID(bool bNewSession)
	{
		// A new attempt; a failure of an earlier one no longer counts.
		bCriticalInfoMissing = false;
		PersistentMonobehavior.instance.packetList.Add(new LogInPacket(string.Empty, GetPhoneUUID(), bNewSession), true);
	}

	/// <summary>
	/// Logs in with the player's Facebook ID.
	/// </summary>
	public static void LogInByFacebookID(bool bNewSession)
	{
		bCriticalInfoMissing = false;
		PersistentMonobehavior.instance.packetList.Add(new LogInPacket(FacebookManager.instance.GetFacebookID(), GetPhoneUUID(), bNewSession), true);
	}

	public static string GetPhoneUUID()
	{
		return SystemInfo.deviceUniqueIdentifier;
	}

	/// <summary>
	/// Called by LogInPacket with the server's answer.
	/// </summary>
	public static void HandleLogIn(GuestAccountJSONModel guestAccount, bool bNewSession)
	{
		if(guestAccount == null || guestAccount.status != "ok" || guestAccount.loginSettings == null)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "Log-in refused: " + (guestAccount != null ? guestAccount.reason : "no reply"));
			HandleLogInFailed();
			return;
		}

		LoginSettingsJSONModel settings = guestAccount.loginSettings;

		bLoggedIn = true;
		bCriticalInfoMissing = false;
		playerID = settings.playerID;
		// A log-in again within the session keeps the flag of the log-in that made the player.
		bNewPlayer = settings.playerCreated || (bNewPlayer && !bNewSession);
		SetABTests(settings.abtests);
		ApplyServerURLs(settings.serverURLs);

		if(guestAccount.features != null)
			ApplyFeatures(guestAccount.features, typeof(LogInPacket));

		// The login event is queued with the player info that follows, so that it carries the bankroll.
		if(bNewSession)
			pendingLogInCall = new LogInKontagentCall(FacebookManager.instance.HasFacebookID() ? FacebookManager.instance.GetFacebookID() : string.Empty, GetPhoneUUID());

		// Player info and the games list follow every log-in.
		PersistentMonobehavior.instance.packetList.Add(new RequestPlayerInfoPacket(), true);
		GameListManager.Instance.RequestGamesList();
	}

	/// <summary>
	/// A log-in that did not get through leaves the client without its player.
	/// </summary>
	public static void HandleLogInFailed()
	{
		bLoggedIn = false;
		bCriticalInfoMissing = true;
	}

	/// <summary>
	/// Called by RequestPlayerInfoPacket with the server's answer.
	/// </summary>
	public static void HandlePlayerInfo(PlayerInfoJSONModel playerInfo)
	{
		if(playerInfo == null || playerInfo.status != "ok")
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "Player info refused.");
			bCriticalInfoMissing = true;
			return;
		}

		bool bCreditsChanged = credits != playerInfo.credits;

		playerID = playerInfo.playerID;
		credits = playerInfo.credits;
		experience = playerInfo.experience;
		levelMaxXP = playerInfo.levelMaxXP;
		level = playerInfo.level;
		level_track = playerInfo.levelTrack;
		total_lifetime_spins = playerInfo.totalLifetimeSpins;
		rubies_max = playerInfo.rubiesMax;
		rubies_total = playerInfo.rubiesTotal;
		lifetime_ruby_unlocks = playerInfo.lifetimeRubyUnlocks;
		fifo_unlock_duration = playerInfo.fifoUnlockDuration;
		bSoundOn = playerInfo.soundOn;

		if(playerInfo.abTests != null)
			SetABTests(playerInfo.abTests);

		ApplyServerURLs(playerInfo.serverURLs);

		bHasPlayerInfo = true;
		bCriticalInfoMissing = false;
		++iPlayerInfoCount;

		if(playerInfo.features != null)
		{
			features = playerInfo.features;
			ApplyFeatures(playerInfo.features, typeof(RequestPlayerInfoPacket));
			StaticAutomatedTestData.Instance.BuildTestList(playerInfo);
		}

		if(pendingLogInCall != null)
		{
			KontagentList.Instance.Add(pendingLogInCall);
			pendingLogInCall = null;
		}

		GameEventDispatcher.Broadcast(new PlayerInfoUpdatedEvent(playerInfo));

		if(bCreditsChanged)
			GameEventDispatcher.Broadcast(new CreditsChangeEvent());
	}

	public static void HandlePlayerInfoFailed()
	{
		bCriticalInfoMissing = true;
	}

	/// <summary>
	/// Called by SubmitSpinDataPacket with the server's answer to a spin. bHasCredits tells
	/// whether the answer carried a bankroll.
	/// </summary>
	public static void HandleSpinReturn(SpinReturnJSONModel spinReturn, bool bHasCredits)
	{
		if(spinReturn == null)
			return;

		// A refused spin still carries the server's bankroll, which the game is set back to.
		if(bHasCredits)
			credits = spinReturn.credits;

		if(spinReturn.status == "ok")
		{
			experience = spinReturn.experience;
			levelMaxXP = spinReturn.levelMaxXP;
			level = spinReturn.level;
			total_lifetime_spins = spinReturn.totalLifetimeSpins;
			rubies_total = spinReturn.rubiesTotal;
			rubies_max = spinReturn.rubiesMax;
			lifetime_ruby_unlocks = spinReturn.lifetimeRubyUnlocks;

			if(spinReturn.abTestsDictionary != null)
				SetABTests(spinReturn.abTestsDictionary);

			if(spinReturn.features != null)
				TimedPromotionsManager.ParseJSONData(typeof(SubmitSpinDataPacket), spinReturn.features.timedPromotions);

			// Spins made are counted, so the player is no longer new once one went through.
			bNewPlayer = false;

			// A level-up offers its pick'em.
			if(spinReturn.leveledUp && spinReturn.levelUpPickemItemsJSONModel != null)
				PopupManager.AddPopup(new PopupLevelUpPickem(spinReturn.levelUpPickemItemsJSONModel));
		}

		GameEventDispatcher.Broadcast(new SpinReturnEvent(spinReturn));
		GameEventDispatcher.Broadcast(new CreditsChangeEvent());
	}

	/// <summary>
	/// The parts of a features block that the client itself acts on; the feature managers take
	/// theirs from PlayerInfoUpdatedEvent.
	/// </summary>
	private static void ApplyFeatures(FeaturesJSONModel newFeatures, Type packetType)
	{
		if(newFeatures.flags != null)
		{
			bCheatEnabled = newFeatures.flags.bCheatsEnabled;
			QAExceptionHandler.showDisplay = newFeatures.flags.bExceptionLog;
		}

		if(newFeatures.bankrollUpdate != null && newFeatures.bankrollUpdate.credits != credits)
		{
			credits = newFeatures.bankrollUpdate.credits;
			GameEventDispatcher.Broadcast(new CreditsChangeEvent());
		}

		if(newFeatures.adjustJSONModel != null)
			AdjustManager.SetEventTokens(newFeatures.adjustJSONModel);

		TimedPromotionsManager.ParseJSONData(packetType, newFeatures.timedPromotions);
	}

	private static void SetABTests(Dictionary<string, string> newABTests)
	{
		abTests = newABTests != null ? new Dictionary<string, string>(newABTests) : new Dictionary<string, string>();

		// Entering the testing group brings up the QA panel (AutomatedTestGUI draws it while
		// isShowingGUI; its close button and a started test put it away, a finished test back).
		bool bWasAutoTestEnabled = abTestData.autoTestEnabled;
		abTestData.autoTestEnabled = IsPlayerInABTestGroup("TestingSystem");
		if(abTestData.autoTestEnabled && !bWasAutoTestEnabled)
			StaticAutomatedTestData.Instance.isShowingGUI = true;

		int iBetTrack = 0;
		string sBetTrack;
		if(abTests.TryGetValue("BetTrack", out sBetTrack))
			int.TryParse(sBetTrack, out iBetTrack);
		abTestData.betTrack = iBetTrack;
	}

	/// <summary>
	/// True when the player takes part in the named test in any group but the control group.
	/// </summary>
	public static bool IsPlayerInABTestGroup(string sTestName)
	{
		string sGroup;
		if(abTests == null || !abTests.TryGetValue(sTestName, out sGroup) || sGroup == null)
			return false;

		string sLowerGroup = sGroup.Trim().ToLower();
		return sLowerGroup.Length > 0 && sLowerGroup != "0" && sLowerGroup != "false" && sLowerGroup != "off" && sLowerGroup != "control";
	}

	/// <summary>
	/// True when the session lost what the scenes cannot run without: the log-in or player info
	/// failed or was refused.
	/// </summary>
	public static bool CriticalInfoGoneMissing()
	{
		return bCriticalInfoMissing;
	}

	public static bool HasPlayerInfo()
	{
		return bHasPlayerInfo;
	}

	public static bool IsLoggedIn()
	{
		return bLoggedIn;
	}
	#endregion

	#region Player values
	public static int GetPlayerID()
	{
		return playerID;
	}

	public static long GetPlayerBankroll()
	{
		return credits;
	}

	public static int GetPlayerLevel()
	{
		return level;
	}

	public static int GetTotalLifetimeSpins()
	{
		return total_lifetime_spins;
	}

	/// <summary>
	/// Experience toward the next level, 0 to 1.
	/// </summary>
	public static float GetExperiencePercent()
	{
		if(levelMaxXP <= 0)
			return 0f;

		return Mathf.Clamp01((float)experience / (float)levelMaxXP);
	}

	/// <summary>
	/// A player whose account was made in this session and who has not spun yet.
	/// </summary>
	public static bool IsNewPlayer()
	{
		return bNewPlayer && total_lifetime_spins == 0;
	}

	/// <summary>
	/// 100 with sound on, 0 with it off.
	/// </summary>
	public static int GetSoundValues()
	{
		return bSoundOn ? 100 : 0;
	}

	public static bool GetCheatEnabled()
	{
		return bCheatEnabled;
	}

	public static void SetCurrentSpinIsMaxBet(bool bMaxBet)
	{
		bCurrentSpinIsMaxBet = bMaxBet;
	}

	public static bool GetCurrentSpinIsMaxBet()
	{
		return bCurrentSpinIsMaxBet;
	}

	/// <summary>
	/// Set while a spin or award waits for the server; the slot holds its next spin meanwhile.
	/// </summary>
	public static void SetWaitingForServerResponse(bool bWaiting)
	{
		bWaitingForServerResponse = bWaiting;
	}

	public static bool GetWaitingForServerResponse()
	{
		return bWaitingForServerResponse;
	}
	#endregion

	#region Texture queue
	/// <summary>
	/// A picture fetched by URL (player avatars).
	/// </summary>
	private class TextureRequest
	{
		public int iID;
		public string sPath;
		public int iWidth;
		public int iHeight;
		public bool bScaleToSize;
		public bool bCache;
		public bool bDone;
		public PhantomTexture texture;
	}

	private static int iNextTextureRequestID = 1;
	private static List<TextureRequest> textureRequests = new List<TextureRequest>();
	private static Dictionary<string, PhantomTexture> cachedTextures = new Dictionary<string, PhantomTexture>();
	private static TextureRequest currentTextureRequest = null;

	/// <summary>
	/// Queues a picture download and returns the ID to poll ReturnIfValid with. iWidth x iHeight is
	/// the size the caller shows it at (bScaleToSize: the caller scales it there); bCache keeps it
	/// for later requests of the same path.
	/// </summary>
	public static int QueueTextureRequest(string sPath, int iWidth, int iHeight, bool bScaleToSize, bool bCache)
	{
		TextureRequest request = new TextureRequest();
		request.iID = iNextTextureRequestID++;
		request.sPath = sPath;
		request.iWidth = iWidth;
		request.iHeight = iHeight;
		request.bScaleToSize = bScaleToSize;
		request.bCache = bCache;

		PhantomTexture cached;
		if(bCache && cachedTextures.TryGetValue(sPath, out cached))
		{
			request.texture = cached;
			request.bDone = true;
		}

		textureRequests.Add(request);
		return request.iID;
	}

	/// <summary>
	/// The picture of a request once it has arrived, else null.
	/// </summary>
	public static PhantomTexture ReturnIfValid(int iRequestID)
	{
		for(int i = 0; i < textureRequests.Count; ++i)
		{
			if(textureRequests[i].iID == iRequestID)
				return textureRequests[i].bDone ? textureRequests[i].texture : null;
		}

		return null;
	}

	/// <summary>
	/// Drops the requests of the scene being left; cached pictures stay.
	/// </summary>
	public static void ResetTextureQueue()
	{
		textureRequests.Clear();
		currentTextureRequest = null;
	}

	private static void UpdateTextureQueue()
	{
		if(currentTextureRequest != null)
			return;

		for(int i = 0; i < textureRequests.Count; ++i)
		{
			if(!textureRequests[i].bDone)
			{
				currentTextureRequest = textureRequests[i];
				PersistentMonobehavior.instance.StartCoroutine(DownloadTexture(currentTextureRequest));
				return;
			}
		}
	}

	private static IEnumerator DownloadTexture(TextureRequest request)
	{
		WWW www = new WWW(request.sPath);
		yield return www;

		if(string.IsNullOrEmpty(www.error) && www.texture != null)
		{
			request.texture = new PhantomTexture(www.texture);
			if(request.bCache)
				cachedTextures[request.sPath] = request.texture;
		}
		else
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Texture request failed for " + request.sPath + ": " + www.error);
		}

		// A failed picture is done too; the caller keeps its placeholder.
		request.bDone = true;
		www.Dispose();

		if(currentTextureRequest == request)
			currentTextureRequest = null;
	}
	#endregion
}
