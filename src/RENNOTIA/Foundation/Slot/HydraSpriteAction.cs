using System;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base for timed steps run on a HydraSprite. The sprite is kept in Parent when the step
	/// begins, so the subclasses' FireAction, UpdateAction and EndAction take no argument.
	/// </summary>
	public abstract class HydraSpriteAction : HydraAction
	{
		protected HydraSprite Parent;

		protected abstract void FireAction();
		protected abstract void UpdateAction();
		protected abstract void EndAction();

		public HydraSpriteAction(float fStartTime, float fDuration)
			: base(fStartTime, fDuration)
		{
		}

		public override sealed void BeginAction(object pParent)
		{
			if (!(pParent is HydraSprite))
			{
				throw new Exception("This action requires a HydraSprite.");
			}

			Parent = pParent as HydraSprite;
			this.FireAction();
		}

		public override sealed void ContinueAction(object pParent)
		{
			this.UpdateAction();
		}

		public override sealed void FinishAction(object pParent)
		{
			this.EndAction();
		}
	}
}
