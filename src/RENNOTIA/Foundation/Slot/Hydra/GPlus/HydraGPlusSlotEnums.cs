using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
#region HydraGPlusSlotEnums class
public class HydraGPlusSlotEnums
{

	#region Constants
	// Reels
	public const int REEL_SET_MAIN	= 0;
	/// <summary>
	/// Reel set indices are sequential from zero, each derived from the previous one to keep them
	/// contiguous.
	/// </summary>
	public const int REEL_SET_FREE	= REEL_SET_MAIN + 1;
	
	/// <summary>
	/// REEL_SET_COUNT stays one past the last reel set, here 2, so it can size arrays indexed by
	/// these constants.
	/// </summary>
	public const int REEL_SET_COUNT	= REEL_SET_FREE + 1;
	
	// Bonus IDs
	public const int BONUS_FREE_SPINS			= 92;	// Free Spins Bonus
	/// <summary>
	/// Bonus IDs run consecutively from 92 to 99 and must stay distinct.
	/// </summary>
	public const int BONUS_TRANS_IN				= 93;	// Transition In
	public const int BONUS_TRANS_OUT			= 94;	// Transition Out
	public const int BONUS_RETRIGGER			= 95;	// Free Spin Retrigger Bonus
	public const int BONUS_TALLY					= 96;	// Free Spins Tally Bonus
	public const int BONUS_CLICK_TO_CONTINUE	= 97;	// Click To Continue Bonus
	public const int BONUS_FIVE_OF_A_KIND		= 98;	// Free Spins Win Two Copies of Five of a Kind
	public const int BONUS_AFTER_TRANSITION		= 99;	// Return From Transition
	#endregion
}
#endregion HydraGPlusSlotEnums class

} // namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
