namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	/// <summary>
	/// The Star Trek slot game. Its title data (reel strips, pays, symbol ids of the crew) is not
	/// in this project: this is the part the win warps call, the running game (Instance),
	/// its main reel set and the id of the Kirk symbol, left to the title.
	/// </summary>
	public abstract class HydraStarTrekSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// The game running now; the win warps reach the reels through it.
		/// </summary>
		public static HydraStarTrekSlotGame Instance;

		protected HydraStarTrekSlotGame() : base()
		{
			Instance = this;
		}

		/// <summary>
		/// Symbol id of Kirk on the reel strips.
		/// </summary>
		public abstract int GetKirkSymbol();

		/// <summary>
		/// The reel set being played: the free spins set while free spins run.
		/// </summary>
		public HydraReelSet GetReelSet()
		{
			int iSetID = (m_bDoingFreeSpins && pListReelSets.Size() > HydraStarTrekSlotEnums.REELSET_FREE) ? HydraStarTrekSlotEnums.REELSET_FREE : HydraStarTrekSlotEnums.REELSET_MAIN;
			return pListReelSets.At(iSetID);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			if (Instance == this)
			{
				Instance = null;
			}
		}
	}
}
