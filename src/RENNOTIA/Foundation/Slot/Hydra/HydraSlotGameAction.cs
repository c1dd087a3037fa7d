/*
 * Turns the untyped parent that HydraAction hands to its begin, continue and finish steps into a
 * HydraReelSlotGame for subclasses; the type is checked only on begin.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Base for steps that run on a HydraReelSlotGame. Subclasses receive the parent already cast.
	/// </summary>
	public abstract class HydraSlotGameAction : HydraAction
	{
		protected abstract void FireAction(HydraReelSlotGame pParent);
		protected abstract void UpdateAction(HydraReelSlotGame pParent);
		protected abstract void EndAction(HydraReelSlotGame pParent);

		public HydraSlotGameAction(float fStartTime, float fDuration)
			: base(fStartTime, fDuration)
		{
		}

		/// <summary>
		/// Sealed, so a subclass cannot skip the type check.
		/// </summary>
		public override sealed void BeginAction(object pParent)
		{
			if (!(pParent is HydraReelSlotGame))
			{
				throw new Exception("This action requires a HydraReelSlotGame or a class derived from it.");
			}

			this.FireAction(pParent as HydraReelSlotGame);
		}

		public override sealed void ContinueAction(object pParent)
		{
			// Not rechecked here; if the parent is not a HydraReelSlotGame, the cast passes null
			// on.
			this.UpdateAction(pParent as HydraReelSlotGame);
		}

		public override sealed void FinishAction(object pParent)
		{
			this.EndAction(pParent as HydraReelSlotGame);
		}
	}
}
