/*
 * Decides whether a win can be celebrated by asking the inherited GetPayoutThreshold for the bet
 * and win, reading zero as no celebration.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
#region HydraGPlusSlotCelebrations class
public class HydraGPlusSlotCelebrations : HydraSlotCelebrations
{

	#region HydraGPlusSlotCelebrations() method
	public HydraGPlusSlotCelebrations(bool showingCash) : base(showingCash)
	{
	}
	#endregion
	
	
	#region IsCelebrationPossible() method
	public virtual bool IsCelebrationPossible(long betAmount, long winAmount)
	{
		// Any nonzero threshold, including a negative one, counts as possible.
		return (GetPayoutThreshold(betAmount, winAmount) != 0);
	}
	#endregion
	
}
#endregion HydraGPlusSlotCelebrations class

} // namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
