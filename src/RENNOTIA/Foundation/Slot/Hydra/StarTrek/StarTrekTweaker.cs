/*
 * Gives a single StarTrekTweaker component that holds the feature switches and numeric thresholds.
 * It is created on a new GameObject the first time Instance is read.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
   	public class StarTrekTweaker : MonoBehaviour
   	{
      	private static StarTrekTweaker _sInstance = null;
      	public static StarTrekTweaker Instance
      	{
         	get
         	{
            	// A StarTrekTweaker already placed in a scene is not picked up here, because
            	// _sInstance is set only by this getter. A destroyed Unity object compares equal
            	// to null, so a replacement is created on the next read.
            	if (_sInstance == null)
            	{
               		GameObject go = new GameObject("StarTrekTweaker");
               		_sInstance = go.AddComponent<StarTrekTweaker>();
            	}
            
            	return _sInstance;
         	}
      	}
            
		public bool enableClientRenderer  = false;
		public bool enableTweaking        = false;
		public bool enableNebstarParticles= true;
    	public bool enableReelFrames      = true;
    	public bool enableReelFrameAnimations = true;
    	public bool enableWinWarps        = true;
    	public bool enableBigWinAnimation = true;
     	public bool enableFiveOfAKind     = true;
     	public bool enableBonusGames      = true;
    	
    	public float bigWinThreshold      = 25.0f;
     	public float bigWinYAdjustment    = -0.059f; 
     	public float bigWinTallyY         = 0.114f;
     	public float bigWinTallyScale     = 0.6f;
    
	    public float jackpotSmallThreshold= 10.0f;
	    public float jackpotLargeThreshold= 40.0f;
	}
}
