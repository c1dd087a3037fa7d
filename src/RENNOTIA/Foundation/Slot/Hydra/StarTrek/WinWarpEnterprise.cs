/*
 * Enterprise warp that registers three audio samples and otherwise runs the base intro timeline
 * and rendering unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
   	public class WinWarpEnterprise : HydraStarTrekWinWarp
   	{
   		public WinWarpEnterprise():base()
   		{
   			WinWarpName = "Enterprise Fly-By";
        	// The base InitAssetConfigs queues all three names as audio, and InitializeAssets
        	// stores them under these ids.
        	sl_Samples = new SampleLoader(new Dictionary<int, string>
   			{
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ENTERPRISE_RESPIN, "EnterpriseRespin"},
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ENTERPRISE_FEATURE, "S_EnterpriseFeature"},
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ENTERPRISE_REELSTOP, "S_ReelStop"}
   			});
	   	}
		
   		public override void InitializeAssets()
   		{
      		Debug.Log("****************************************** WARP Initializing: " + WinWarpName);
			base.InitializeAssets();
	   	}	   
   	}
}
