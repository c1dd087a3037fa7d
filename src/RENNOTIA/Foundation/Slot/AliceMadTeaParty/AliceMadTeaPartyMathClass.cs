namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	/// <summary>
	/// Math base of Alice's Mad Tea Party. The title's math (reel strips, pays, stop weights and
	/// the pick and multiplier tables) is not in this project, and no percentage class fills
	/// this base; it holds only what AliceMadTeaPartySlotGame asks of its math model.
	/// </summary>
	public abstract class AliceMadTeaPartyMathClass : PhantomMathModel
	{
		/// <summary>
		/// One table per reel: the weighted stop the reel lands on.
		/// </summary>
		public PhantomWeightTable[] reelStopWeights;

		protected AliceMadTeaPartyMathClass() : base()
		{
			reelStopWeights = new PhantomWeightTable[m_iNumberOfReels];
			for(int i = 0; i < m_iNumberOfReels; i++)
			{
				reelStopWeights[i] = new PhantomWeightTable();
			}
		}

		/// <summary>
		/// Deals the prizes of the free-spin teapot pick.
		/// </summary>
		public abstract void InitFSPicks();

		/// <summary>
		/// Deals the prizes of the super mad respin teapot pick.
		/// </summary>
		public abstract void InitReSpinPicks();

		/// <summary>
		/// The prizes under the five free-spin teapots, as FSPickemSubgameState values.
		/// </summary>
		public abstract int[] GetFSPicks();

		/// <summary>
		/// How many reels Alice turns wild.
		/// </summary>
		public abstract int GetAliceReels();

		/// <summary>
		/// How many wilds the Cheshire cat whips onto the reels.
		/// </summary>
		public abstract int GetChesireWilds();

		/// <summary>
		/// The caterpillar bonus multiplier, as one of the CATERPILLAR_ indexes.
		/// </summary>
		public abstract int GetCatepillarMultiplier();

		/// <summary>
		/// The Mad Hatter's diamond and rabbit prizes.
		/// </summary>
		public abstract int GetJewelValue();

		public abstract int GetRabbitValue();
	}
}
