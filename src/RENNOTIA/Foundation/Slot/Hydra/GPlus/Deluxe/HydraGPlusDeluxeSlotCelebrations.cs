using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Celebrations of the G+ Deluxe games, with a switch that turns the big-win display off
	/// (instant spins).
	/// </summary>
	public class HydraGPlusDeluxeSlotCelebrations : HydraSlotCelebrations
	{
		public HydraGPlusDeluxeSlotCelebrations(bool showingCash) : base(showingCash)
		{
		}

		public void SetShowCelebrations(bool bShow)
		{
			bShowCelebrations = bShow;
		}

		public override void DrawMainAreaCelebrations()
		{
			if (bShowCelebrations)
			{
				base.DrawMainAreaCelebrations();
			}
		}
	}
}
