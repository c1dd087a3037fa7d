using System;
using System.Collections.Generic;
using RENNOTIA.Foundation;

/// <summary>
/// One game of the games list: what the server says about it (name, folder, level, lobby
/// locations, maintenance, time-limited unlock) and where its download stands.
/// </summary>
public class SlotGameInfo
{
	/// <summary>
	/// Where a game's bundles stand. UnderMaintenance wins while the server has the game locked.
	/// </summary>
	public enum States
	{
		CanDownload,
		Queued,
		Downloading,
		Paused,
		Installing,
		ReadyToPlay,
		UnderMaintenance
	}

	/// <summary>
	/// The lobby places a game is shown in. The server names them "level", "quick_spin",
	/// "preview" and "featured".
	/// </summary>
	public enum Locations
	{
		Level,
		QuickSpin,
		Preview,
		Featured
	}

	public int iGameID;
	public string sGameName = string.Empty;
	public string sFolderName = string.Empty;
	public int iBetLines;
	public int iRequiredLevel;
	public bool bUnderMaintenance;
	public List<Locations> locationsList = new List<Locations>();
	public List<string> flagsList = new List<string>();
	public SlotGameFeaturesJSONModel features;

	/// <summary>
	/// Download progress of the game's bundles, 0 to 1.
	/// </summary>
	public float fDownloadProgress;

	private States m_state = States.CanDownload;

	/// <summary>
	/// The end of the time-limited unlock (premium slots); MinValue when none runs.
	/// </summary>
	private DateTime playableUntil = DateTime.MinValue;

	/// <summary>
	/// The end of the game's offer in its location (preview slots); MinValue when none.
	/// </summary>
	private DateTime expiresAt = DateTime.MinValue;

	public SlotGameInfo(int iNewGameID)
	{
		iGameID = iNewGameID;
	}

	public States state
	{
		get { return bUnderMaintenance ? States.UnderMaintenance : m_state; }
		set { m_state = value; }
	}

	/// <summary>
	/// Play time left of a time-limited unlock. It counts down on the clock and never goes below
	/// zero; setting it starts a new unlock of that length from now.
	/// </summary>
	public TimeSpan timeRemainingToPlay
	{
		get
		{
			TimeSpan remaining = playableUntil - DateTime.UtcNow;
			return remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero;
		}
		set
		{
			playableUntil = value > TimeSpan.Zero ? DateTime.UtcNow + value : DateTime.MinValue;
		}
	}

	/// <summary>
	/// Time left before the game leaves its location.
	/// </summary>
	public TimeSpan timeUntilExpiration
	{
		get
		{
			TimeSpan remaining = expiresAt - DateTime.UtcNow;
			return remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero;
		}
	}

	/// <summary>
	/// The play time left as "hh:mm:ss"; hours go past 24 rather than showing days.
	/// </summary>
	public string sTimeRemaining
	{
		get
		{
			TimeSpan remaining = timeRemainingToPlay;
			return ((int)remaining.TotalHours).ToString("00") + ":" + remaining.Minutes.ToString("00") + ":" + remaining.Seconds.ToString("00");
		}
	}

	public bool IsInLocation(Locations location)
	{
		return locationsList.Contains(location);
	}

	/// <summary>
	/// Takes the server's entry for this game. The download state is the client's own and stays.
	/// </summary>
	public void UpdateFromJSON(SlotGameInfoJSONModel gameJSON)
	{
		sGameName = gameJSON.sGameName != null ? gameJSON.sGameName : string.Empty;
		sFolderName = gameJSON.sFolderName != null ? gameJSON.sFolderName : string.Empty;
		iBetLines = gameJSON.iBetLines;
		iRequiredLevel = gameJSON.iRequiredLevel;
		bUnderMaintenance = gameJSON.bUnderMaintenance;
		features = gameJSON.featuresJSONModel;

		flagsList = gameJSON.flagsList != null ? new List<string>(gameJSON.flagsList) : new List<string>();

		locationsList = new List<Locations>();
		if(gameJSON.locationsList != null)
		{
			for(int i = 0; i < gameJSON.locationsList.Count; ++i)
			{
				Locations location;
				if(TryParseLocation(gameJSON.locationsList[i], out location) && !locationsList.Contains(location))
					locationsList.Add(location);
			}
		}

		timeRemainingToPlay = TimeSpan.FromSeconds(gameJSON.iSecondsPlayableRemaining);
		expiresAt = gameJSON.iSecondsToExpiration > 0 ? DateTime.UtcNow.AddSeconds(gameJSON.iSecondsToExpiration) : DateTime.MinValue;
	}

	private static bool TryParseLocation(string sLocation, out Locations location)
	{
		location = Locations.Level;
		if(string.IsNullOrEmpty(sLocation))
			return false;

		string sKey = sLocation.Replace("_", string.Empty).Replace(" ", string.Empty).ToLower();
		switch(sKey)
		{
			case "level":
				location = Locations.Level;
				return true;
			case "quickspin":
				location = Locations.QuickSpin;
				return true;
			case "preview":
				location = Locations.Preview;
				return true;
			case "featured":
				location = Locations.Featured;
				return true;
		}

		return false;
	}

	/// <summary>
	/// Opens the game's scene once its bundles are in. bFromLevelTrack remembers the game's place
	/// on the level track, so the lobby shows the track there when the player comes back.
	/// </summary>
	public void LaunchSlot(bool bFromLevelTrack)
	{
		if(state != States.ReadyToPlay)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Cannot launch " + sGameName + " (" + iGameID + "): " + state);
			return;
		}

		if(bFromLevelTrack)
			GameListManager.Instance.SetLevelTrackIndexByID(iGameID);

		GoldFishSceneManager.Instance.RequestSlotSceneChange(iGameID);
	}

	/// <summary>
	/// Queues the download of the game's bundles, or resumes a paused one.
	/// </summary>
	public void DownloadSlotBundles()
	{
		if(state == States.UnderMaintenance || state == States.ReadyToPlay)
			return;

		AssetBundleManager.Instance.QueueSlotDownload(this);
	}
}
