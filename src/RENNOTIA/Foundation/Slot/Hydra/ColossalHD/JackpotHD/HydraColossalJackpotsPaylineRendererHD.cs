/*
 * Payline renderer that hands every scaling, winstack, texture and shadow argument unchanged to
 * its base constructor, then fixes the screen size at 2048 by 1152.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD
{
    public class HydraColossalJackpotsPaylineRendererHD : HydraColossalJackpotsPaylineRenderer
    {
        public HydraColossalJackpotsPaylineRendererHD(HydraSymbolScalingPaylineRenderer.ReelplateScaleFunc globalScaleFunc,
        	HydraWinstack winstack, float fMaxScale, float fScaleDuration,PhantomPoint pMinScalePoint_MainSet, PhantomPoint pMinScalePoint_ColossalSet, PhantomTexture shadowTexture, PhantomTexture outlineTexture,
        	PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset) : base(globalScaleFunc, winstack, fMaxScale, fScaleDuration,pMinScalePoint_MainSet, pMinScalePoint_ColossalSet, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
        {
        	// C# runs the base constructor first, so these values overwrite any screen size set
        	// there.
        	SetWidthAndHeight();
        }
        
    	private void SetWidthAndHeight()
    	{
    		// 2048 by 1152 gives a 16:9 ratio (2048 / 1152 ≈ 1.78); both fields are inherited.
    		SCREEN_WIDTH = 2048f;
			SCREEN_HEIGHT = 1152f;
        }
    }
}
