/*
 * Supplies the key and default bundle the base class uses to register the unlock_track_slots
 * promotion's theme.
 */
using UnityEngine;

namespace TimedPromotions.Promotions
{
	public class LevelSlotsUnlocked : IntegratedTimedPromotion<LevelSlotsUnlocked>
	{
		public override string sPromotionKey 
		{
			get
			{
				return "unlock_track_slots";
			}
		}
		
		protected override string sDefaultBundleName 
		{
			get
			{
				return "TPSLevelSlotsUnlocked.unity3d";
			}
		}
	}
}
