using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;
using TournamentsComponents;

/// <summary>
/// The slot tournament the player is in: whether it is waiting to start, running or over, the
/// time to its start or end, the leaders and the players around the player, and the payout per
/// place. Data comes with the player info and spin replies and from RequestTournamentInfo, which
/// the tournaments panel polls. While a tournament waits or runs, the right tab shelf shows the
/// tournaments panel.
/// </summary>
public static class Tournaments
{
	public enum State
	{
		Inactive,
		WaitingToStart,
		Running,
		Finished
	}
	
	private static TournamentJSONModel tournamentData = null;
	private static FeatureTimer startTimer = null;
	private static FeatureTimer endTimer = null;
	private static List<TournamentPlayerData> topPlayers = new List<TournamentPlayerData>();
	private static List<TournamentPlayerData> currentPlayers = new List<TournamentPlayerData>();
	
	static Tournaments()
	{
		GameEventDispatcher.AddGameEventListener(typeof(PlayerInfoUpdatedEvent), HandlePlayerInfoUpdatedEvent);
		GameEventDispatcher.AddGameEventListener(typeof(SpinReturnEvent), HandleSpinReturnEvent);
		
		if(StaticClient.features != null && StaticClient.features.tournamentsJSONModel != null)
		{
			SetData(StaticClient.features.tournamentsJSONModel);
		}
	}
	
	/// <summary>
	/// Worked out from the server's status and the two timers, so a waiting tournament counts as
	/// running once its start time has passed, and a running one as finished once its time is up.
	/// </summary>
	public static State tournamentState
	{
		get
		{
			if(tournamentData == null || tournamentData.sStatus == null)
			{
				return State.Inactive;
			}
			
			switch(tournamentData.sStatus)
			{
				case "waiting":
					if(!startTimer.bOutOfTime)
					{
						return State.WaitingToStart;
					}
					return endTimer.bOutOfTime ? State.Finished : State.Running;
				case "running":
					return endTimer.bOutOfTime ? State.Finished : State.Running;
				case "finished":
					return State.Finished;
			}
			
			return State.Inactive;
		}
	}
	
	/// <summary>
	/// Time to the start while waiting, time to the end while running, zero otherwise.
	/// </summary>
	public static TimeSpan currentTimeRemaining
	{
		get
		{
			switch(tournamentState)
			{
				case State.WaitingToStart:
					return startTimer.timeRemaining;
				case State.Running:
					return endTimer.timeRemaining;
			}
			
			return TimeSpan.Zero;
		}
	}
	
	public static int iTournamentID
	{
		get { return tournamentData != null ? tournamentData.iTournamentID : 0; }
	}
	
	/// <summary>
	/// The player's score, shown in hundredths as the cards show it.
	/// </summary>
	public static long lPlayerScore
	{
		get { return tournamentData != null ? tournamentData.lScore / 100 : 0; }
	}
	
	public static int iPlayerPosition
	{
		get { return tournamentData != null ? tournamentData.iPosition : 0; }
	}
	
	/// <summary>
	/// Set by the tournaments panel while it is on a shelf.
	/// </summary>
	public static bool bPanelShown { get; set; }
	
	/// <summary>
	/// The leader at iIndex (0 is first place), or null when there is none.
	/// </summary>
	internal static TournamentPlayerData GetTopPlayerDataByIndex(int iIndex)
	{
		return iIndex >= 0 && iIndex < topPlayers.Count ? topPlayers[iIndex] : null;
	}
	
	/// <summary>
	/// The player at iIndex among those around the player, or null when there is none.
	/// </summary>
	internal static TournamentPlayerData GetCurrentPlayerDataByIndex(int iIndex)
	{
		return iIndex >= 0 && iIndex < currentPlayers.Count ? currentPlayers[iIndex] : null;
	}
	
	/// <summary>
	/// Credits paid for place iIndex + 1, or 0 when that place pays nothing.
	/// </summary>
	public static long GetPayoutByIndex(int iIndex)
	{
		if(tournamentData == null || tournamentData.payouts == null || iIndex < 0 || iIndex >= tournamentData.payouts.Count)
		{
			return 0;
		}
		
		return tournamentData.payouts[iIndex];
	}
	
