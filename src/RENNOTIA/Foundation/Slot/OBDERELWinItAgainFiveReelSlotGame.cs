namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the OBDEREL "win it again" five-reel games, laid out on the win-it-again reel
	/// plate.
	/// </summary>
	public abstract class OBDERELWinItAgainFiveReelSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// Asks the win-it-again cash-out to wait for the server's answer before it leaves the
		/// machine. Hosts set it; the win-it-again titles, whose cash-out reads it, are not in this
		/// project, so nothing in this base reads it.
		/// </summary>
		public static bool waitForServerOnWinItAgainCashout = false;

		/// <summary>
		/// The layout is set on waking, before any Start, because the controllers read it in their
		/// Start and the base lays out its coordinates by it.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			m_eSlotType = SlotTypes.OBDEREL_WIN_IT_AGAIN;
		}
	}
}
