/*
 * Wraps a static texture in a sprite centered on the element's zero rect until SetRect moves it.
 */
using System;
using Object = System.Object;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartElementTexture : HydraPaychartElement
    {

        public HydraPaychartElementTexture(PhantomTexture texture)
        {

            if (texture != null)
            {
                sprite = new PhantomSprite(texture);
                sprite.SetMidPosition(rect.Center());
            }
        }
    }
}
