/*
 * Supplies the key and default bundle the base class uses to register the xp_multiplier
 * promotion's theme.
 */
using UnityEngine;

namespace TimedPromotions.Promotions
{
	public class ExperienceMultiplier : IntegratedTimedPromotion<ExperienceMultiplier>
	{
		public override string sPromotionKey 
		{
			get
			{
				return "xp_multiplier";
			}
		}
		
		protected override string sDefaultBundleName 
		{
			get
			{
				return "TPSXPMultiplier.unity3d";
			}
		}
	}
}
