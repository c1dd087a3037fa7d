/*
 * Shared integer constants for the Monopoly Party Train slot: reel-set selectors, grid size, and
 * identifiers for bonuses, symbols, board squares, zones and pick'em prizes. Each group is a run
 * of consecutive indices starting at zero, and most end with a COUNT value that can size arrays or
 * bound loops. The board groups line up with each other: each of the four railroad zones spans ten
 * board squares, and the zone indices match the party train effect indices.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// Holds only compile-time constants, which callers read through the class name. With no access
	/// modifier, it is internal.
	/// </summary>
	class MonopolyPartyTrainSlotEnums
	{
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;

		/// <summary>
		/// Effect indices 0 to 3 follow the same order as ZONE_SHORTLINE through ZONE_BNO, so one
		/// index can pick both a railroad zone and its effect.
		/// </summary>
		public const int PARTY_TRAIN_EFFECT_SHORTLINE = 0;
		public const int PARTY_TRAIN_EFFECT_READING = 1;
		public const int PARTY_TRAIN_EFFECT_PENNSYLVANIA = 2;
		public const int PARTY_TRAIN_EFFECT_BNO = 3;
		public const int PARTY_TRAIN_EFFECT_COUNT = 4;

		/// <summary>
		/// The visible grid is 5 by 5, giving 25 symbol positions.
		/// </summary>
		public const int NUM_REELS = 5;
		public const int NUM_ROWS  = 5;

		public const int MAX_NUM_UTILITY_PICKS = 5;

		/// <summary>
		/// Identifiers 0 to 9 are the board-square features, and BONUS_ID_MOVE_FEATURE_COUNT closes
		/// that range, so any ID below 10 is one of them.
		/// </summary>
		public const int BONUS_ID_CHANCE            = 0;
		public const int BONUS_ID_ELECTRIC_COMPANY  = 1;
		public const int BONUS_ID_WATER_WORKS       = 2;
		public const int BONUS_ID_BOARD_WALK        = 3;
		public const int BONUS_ID_PARK_PLACE        = 4;
		public const int BONUS_ID_GO_CORNER         = 5;
		public const int BONUS_ID_GO_TO_JAIL_CORNER = 6;
		public const int BONUS_ID_FREE_PARKING_CORNER = 7;
		public const int BONUS_ID_JUST_VISITING_CORNER = 8;
		public const int BONUS_ID_COMMUNITY_CHEST   = 9;
		public const int BONUS_ID_MOVE_FEATURE_COUNT = 10;
		/// <summary>
		/// Shares the value 10 with the move-feature count, so it sits just past that range and
		/// before the free-spins identifiers 11 to 14.
		/// </summary>
		public const int BONUS_ID_MOOOVE_FEATURE = BONUS_ID_MOVE_FEATURE_COUNT;
		public const int BONUS_ID_FREE_SPINS_CHANCE = 11;
		public const int BONUS_ID_FREE_SPINS_COMM_CHEST = 12;
		public const int BONUS_ID_FREE_SPINS_CHARACTER_PICKEM = 13;
		public const int BONUS_ID_FREE_SPINS        = 14;

		/// <summary>
		/// Wild is 0, the letter symbols are 1 to 9 and bonus is 10, so SYMBOL_COUNT of 11 covers
		/// every symbol as an array size.
		/// </summary>
		public const int SYMBOL_WILD  = 0;
		public const int SYMBOL_A     = 1;
		public const int SYMBOL_B     = 2;
		public const int SYMBOL_C     = 3;
		public const int SYMBOL_D     = 4;
		public const int SYMBOL_E     = 5;
		public const int SYMBOL_F     = 6;
		public const int SYMBOL_G     = 7;
		public const int SYMBOL_H     = 8;
		public const int SYMBOL_I     = 9;
		public const int SYMBOL_BONUS = 10;
		public const int SYMBOL_COUNT = 11;

		/// <summary>
		/// Board squares run from 0 to 39 and start at the Shortline railroad rather than Go, which
		/// is 5. Each railroad sits at a multiple of ten: 0, 10, 20 and 30.
		/// </summary>
		public const int BOARD_LOCATION_SHORTLINE_RR      = 0;
		public const int BOARD_LOCATION_CHANCE3           = 1;
		public const int BOARD_LOCATION_PARK_PLACE        = 2;
		public const int BOARD_LOCATION_LUXURY_TAX        = 3;
		public const int BOARD_LOCATION_BOARDWALK         = 4;
		public const int BOARD_LOCATION_GO                = 5;
		public const int BOARD_LOCATION_MEDDITERRANEAN    = 6;
		public const int BOARD_LOCATION_CHEST1            = 7;
		public const int BOARD_LOCATION_BALTIC            = 8;
		public const int BOARD_LOCATION_INCOME_TAX        = 9;
		public const int BOARD_LOCATION_READING_RR        = 10;
		public const int BOARD_LOCATION_ORIENTAL          = 11;
		public const int BOARD_LOCATION_CHANCE1           = 12;
		public const int BOARD_LOCATION_VERMONT           = 13;
		public const int BOARD_LOCATION_CONNETICUIT       = 14;
		public const int BOARD_LOCATION_JAIL              = 15;
		public const int BOARD_LOCATION_ST_CHARLES        = 16;
		public const int BOARD_LOCATION_ELECTRIC          = 17;
		public const int BOARD_LOCATION_STATES            = 18;
		public const int BOARD_LOCATION_VIRGINIA          = 19;
		public const int BOARD_LOCATION_PENNSYLVANIA_RR   = 20;
		public const int BOARD_LOCATION_ST_JAMES          = 21;
		public const int BOARD_LOCATION_CHEST2            = 22;
		public const int BOARD_LOCATION_TENNESSEE         = 23;
		public const int BOARD_LOCATION_NY_AVE            = 24;
		public const int BOARD_LOCATION_PARKING           = 25;
		public const int BOARD_LOCATION_KENTUCKY          = 26;
		public const int BOARD_LOCATION_CHANCE2           = 27;
		public const int BOARD_LOCATION_INDIANA           = 28;
		public const int BOARD_LOCATION_ILLINOIS          = 29;
		public const int BOARD_LOCATION_B_AND_O_RR        = 30;
		public const int BOARD_LOCATION_ATLANTIC          = 31;
		public const int BOARD_LOCATION_VENTNOR           = 32;
		public const int BOARD_LOCATION_WATER             = 33;
		public const int BOARD_LOCATION_MARVIN            = 34;
		public const int BOARD_LOCATION_GO_TO_JAIL        = 35;
		public const int BOARD_LOCATION_PACIFIC           = 36;
		public const int BOARD_LOCATION_NC_AVE            = 37;
		public const int BOARD_LOCATION_CHEST3            = 38;
		public const int BOARD_LOCATION_PENNSYLVANIA_AVE  = 39;
		public const int BOARD_LOCATION_COUNT             = 40;

		/// <summary>
		/// ZONE_BASE_BOARD equals PARTY_TRAIN_EFFECT_COUNT, the first index past the four railroad
		/// zones.
		/// </summary>
		public const int ZONE_SHORTLINE  = 0;
		public const int ZONE_READING    = 1;
		public const int ZONE_PENNSYLVANIA = 2;
		public const int ZONE_BNO        = 3;
		public const int ZONE_BASE_BOARD = 4;
		public const int ZONE_COUNT      = 5;

		/// <summary>
		/// Each zone covers the ten squares that start at its railroad, so a square's zone equals
		/// its index divided by 10. For example, square 23 (Tennessee) gives 23 / 10 = 2, the
		/// Pennsylvania zone.
		/// </summary>
		public const int RAILROAD_ZONE_SHORTLINE_MIN     = 0;
		public const int RAILROAD_ZONE_SHORTLINE_MAX     = 9;
		public const int RAILROAD_ZONE_READING_MIN       = 10;
		public const int RAILROAD_ZONE_READING_MAX       = 19;
		public const int RAILROAD_ZONE_PENNSYLVANIA_MIN  = 20;
		public const int RAILROAD_ZONE_PENNSYLVANIA_MAX  = 29;
		public const int RAILROAD_ZONE_BNO_MIN           = 30;
		public const int RAILROAD_ZONE_BNO_MAX           = 39;

		/// <summary>
		/// Nine prize kinds, 0 to 8, cover credits, multipliers, wild reels, free spins and board
		/// moves, and the count value of 9 bounds them.
		/// </summary>
		public const int PICKEM_PRIZE_TYPE_CREDITS = 0;
		public const int PICKEM_PRIZE_TYPE_MULTIPLIER = 1;
		public const int PICKEM_PRIZE_TYPE_AWARD_ALL = 2;
		public const int PICKEM_PRIZE_TYPE_TOTAL = 3;
		public const int PICKEM_PRIZE_TYPE_WILD_REEL = 4;
		public const int PICKEM_PRIZE_TYPE_TWO_WILD_REEL = 5;
		public const int PICKEM_PRIZE_TYPE_FREE_SPINS = 6;
		public const int PICKEM_PRIZE_TYPE_GO_TO_NEAREST_RR = 7;
		public const int PICKEM_PRIZE_TYPE_GO_TO_BOARDWALK = 8;
		public const int PICKEM_PRIZE_TYPE_COUNT = 9;
	}
}
