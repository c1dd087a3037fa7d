/*
 * Named integer ids for the Twister slot: bonus states and sub-states, symbols, reel sets, spinner
 * results, silhouettes, colors and screen coordinate slots. TwisterMathClass uses REEL_SET_MAIN
 * and REEL_SET_FREE to index its reel-probability sets, and SYMBOL_SPINNER to strip spinners from
 * the third main reel. Each group counts up from zero, and a group's COUNT value is one past its
 * last id, so it can size arrays.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Twister
{
	public class TwisterSlotEnums
	{
		// bonus states
		public const int BONUS_FREE_SPINS_INTRO			= 0;
		public const int BONUS_FREE_SPINS				= 1;
		public const int BONUS_FREE_SPINS_OUTRO 		= 2;
		public const int BONUS_FREE_SPINS_POSTFS_DELAY 	= 3;
		public const int BONUS_SPINNER_SILHOUETTE		= 4;
		public const int BONUS_FULL_REEL_WILD			= 5;
		public const int BONUS_FREE_SPINS_PREFS_DELAY 	= 6;
		
		// state sub-states
		public const int SUBSTATE_FREE_SPINS_INTRO_INITIAL	= 0;
		public const int SUBSTATE_FREE_SPINS_INTRO_DELAY	= 1;
		
		// symbols
		public const int SYMBOL_WILD				= 0;
		public const int SYMBOL_A					= 1;
		public const int SYMBOL_B					= 2;
		public const int SYMBOL_C					= 3;
		public const int SYMBOL_D					= 4;
		public const int SYMBOL_E					= 5;
		public const int SYMBOL_F					= 6;
		public const int SYMBOL_G					= 7;
		public const int SYMBOL_H					= 8;
		public const int SYMBOL_I					= 9;
		public const int SYMBOL_J					= 10;
		public const int SYMBOL_K					= 11;
		public const int SYMBOL_L					= 12;
		/// <summary>
		/// TwisterMathClass removes every SYMBOL_SPINNER entry from main reel index 2 to build its
		/// spinner-free strip; for example, a 40-stop strip holding 3 spinners yields a 37-entry
		/// strip.
		/// </summary>
		public const int SYMBOL_SPINNER				= 13;
		public const int SYMBOL_BONUS				= 14;
		public const int SYMBOL_COUNT				= 15;
		
		// reel sets
		public const int REEL_SET_MAIN		= 0;
		/// <summary>
		/// These ids index iReelProbs in TwisterMathClass, whose outer array has length 2 to match
		/// REEL_SET_COUNT, so adding a reel set means changing both.
		/// </summary>
		public const int REEL_SET_FREE		= 1;
		public const int REEL_SET_COUNT		= 2;
		
		// spinner
		public const int SPINNER_RIGHT_FOOT_BLUE	= 0;
		public const int SPINNER_RIGHT_FOOT_GREEN	= 1;
		public const int SPINNER_RIGHT_FOOT_RED		= 2;
		public const int SPINNER_RIGHT_FOOT_YELLOW	= 3;
		
		public const int SPINNER_LEFT_FOOT_BLUE		= 4;
		public const int SPINNER_LEFT_FOOT_GREEN	= 5;
		public const int SPINNER_LEFT_FOOT_RED		= 6;
		public const int SPINNER_LEFT_FOOT_YELLOW	= 7;
		
		public const int SPINNER_LEFT_HAND_BLUE		= 8;
		public const int SPINNER_LEFT_HAND_GREEN	= 9;
		public const int SPINNER_LEFT_HAND_RED		= 10;
		public const int SPINNER_LEFT_HAND_YELLOW	= 11;
		
		public const int SPINNER_RIGHT_HAND_BLUE	= 12;
		public const int SPINNER_RIGHT_HAND_GREEN	= 13;
		public const int SPINNER_RIGHT_HAND_RED		= 14;
		public const int SPINNER_RIGHT_HAND_YELLOW	= 15;
		public const int SPINNER_COUNT				= 16;
		
		public const int SILHOUETTE_RIGHT_FOOT		= 0;
		public const int SILHOUETTE_LEFT_FOOT		= 1;
		public const int SILHOUETTE_LEFT_HAND		= 2;
		public const int SILHOUETTE_RIGHT_HAND		= 3;
		
		public const int COLOR_BLUE					= 0;
		public const int COLOR_GREEN				= 1;
		public const int COLOR_RED					= 2;
		public const int COLOR_YELLOW				= 3;
		public const int COLOR_COUNT				= 4;
		
		/// <summary>
		/// Coordinate slots list limbs as right foot, right hand, left hand, left foot, and colors
		/// as blue, yellow, green, red. This differs from the SILHOUETTE_ and COLOR_ orders, so
		/// these ids can't be derived from a spinner id with the same arithmetic.
		/// </summary>
		public const int COORDS_PayglassLogo			= 0;
		public const int COORDS_Payglass5				= 1;
		public const int COORDS_Payglass4				= 2;
		public const int COORDS_Payglass3				= 3;
		public const int COORDS_Payglass2				= 4;
		public const int COORDS_Payglass1				= 5;
		public const int COORDS_Spinner					= 6;
		public const int COORDS_Spinner_Axis			= 7;
		public const int COORDS_RightFoot_Blue			= 8;
		public const int COORDS_RightFoot_Yellow		= 9;
		public const int COORDS_RightFoot_Green			= 10;
		public const int COORDS_RightFoot_Red			= 11;
		public const int COORDS_RightHand_Blue			= 12;
		public const int COORDS_RightHand_Yellow		= 13;
		public const int COORDS_RightHand_Green			= 14;
		public const int COORDS_RightHand_Red			= 15;
		public const int COORDS_LeftHand_Blue			= 16;
		public const int COORDS_LeftHand_Yellow			= 17;
		public const int COORDS_LeftHand_Green			= 18;
		public const int COORDS_LeftHand_Red			= 19;
		public const int COORDS_LeftFoot_Blue			= 20;
		public const int COORDS_LeftFoot_Yellow			= 21;
		public const int COORDS_LeftFoot_Green			= 22;
		public const int COORDS_LeftFoot_Red			= 23;
		/// <summary>
		/// Reel slots run in reverse, with reel 5 at 24 and reel 1 at 28.
		/// </summary>
		public const int COORDS_Reel_5					= 24;
		public const int COORDS_Reel_4					= 25;
		public const int COORDS_Reel_3					= 26;
		public const int COORDS_Reel_2					= 27;
		public const int COORDS_Reel_1					= 28;
		public const int COORDS_Symbol_1				= 29;
		public const int COORDS_Popup_ChangeBet			= 30;
		public const int COORDS_BTN_No 					= 31;
		public const int COORDS_BTN_Yes 				= 32;
		public const int COORDS_COUNT					= 33;
	}
}
