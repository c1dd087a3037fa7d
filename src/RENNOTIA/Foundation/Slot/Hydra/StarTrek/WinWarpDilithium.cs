/*
 * Dilithium warp that registers one audio sample and otherwise uses the base intro timeline,
 * update and rendering unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
   	public class WinWarpDilithium : HydraStarTrekWinWarp
   	{     	
   		public WinWarpDilithium():base()
   		{
   			WinWarpName = "Dilithium Crystal Superscatter";
        	// Only this sample is queued for loading and stored by the base asset methods.
        	sl_Samples = new SampleLoader(new Dictionary<int, string>
   			{
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_DILITHIUM, "S_Dilithium"}
   			});
	   	}

   		public override void InitializeAssets()
   		{
      		Debug.Log("****************************************** WARP Initializing: " + WinWarpName);
      		base.InitializeAssets();
   		}
	}
}
