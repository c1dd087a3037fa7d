/*
 * Makes a paychart symbol animate while the pointer is over it or pressing it, with an optional
 * particle effect. Update polls the button each frame and calls StartAnimating or StopAnimating,
 * so StopAnimating also runs on every frame the symbol is not hovered. A flag lets the particle
 * start once per hover and rearms it on stop.
 */
using System;
using Object = System.Object;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartAnimatingSymbol : HydraPaychartElementAnimatingTileMap
    {
        protected HydraPhantomButton button;
        protected PhantomSprite particle;
        protected Boolean bHavePlayedParticleThisMO;

        /// <summary>
        /// Base gets null, so it builds no sprite, and rect is still the zero rect, so the button
        /// and symbol sit at its center until SetRect is called.
        /// </summary>
        public HydraPaychartAnimatingSymbol(PhantomSprite symbol) : base(null)
        {
            button = new HydraPhantomButton(rect, rect.Center());

            if (symbol != null)
            {
                sprite = symbol;
                sprite.SetMidPosition(rect.Center());
            }

        }

        public virtual void AddParticleToAnimatingSymbol(NewPhantomParticleSystem myParticle)
        {
            if (myParticle != null)
            {
                particle = new PhantomSprite(myParticle);
                particle.SetMidPosition(rect.Center());
            }
        }

        public override void SetRect(PhantomRect rect)
        {
            base.SetRect(rect);
            // base.SetRect has already recentered the sprite; this moves the button's hit area to
            // the new rect.
            button.SetMORect(rect);


            if (particle != null)
            {
                particle.SetMidPosition(rect.Center());
            }
        }

        public override void Update()
        {
            var fTime = PhantomUtil.PhantomGetTimeMS();
            button.Update();
            if (button.IsBeingMousedOver() || button.IsBeingClicked())
            {
                StartAnimating(fTime);
            }
            else
            {
                StopAnimating(fTime);
            }
            if (particle != null)
            {
                particle.Update();
            }
            base.Update();
        }

        public override void Draw()
        {
            base.Draw();
            if (particle != null)
            {
                particle.Draw();
            }
        }

        public override void StartAnimating(float ftime)
        {
            // Restarting only after the sprite's queued actions are complete keeps the per-frame
            // hover calls from requeueing the animation while it plays.
            if (sprite != null && sprite.ActionsComplete())
            {
                base.StartAnimating(ftime);
            }

            if (particle != null && !bHavePlayedParticleThisMO)
            {
                particle.QueueStartAnimation(ftime);
                bHavePlayedParticleThisMO = true;
            }
        }

        public override void StopAnimating(float ftime)
        {
            base.StopAnimating(ftime);
            if (sprite != null)
            {
                // Tile 0 is shown while idle.
                sprite.SetCurrentTile(0);
            }
            if (particle != null)
            {
                particle.QueueKillParticles(ftime);
                bHavePlayedParticleThisMO = false;
            }
        }

        public override void ChangeCurrentPage(int newPage)
        {
            base.ChangeCurrentPage(newPage);
            var ftime = PhantomUtil.PhantomGetTimeMS();
            // Leaving this element's page stops the animation and kills the particle.
            if (iCurrentPage != page)
            {
                StopAnimating(ftime);
            }
        }
    }
}
