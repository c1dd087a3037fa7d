/*
 * Wraps a particle system in a sprite whose start, stop and kill are all queued at a given time.
 */
using System;
using Object = System.Object;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementParticleSystem : HydraPaychartElement
    {
        public HydraPaychartElementParticleSystem(PhantomParticleSystem particle)
        {

            if (particle != null)
            {
                sprite = new PhantomSprite(particle);
                sprite.SetMidPosition(rect.Center());
            }

        }

        public override void StartAnimating(float ftime)
        {
            base.StartAnimating(ftime);
            if (sprite != null)
            {
                sprite.QueueStartAnimation(ftime);
            }
        }

        public override void StopAnimating(float ftime)
        {
            base.StopAnimating(ftime);
            if (sprite != null)
            {
                sprite.QueueStopAnimation(ftime);
            }
        }

        public override void ChangeCurrentPage(Int32 newPage)
        {
            base.ChangeCurrentPage(newPage);
            Single ftime = PhantomUtil.PhantomGetTimeMS();
            // Leaving the element's page kills its particles unless it is shown on all pages.
            if (bShowOnAllPages == false && iCurrentPage != page)
            {
                if (sprite != null)
                {
                    sprite.QueueKillParticles(ftime);
                }
            }
        }

        /// <summary>
        /// Overrides the empty base hook so callers can clear particles without knowing the element
        /// type.
        /// </summary>
        public override void KillParticles(float ftime)
        {
            if (sprite != null)
            {
                sprite.QueueKillParticles(ftime);
            }
        }

    }
}
