/*
 * Spock warp that registers one audio sample and keeps the base intro timeline, update and
 * rendering. Its asset overrides only log or delegate.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
   	public class WinWarpSpock : HydraStarTrekWinWarp
   	{
   		public WinWarpSpock():base()
   		{
   			WinWarpName = "Spocks Multiplier";
   			// The base InitAssetConfigs queues this name as audio, and InitializeAssets stores it
   			// under this id.
   			sl_Samples = new SampleLoader(new Dictionary<int, string>
   			{
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_SPOCK_LIVELONG, "en_US_LiveLongAndProsper"}
   			});
	   	}

   		/// <summary>
   		/// Adds nothing to the base, so only the registered sample is queued.
   		/// </summary>
   		public override void InitAssetConfigs(AssetConfig config)
   		{
      		base.InitAssetConfigs(config);
   		}
  
   		public override void InitializeAssets()
   		{
      		Debug.Log("****************************************** WARP Initializing: " + WinWarpName);
			base.InitializeAssets();
   		}
   	}
}
