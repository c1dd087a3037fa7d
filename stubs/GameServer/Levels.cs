// This is the game's server stand-in (stubs/GameServer): not the game's own server, a plain
// local server that lets the client run.
using System;
using System.Collections.Generic;

namespace GameServer
{
	/// <summary>
	/// The level rules: the experience each level ends at, what reaching a level pays, and the
	/// experience a spin earns.
	/// </summary>
	public static class Levels
	{
		/// <summary>
		/// Experience is counted from the start; level L ends when it reaches 100 * L * L.
		/// </summary>
		public static long MaxXp(int level)
		{
			return 100L * level * level;
		}

		public static long BonusCredits(int level)
		{
			return 10000L * level;
		}

		public static long DailyBonusCredits(int level)
		{
			return 20000L + 1000L * level;
		}

		public static long FriendBonusCredits(int level)
		{
			return 8000L;
		}

		/// <summary>
		/// The largest bet per line the level allows.
		/// </summary>
		public static long MaxDenominationAmount(int level)
		{
			return 5000L * level;
		}

		/// <summary>
		/// One experience point per 1000 credits bet (at least one for any bet), times the running
		/// experience multiplier.
		/// </summary>
		public static long XpForBet(long bet, int multiplier)
		{
			if(bet <= 0)
				return 0;

			return Math.Max(1, bet / 1000) * Math.Max(1, multiplier);
		}

		/// <summary>
		/// The minimum awards of the level-up pick'em, growing with the level.
		/// </summary>
		public static List<long> PickemAwards(int level)
		{
			int[] factors = new int[] { 1, 3, 10, 20, 33, 40 };
			List<long> awards = new List<long>();
			foreach(int factor in factors)
			{
				awards.Add(1000L * level * factor);
			}
			return awards;
		}
	}
}
