/*
 * Scotty warp that registers a single audio sample and otherwise runs the base intro timeline and
 * rendering unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
   	public class WinWarpScotty : HydraStarTrekWinWarp
   	{
   		public WinWarpScotty():base()
   		{
   			WinWarpName = "Scotty's Wild Reel";
   			// The only id registered, so it is the only sample this warp can fetch.
   			sl_Samples = new SampleLoader(new Dictionary<int, string>
   			{
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_SCOTTY_SPEECH, "ScottyWildWSpeech"}
   			});
	   	}
				
   		public override void InitializeAssets()
   		{
      		Debug.Log("****************************************** WARP Initializing: " + WinWarpName);
			base.InitializeAssets();
	   	}	   
   	}
}
