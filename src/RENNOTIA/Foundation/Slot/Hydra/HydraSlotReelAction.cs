/*
 * Base for timed actions that run on a HydraSlotReel. It turns the untyped begin, continue and
 * finish calls into typed FireAction, UpdateAction and EndAction hooks. The untyped methods are
 * sealed, so subclasses can only implement the typed hooks.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public abstract class HydraSlotReelAction : HydraAction
    {
        protected abstract void FireAction(HydraSlotReel pParent);
        protected abstract void UpdateAction(HydraSlotReel pParent);
        protected abstract void EndAction(HydraSlotReel pParent);

        public HydraSlotReelAction(float fStartTime, float fDuration)
            : base(fStartTime, fDuration)
        {

        }

        public override sealed void BeginAction(object pParent)
        {
            // IsAssignableFrom accepts HydraSlotReel and any subclass; a null parent fails
            // earlier, at GetType.
            if (!typeof(HydraSlotReel).IsAssignableFrom(pParent.GetType()))
            {
                throw new Exception("This action requires a HydraSlotReel or subClass derived from.");
            }

            this.FireAction(pParent as HydraSlotReel);
        }

        public override sealed void ContinueAction(object pParent)
        {
            // Only BeginAction checks the type; `as` turns any other parent into null here and in
            // FinishAction.
            this.UpdateAction(pParent as HydraSlotReel);
        }

        public override sealed void FinishAction(object pParent)
        {
            this.EndAction(pParent as HydraSlotReel);
        }
    }
}
