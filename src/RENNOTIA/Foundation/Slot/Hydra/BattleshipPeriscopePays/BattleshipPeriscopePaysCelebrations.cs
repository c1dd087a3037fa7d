/*
 * Feeds the base celebration logic one counter-loop sample and one stinger sample, both supplied
 * to the constructor, and returns them at every celebration level.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BattleshipPeriscopePays
{
	public class BattleshipPeriscopePaysCelebrations : HydraSlotCelebrations
	{
		PhantomSample pSample_BaseGameStinger;
		PhantomSample pSample_BaseGameCounterLoop;

		public BattleshipPeriscopePaysCelebrations (bool bShowAsCash, PhantomSample baseGameCounterLoop, PhantomSample baseGameStinger) : base( bShowAsCash )
		{
			pSample_BaseGameCounterLoop = baseGameCounterLoop;
			pSample_BaseGameStinger = baseGameStinger;
		}

		/// <summary>
		/// iCelebrationLevel is ignored, so every level plays the same loop and stinger.
		/// </summary>
		protected override PhantomSample GetCounterLoop( int iCelebrationLevel )
		{
			return pSample_BaseGameCounterLoop;
		}

		protected override PhantomSample GetStinger( int iCelebrationLevel )
		{
			return pSample_BaseGameStinger;
		}
	}
}
