using System;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base for timed steps queued on a HydraSymbol (AddHydraActionToQueue). The symbol runs its
	/// queue every time it updates.
	/// </summary>
	public abstract class HydraSymbolAction : HydraAction
	{
		protected abstract void FireAction(HydraSymbol pParent);
		protected abstract void UpdateAction(HydraSymbol pParent);
		protected abstract void EndAction(HydraSymbol pParent);

		public HydraSymbolAction(float fStartTime, float fDuration)
			: base(fStartTime, fDuration)
		{
		}

		public override sealed void BeginAction(object pParent)
		{
			if (!(pParent is HydraSymbol))
			{
				throw new Exception("This action requires a HydraSymbol or a class derived from it.");
			}

			this.FireAction(pParent as HydraSymbol);
		}

		public override sealed void ContinueAction(object pParent)
		{
			this.UpdateAction(pParent as HydraSymbol);
		}

		public override sealed void FinishAction(object pParent)
		{
			this.EndAction(pParent as HydraSymbol);
		}
	}
}