	/// <summary>
	/// Queues a tournament info request unless one is already waiting.
	/// </summary>
	public static void RequestTournamentInfo()
	{
		if(!PersistentMonobehavior.instance.packetList.HasPacketOfType(typeof(RequestTournamentInfoPacket)))
		{
			PersistentMonobehavior.instance.packetList.Add(new RequestTournamentInfoPacket(), false);
		}
	}
	
	/// <summary>
	/// Takes a tournament block from any reply. Null leaves the tournament as it was.
	/// </summary>
	public static void ParseJSONData(TournamentJSONModel newTournamentData)
	{
		if(newTournamentData != null)
		{
			SetData(newTournamentData);
			UpdatePanelEnabledState();
		}
	}
	
	/// <summary>
	/// Adds the tournaments panel to the right shelf while a tournament waits or runs, and
	/// removes it otherwise.
	/// </summary>
	public static void UpdatePanelEnabledState()
	{
		State state = tournamentState;
		if(state == State.WaitingToStart || state == State.Running)
		{
			GameEventDispatcher.Broadcast(new TabShelfAddPanelEvent(typeof(TournamentsPanel), TabShelf.Orientation.Right));
		}
		else
		{
			GameEventDispatcher.Broadcast(new TabShelfRemovePanelTypeEvent(typeof(TournamentsPanel)));
		}
	}
	
	public static void PopulateStandardJSONString(StandardKontagentJSONModel standardKontagentJSONModel)
	{
		State state = tournamentState;
		if(state == State.Inactive)
		{
			return;
		}
		
		standardKontagentJSONModel.bTournamentID = tournamentData.iTournamentID;
		standardKontagentJSONModel.iTournamentRank = tournamentData.iPosition;
		standardKontagentJSONModel.iTournamentSecondsRemaining = (int)currentTimeRemaining.TotalSeconds;
		standardKontagentJSONModel.sTournamentState = GetStateString(state);
		standardKontagentJSONModel.sTournamentPanelState = bPanelShown ? "shown" : "hidden";
	}
	
	private static string GetStateString(State state)
	{
		switch(state)
		{
			case State.WaitingToStart:
				return "waiting";
			case State.Running:
				return "running";
			case State.Finished:
				return "finished";
		}
		
		return "inactive";
	}
	
	/// <summary>
	/// Both timers count from now: seconds_until_start to the start, seconds_remaining to the end.
	/// </summary>
	private static void SetData(TournamentJSONModel newTournamentData)
	{
		tournamentData = newTournamentData;
		startTimer = new FeatureTimer(newTournamentData.iSecondsUntilStart);
		endTimer = new FeatureTimer(newTournamentData.iSecondsRemaining);
		
		FillPlayerList(topPlayers, newTournamentData.topPlayers);
		FillPlayerList(currentPlayers, newTournamentData.currentPlayers);
	}
	
	private static void FillPlayerList(List<TournamentPlayerData> playerList, List<TournamentPlayerJSONModel> playerJSONModels)
	{
		playerList.Clear();
		
		if(playerJSONModels != null)
		{
			for(int i = 0; i < playerJSONModels.Count; ++i)
			{
				if(playerJSONModels[i] != null)
				{
					TournamentPlayerData playerData = new TournamentPlayerData();
					playerData.SetPlayerDataValues(playerJSONModels[i]);
					playerList.Add(playerData);
				}
			}
		}
	}
	
	private static void HandlePlayerInfoUpdatedEvent(object e)
	{
		PlayerInfoJSONModel playerInfo = ((PlayerInfoUpdatedEvent)e).playerInfo;
		if(playerInfo != null && playerInfo.features != null)
		{
			ParseJSONData(playerInfo.features.tournamentsJSONModel);
		}
	}
	
	private static void HandleSpinReturnEvent(object e)
	{
		SpinReturnJSONModel spinReturn = ((SpinReturnEvent)e).spinReturn;
		if(spinReturn != null)
		{
			ParseJSONData(spinReturn.tournamentsJSONModel);
		}
	}
}
