/*
 * Holds the standard analytics payload. It covers the player id, level and tracks, bankroll, XP
 * and ruby percentages, premium slot unlock counts, session counts and id, and a tester flag. It
 * also carries status strings for the promo, featured, autospin, jackpot, prize vault, chip drop,
 * challenge and tournament features. There is no OptIn attribute, so every public property is
 * serialized; each property already carries a JsonProperty key.
 */
using Newtonsoft.Json;

public class StandardKontagentJSONModel
{
    [JsonProperty("player")]	
	public int iPlayerID
    {
        get;
        set;
    }

    [JsonProperty("level")]	
	public int iPlayerLevel
    {
        get;
        set;
    }

    [JsonProperty("level_track")]	
	public int iLevelTrack
    {
        get;
        set;
    }

    [JsonProperty("bet_track")]	
	public int iBetTrack
    {
        get;
        set;
    }

    [JsonProperty("total_coins")]	
	public long lBankroll
    {
        get;
        set;
    }

    [JsonProperty("xp_percent")]	
	public int iExperiencePercent
    {
        get;
        set;
    }

    /// <summary>
    /// The keys "fifos" and "total_fifo_count" fill the premium slot fields; the unlock count is an
    /// int and the lifetime total a long.
    /// </summary>
    [JsonProperty("fifos")]	
	public int iPremiumSlotsUnlocked
    {
        get;
        set;
    }

    [JsonProperty("total_fifo_count")]	
	public long lLifetimePremiumSlotUnlocks
    {
        get;
        set;
    }

    [JsonProperty("lifetime_spins")]	
	public int iLifetimeSpins
    {
        get;
        set;
    }

    [JsonProperty("daily_sessions")]	
	public int iDailySessions
    {
        get;
        set;
    }

    [JsonProperty("weekly_sessions")]	
	public int iWeeklySessions
    {
        get;
        set;
    }

    [JsonProperty("lifetime_sessions")]	
	public int iLifetimeSessions
    {
        get;
        set;
    }

    [JsonProperty("ruby_percentage")]	
	public int iRubiesPercent
    {
        get;
        set;
    }

    [JsonProperty("session_id")]	
	public string sSessionUUID
    {
        get;
        set;
    }

    /// <summary>
    /// The key "isTester" is camelCase, unlike the snake_case keys around it, and the string must
    /// match exactly.
    /// </summary>
    [JsonProperty("isTester")]	
	public bool bIsTester
    {
        get;
        set;
    }

    [JsonProperty("promo_slot_status")]	
	public string sPreviewSlotStatus
    {
        get;
        set;
    }

    [JsonProperty("featured_slot")]	
	public string sFeaturedSlotStatus
    {
        get;
        set;
    }

    [JsonProperty("autospin_status")]	
	public string sAutospinStatus
    {
        get;
        set;
    }

	#region Unknown

    [JsonProperty("login_type")]	
	public string sLoginType
	{
		get;
		set;
	}

	// Digital Advertising Identifier (iOS 6.0 with advertising capability (iPhone, iPad, iPodTouch) and Android)
    [JsonProperty("idfa")]	
	public string sAdvertisingID
	{
		get;
		set;
	}

	#endregion

	#region Jackpot

	[JsonProperty("is_jackpot")]	
	public bool bIsJackpot
	{
		get;
		set;
	}

	// Completed Jackpot Qualifying Bet Information
    [JsonProperty("pbet")]	
	public bool? bJackpotQualifiedBet
	{
		get;
		set;
	}

	/// <summary>
	/// Maps string keys to long amounts. Newtonsoft writes a dictionary as a JSON object, so each
	/// key becomes a property name under "jackpot_pots".
	/// </summary>
	[JsonProperty("jackpot_pots")]	
	public System.Collections.Generic.Dictionary<string,long> jackpotPots
	{
		get;
		set;
	}

	[JsonProperty("jackpot_last_wins")]	
	public System.Collections.Generic.Dictionary<string,long> jackpotLastWins
	{
		get;
		set;
	}

	#endregion Jackpot

	#region BuriedTreasure

	[JsonProperty("buried_treasure")]	
	public string sBuriedTreasureStatus
	{
		get;
		set;
	}

	/// <summary>
	/// Like pbet and sd_qual_bet, this value is nullable so it can stay unset. With default
	/// serializer settings, a null is written as a JSON null, not left out.
	/// </summary>
	[JsonProperty("bt_qual_bet")]	
	public bool? bBuriedTreasureQualifiedBet
	{
		get;
		set;
	}

	#endregion BuriedTreasure

	#region ChipDrop

	[JsonProperty("shell_drop")]	
	public string sShellDropStatus
	{
		get;
		set;
	}

	[JsonProperty("sd_qual_bet")]	
	public bool? bShellDropQualifiedBet
	{
		get;
		set;
	}

	#endregion ChipDrop

	#region Challenges
	
	[JsonProperty("challenges")]
	public string sChallengesStatus
	{
		get;
		set;
	}
	
	/// <summary>
	/// A nullable int written under "challenge_progress", which stays null when no value is set.
	/// </summary>
	[JsonProperty("challenge_progress")]
	public int? bChallengeProgressPercent
	{
		get;
		set;
	}
	
	#endregion Challenges

	#region Tournament

	/// <summary>
	/// The tournament id, place and seconds are nullable ints, so each can be left null on its own.
	/// </summary>
	[JsonProperty("tournament_id")]
	public int? bTournamentID
	{
		get;
		set;
	}
	
	[JsonProperty("tournament_place")]
	public int? iTournamentRank
	{
		get;
		set;
	}
	
	[JsonProperty("tournament_sec")]
	public int? iTournamentSecondsRemaining
	{
		get;
		set;
	}
	
	[JsonProperty("tournament_state")]
	public string sTournamentState
	{
		get;
		set;
	}
	
	[JsonProperty("tournament_panel")]
	public string sTournamentPanelState
	{
		get;
		set;
	}
	#endregion Tournament
}
