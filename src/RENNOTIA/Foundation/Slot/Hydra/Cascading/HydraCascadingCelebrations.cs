using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
	/// <summary>
	/// Celebrations of the cascading games. One spin pays once for every cascade, so a big win is
	/// judged on what the whole chain of cascades has paid: each payout adds to
	/// lTotalWinningsInCascade, and once that total reaches a celebration level the big win
	/// starts (StartBigWin) and runs until the celebrations stop, which also ends the chain.
	/// </summary>
	public class HydraCascadingCelebrations : HydraSlotCelebrations
	{
		/// <summary>
		/// Paid so far by the cascades of the current spin.
		/// </summary>
		protected long lTotalWinningsInCascade;
		protected bool bDoingBigWin;

		public HydraCascadingCelebrations(bool showingCash) : base(showingCash)
		{
		}

		/// <summary>
		/// A new spin starts a new chain of cascades.
		/// </summary>
		public void ResetCascadeWinnings()
		{
			lTotalWinningsInCascade = 0;
		}

		public long GetTotalWinningsInCascade()
		{
			return lTotalWinningsInCascade;
		}

		public bool IsDoingBigWin()
		{
			return bDoingBigWin;
		}

		/// <summary>
		/// True when the chain has paid a big win that is not being celebrated yet.
		/// </summary>
		public virtual bool CheckIfShouldFireBigWin()
		{
			if (bDoingBigWin)
			{
				return false;
			}

			return GetPayoutThreshold(GetTotalBetAmount(), lTotalWinningsInCascade) >= 1;
		}

		public virtual void StartBigWin()
		{
			bDoingBigWin = true;
			StartBigWinSamples();
		}

		public virtual void StopBigWin()
		{
			bDoingBigWin = false;
			StopBigWinSamples();
		}

		public virtual void StartBigWinSamples()
		{
		}

		public virtual void StopBigWinSamples()
		{
		}

		/// <summary>
		/// Every cascade's payout adds to the chain's total.
		/// </summary>
		protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			lTotalWinningsInCascade += credits;

			base.HandleSlotPaidOut(gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin);
		}

		public override void Update()
		{
			base.Update();

			if (CheckIfShouldFireBigWin())
			{
				StartBigWin();
			}
		}

		public override void StopCelebrations()
		{
			base.StopCelebrations();

			if (bDoingBigWin)
			{
				StopBigWin();
			}
			lTotalWinningsInCascade = 0;
		}
	}
}
