/*
 * Wraps an animating tile map in a sprite centered on the zero rect. StartAnimating queues
 * playback at the given time, while StopAnimating halts the tile map directly instead of queueing
 * it.
 */
using System;
using Object = System.Object;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementAnimatingTileMap : HydraPaychartElement
    {

        public HydraPaychartElementAnimatingTileMap(AnimatingTileMap animTileMap) : base()
        {

            if (animTileMap != null)
            {
                sprite = new PhantomSprite(animTileMap);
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
                // Assumes the sprite holds a tile map; the stop is immediate, not scheduled at
                // ftime.
                sprite.GetAnimatingTileMap().StopAnimating();
            }
        }
    }
}
