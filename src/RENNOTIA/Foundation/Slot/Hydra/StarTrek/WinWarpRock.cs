/*
 * Rock creature warp that registers three audio samples and uses the base timeline and rendering.
 * Its asset overrides only add a log line or call the base.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
   	public class WinWarpRock : HydraStarTrekWinWarp
   	{   	
	   	public WinWarpRock():base()
	   	{
   			WinWarpName = "Rock Creature Multiplying Wild";
	   		// All three names are queued as audio and stored under these ids by the base asset
	   		// methods.
	   		sl_Samples = new SampleLoader(new Dictionary<int, string>
   			{
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ROCK_STOP, "HortaStop"},
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ROCK_UPDOWN, "HortaUpDown"},
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ROCK, "S_Horta"}
   			});
	   	}

   		/// <summary>
   		/// Passes straight to the base, so the asset config receives the same sample files.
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
