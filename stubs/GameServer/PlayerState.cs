// This is the game's server stand-in (stubs/GameServer): not the game's own server, a plain
// local server that lets the client run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace GameServer
{
	/// <summary>
	/// A running timed promotion of the player.
	/// </summary>
	public class Promotion
	{
		public string Key;
		public DateTime Ends;
		public int DurationSeconds;
		public int Multiplier;
		public int LevelModulus;
		public string Bundle;

		/// <summary>
		/// The bundle of the promotion's popup, and whether the popup was sent.
		/// </summary>
		public string Popup;
		public bool PopupSent;
	}

	/// <summary>
	/// A QA test step result the client reported.
	/// </summary>
	public class TestResult
	{
		public string TestName;
		public string Hash;
		public int ActionId;
		public string Action;
		public int GameId;
		public string Result;
		public string Description;
	}

	/// <summary>
	/// The player kept in memory: bankroll, experience, level, rubies, unlocks, settings and the
	/// rest of what the client's requests change.
	/// </summary>
	public class PlayerState
	{
		public const long StartingCredits = 1000000;
		public const long StartingRubiesMax = 20;
		public const long UnlockDurationSeconds = 3600;

		public int PlayerId;
		public string DeviceUuid = string.Empty;
		public string FacebookId = string.Empty;
		public DateTime Created;

		public long Credits;
		public long Experience;
		public int Level;
		public int LevelTrack;
		public int TotalLifetimeSpins;
		public bool SoundOn;

		public long RubiesTotal;
		public long RubiesMax;
		public long LifetimeRubyUnlocks;
		public long FifoUnlockDuration;

		public int PurchaseCount;
		public int TotalSpent;
		public int GiftIdCount;

		public bool CheatsEnabled;
		public bool ExceptionLog;

		/// <summary>
		/// The length of the double experience promotion a new player starts with.
		/// </summary>
		public int XpPromotionSeconds = 3600;

		/// <summary>
		/// Game ID to the end of its timed unlock.
		/// </summary>
		public Dictionary<int, DateTime> Unlocks = new Dictionary<int, DateTime>();

		public Dictionary<string, string> Settings = new Dictionary<string, string>();
		public Dictionary<string, string> AbTests = new Dictionary<string, string>();
		public Dictionary<string, Promotion> Promotions = new Dictionary<string, Promotion>();

		/// <summary>
		/// The minimum awards of a level-up pick'em not yet collected; null when none waits.
		/// </summary>
		public List<long> PendingPickem;

		/// <summary>
		/// The tournament the score belongs to, and the score (credits won in it).
		/// </summary>
		public long TournamentId = -1;
		public long TournamentScore;

		/// <summary>
		/// The promo (preview) slot offer: its game (0 until the server picks one), its end, the
		/// player's status in it ("not_enrolled", "enrolled", "completed") and the spins made on it.
		/// </summary>
		public int PromoGameId;
		public DateTime PromoEnds;
		public string PromoStatus = "not_enrolled";
		public int PromoSpins;

		/// <summary>
		/// The buried treasure ("prize_vault") and chip drop meters on the starting game.
		/// </summary>
		public int BuriedTreasureProgress;
		public int ChipDropProgress;

		public List<TestResult> TestResults = new List<TestResult>();

		/// <summary>
		/// Analytics events received, newest last (event name and payload).
		/// </summary>
		public List<KeyValuePair<string, string>> AnalyticsEvents = new List<KeyValuePair<string, string>>();

		public PlayerState(int playerId, DateTime now)
		{
			PlayerId = playerId;
			Reset(now);
		}

		/// <summary>
		/// A new account's state; the IDs that name the player stay.
		/// </summary>
		public void Reset(DateTime now)
		{
			Created = now;
			Credits = StartingCredits;
			Experience = 0;
			Level = 1;
			LevelTrack = 0;
			TotalLifetimeSpins = 0;
			SoundOn = true;
			RubiesTotal = 0;
			RubiesMax = StartingRubiesMax;
			LifetimeRubyUnlocks = 0;
			FifoUnlockDuration = UnlockDurationSeconds;
			PurchaseCount = 0;
			TotalSpent = 0;
			GiftIdCount = 0;
			CheatsEnabled = false;
			ExceptionLog = false;
			Unlocks.Clear();
			Settings.Clear();
			PendingPickem = null;
			TournamentId = -1;
			TournamentScore = 0;
			PromoGameId = 0;
			PromoStatus = "not_enrolled";
			PromoSpins = 0;
			BuriedTreasureProgress = 0;
			ChipDropProgress = 0;

			AbTests.Clear();
			AbTests["TimedPromotion"] = "A";
			AbTests["BetTrack"] = "0";

			StartPromotions(now);
		}

		/// <summary>
		/// A new player starts with XpPromotionSeconds of double experience.
		/// </summary>
		public void StartPromotions(DateTime now)
		{
			Promotions.Clear();
			Promotions["xp_multiplier"] = new Promotion { Key = "xp_multiplier", Ends = now.AddSeconds(XpPromotionSeconds), DurationSeconds = XpPromotionSeconds, Multiplier = 2, LevelModulus = 0, Bundle = "TPSXPMultiplier.unity3d", Popup = "TPSXPMultiplierPopup.unity3d" };
		}

		/// <summary>
		/// Sets a public field of simple type from its text (e.g. "FifoUnlockDuration", "20"); false
		/// when there is no such field or the text does not fit it.
		/// </summary>
		public bool Set(string field, string value)
		{
			FieldInfo info = GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
			if(info == null)
				return false;

			try
			{
				info.SetValue(this, Convert.ChangeType(value, info.FieldType, CultureInfo.InvariantCulture));
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		public int SecondsOfPlayRemaining(int gameId, DateTime now)
		{
			DateTime ends;
			if(!Unlocks.TryGetValue(gameId, out ends))
				return 0;

			double seconds = (ends - now).TotalSeconds;
			return seconds > 0 ? (int)Math.Ceiling(seconds) : 0;
		}

		/// <summary>
		/// Drops promotions that have ended.
		/// </summary>
		public void ExpirePromotions(DateTime now)
		{
			List<string> ended = new List<string>();
			foreach(KeyValuePair<string, Promotion> entry in Promotions)
			{
				if(entry.Value.Ends <= now)
					ended.Add(entry.Key);
			}
			foreach(string key in ended)
			{
				Promotions.Remove(key);
			}
		}

		/// <summary>
		/// The promotions are for the players in a group of the "TimedPromotion" test, not in its
		/// control group, as the client reads the groups.
		/// </summary>
		public bool InPromotionGroup()
		{
			string group;
			return AbTests.TryGetValue("TimedPromotion", out group)
				&& Array.IndexOf(new string[] { "", "0", "false", "off", "control" }, group.Trim().ToLowerInvariant()) < 0;
		}

		public int XpMultiplier(DateTime now)
		{
			Promotion promotion;
			if(InPromotionGroup() && Promotions.TryGetValue("xp_multiplier", out promotion) && promotion.Ends > now)
				return Math.Max(1, promotion.Multiplier);

			return 1;
		}
	}
}
