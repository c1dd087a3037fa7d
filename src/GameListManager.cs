using System.Collections.Generic;
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// The games list as the server last sent it, one SlotGameInfo per game. The entries are kept
/// across refreshes, so a launcher's reference and a running download stay valid.
/// </summary>
public class GameListManager : SGMonoBehaviourSingleton<GameListManager>
{
	private Dictionary<int, SlotGameInfo> games = new Dictionary<int, SlotGameInfo>();

	/// <summary>
	/// Game IDs in the server's order.
	/// </summary>
	private List<int> gameOrder = new List<int>();

	/// <summary>
	/// True once a games list has arrived.
	/// </summary>
	public bool bGamesListReceived { get; private set; }

	public bool bRequestPending { get; private set; }

	/// <summary>
	/// The level track's first shown game, as an index into the Level location's games.
	/// </summary>
	public int iLevelTrackIndex { get; private set; }

	/// <summary>
	/// Premium slots the player has unlocked for a time and can still play.
	/// </summary>
	public int iPremiumSlotUnlockedCount
	{
		get
		{
			int iCount = 0;
			foreach(SlotGameInfo game in games.Values)
			{
				if(game.timeRemainingToPlay.TotalSeconds > 0)
					++iCount;
			}
			return iCount;
		}
	}

	public void RequestGamesList()
	{
		if(bRequestPending)
			return;

		bRequestPending = true;
		PersistentMonobehavior.instance.packetList.Add(new RequestGamesListPacket(), false);
	}

	public void HandleGamesList(GamesListJSONModel gamesList)
	{
		bRequestPending = false;

		if(gamesList == null || gamesList.sStatus != "ok" || gamesList.gameList == null)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "Games list refused.");
			HandleGamesListFailed();
			return;
		}

		gameOrder.Clear();
		List<int> droppedGames = new List<int>(games.Keys);

		foreach(KeyValuePair<int, SlotGameInfoJSONModel> entry in gamesList.gameList)
		{
			if(entry.Value == null)
				continue;

			SlotGameInfo game;
			if(!games.TryGetValue(entry.Key, out game))
			{
				game = new SlotGameInfo(entry.Key);
				games.Add(entry.Key, game);
			}

			game.UpdateFromJSON(entry.Value);
			gameOrder.Add(entry.Key);
			droppedGames.Remove(entry.Key);

			SlotReleaseSystemJSONModel releaseSystem = entry.Value.featuresJSONModel != null ? entry.Value.featuresJSONModel.slotReleaseSystemJSONModel : null;
			AssetBundleManager.Instance.slotAssetBundleMap.SetReleaseInfo(entry.Key, releaseSystem);
			AssetBundleManager.Instance.UpdateInstalledState(game);
		}

		for(int i = 0; i < droppedGames.Count; ++i)
		{
			games.Remove(droppedGames[i]);
		}

		bGamesListReceived = true;
		iLevelTrackIndex = Mathf.Clamp(iLevelTrackIndex, 0, Mathf.Max(0, GetSlotGamesInLocation(SlotGameInfo.Locations.Level).Count - 1));
	}

	public void HandleGamesListFailed()
	{
		bRequestPending = false;

		// The lobby cannot be built without the games.
		if(!bGamesListReceived)
			StaticClient.HandlePlayerInfoFailed();
	}

	/// <summary>
	/// The game with that ID, or null when the list has no such game.
	/// </summary>
	public SlotGameInfo GetSlotGameInfo(int iGameID)
	{
		SlotGameInfo game;
		return games.TryGetValue(iGameID, out game) ? game : null;
	}

	public List<SlotGameInfo> GetAllSlotGames()
	{
		List<SlotGameInfo> allGames = new List<SlotGameInfo>();
		for(int i = 0; i < gameOrder.Count; ++i)
		{
			allGames.Add(games[gameOrder[i]]);
		}
		return allGames;
	}

	/// <summary>
	/// The games shown in a location, by required level, then in the server's order.
	/// </summary>
	public List<SlotGameInfo> GetSlotGamesInLocation(SlotGameInfo.Locations location)
	{
		List<SlotGameInfo> locationGames = new List<SlotGameInfo>();
		for(int i = 0; i < gameOrder.Count; ++i)
		{
			SlotGameInfo game = games[gameOrder[i]];
			if(!game.IsInLocation(location))
				continue;

			// Insertion after every game of a lower or equal level keeps the server's order
			// within a level.
			int iInsertAt = locationGames.Count;
			while(iInsertAt > 0 && locationGames[iInsertAt - 1].iRequiredLevel > game.iRequiredLevel)
			{
				--iInsertAt;
			}
			locationGames.Insert(iInsertAt, game);
		}
		return locationGames;
	}

	/// <summary>
	/// Moves the level track to the game; a game not on the level track leaves it where it is.
	/// </summary>
	public void SetLevelTrackIndexByID(int iGameID)
	{
		List<SlotGameInfo> levelGames = GetSlotGamesInLocation(SlotGameInfo.Locations.Level);
		for(int i = 0; i < levelGames.Count; ++i)
		{
			if(levelGames[i].iGameID == iGameID)
			{
				iLevelTrackIndex = i;
				return;
			}
		}
	}
}
