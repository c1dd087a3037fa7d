namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One entry of a slot's bonus queue: a bonus round, a run of free spins, or a payout of what
	/// the entries before it won. The game runs the entries in queue order; while one runs it is on
	/// top of m_CurrentBonusStack and GetCurrentBonusID returns its iUniqueID.
	/// </summary>
	public class BonusInformation
	{
		public BonusRoundTasks eTaskType;
		/// <summary>
		/// The game's own ID for the round (GetCurrentBonusID, SlotEventBonusStarted.bonusID).
		/// </summary>
		public int iUniqueID;
		/// <summary>
		/// How long the trigger (symbols highlighted, "BONUS!") shows before the round starts, ms.
		/// </summary>
		public float fTimeToShowTriggered;
		/// <summary>
		/// How long the transition out of the round lasts once it has ended, ms.
		/// </summary>
		public float fTimeToTransitionOutOf;
		/// <summary>
		/// Free spins a FREE_SPINS entry awards.
		/// </summary>
		public int iFreeSpinCount;
		/// <summary>
		/// The trigger shown while the entry is triggered, and the round's win once it ends
		/// (creditsWon).
		/// </summary>
		public WinningLineInfo line;
		public bool bNeedsToShowPaylineInfo;
		public bool bNeedToShowTriggeredText;
		public bool bNeedToShowFreeSpinsRemainText;
		public bool bHideHUDItems;
		/// <summary>
		/// When set, bonus rounds that trigger while this entry runs (during its free spins) are
		/// queued in m_TaskQueue and run before the next free spin, instead of after the whole
		/// entry.
		/// </summary>
		public bool m_bUsePayoutTaskQueue;
		public PhantomArrayList<BonusInformation> m_TaskQueue;
		/// <summary>
		/// What the payout that ends this entry includes: the paylines and scatters of the spin on
		/// screen, and the entry's own win.
		/// </summary>
		public bool bAddPaylinePayoutsEvent;
		public bool bAddScatterPayoutsEvent;
		public bool bAddBonusOnlyPayoutEvent;

		public BonusInformation()
		{
			eTaskType = BonusRoundTasks.BONUS;
			iUniqueID = -1;
			fTimeToShowTriggered = 0.0f;
			fTimeToTransitionOutOf = 0.0f;
			iFreeSpinCount = 0;
			line = new WinningLineInfo();
			line.winningLineType = WinningLineTypes.BONUS;
			bNeedsToShowPaylineInfo = false;
			bNeedToShowTriggeredText = true;
			bNeedToShowFreeSpinsRemainText = true;
			bHideHUDItems = false;
			m_bUsePayoutTaskQueue = false;
			m_TaskQueue = new PhantomArrayList<BonusInformation>();
			bAddPaylinePayoutsEvent = false;
			bAddScatterPayoutsEvent = false;
			bAddBonusOnlyPayoutEvent = false;
		}

		public override string ToString()
		{
			return string.Format("[BonusInformation]: Task: {0}, ID: {1}, Free Spins: {2}, Queued Tasks: {3}", new object[]{eTaskType.ToString(), iUniqueID.ToString(), iFreeSpinCount.ToString(), m_TaskQueue.Size().ToString()});
		}
	}
}
