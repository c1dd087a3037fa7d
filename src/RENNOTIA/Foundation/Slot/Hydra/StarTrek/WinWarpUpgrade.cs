/*
 * Symbol-upgrade warp that registers four audio samples and otherwise uses the base intro timeline
 * and rendering unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
   	public class WinWarpUpgrade : HydraStarTrekWinWarp
   	{
   		public WinWarpUpgrade():base()
   		{
   			WinWarpName = "Symbol Upgrade";
   			// All four names are queued and stored by the base methods. They are keyed by these
   			// ids, including the constant spelled DOOORS_OPEN.
   			sl_Samples = new SampleLoader(new Dictionary<int, string>
   			{
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_UPGRADE_SYMBOL, "SYMBOL_UPGRADE"},
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_UPGRADE_DOORS, "UPGRADE_DOORS"},
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_UPGRADE_DOORS_CLOSE, "UPGRADE_DOORS_CLOSE"},
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_UPGRADE_DOOORS_OPEN, "UPGRADE_DOORS_OPEN"}
   			});
   		}
	   	
   		public override void InitializeAssets()
   		{
      		Debug.Log("****************************************** WARP Initializing: " + WinWarpName);
			base.InitializeAssets();
	   	}
   	}
}
