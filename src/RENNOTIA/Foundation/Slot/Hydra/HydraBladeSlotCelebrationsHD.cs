using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Celebrations of the HD Blade games (and the Colossal jackpot games). Wins in free spins may
	/// be shown at once instead of counting up; the free spins music is set by the game.
	/// </summary>
	public class HydraBladeSlotCelebrationsHD : HydraSlotCelebrations
	{
		protected bool bCountupFreeSpinsInstantly;

		public HydraBladeSlotCelebrationsHD(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash)
		{
			bCountupFreeSpinsInstantly = countupFreeSpinsInstantly;
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			if (m_bDoingFreeSpins && bCountupFreeSpinsInstantly)
			{
				return 0.0f;
			}

			return base.GetCountupDuration(betAmount, totalWinAmount);
		}
	}
}
