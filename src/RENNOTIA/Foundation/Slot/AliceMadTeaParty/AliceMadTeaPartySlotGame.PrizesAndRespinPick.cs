namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	/// <summary>
	/// The members of the game that the other parts use and no part of this project holds: the
	/// free-spin pick prizes by their FS_PRIZE_ names, the Mad Hatter and Queen state names, the
	/// Mad Hatter prize draws and the super mad respin pick. The respin round itself is not in this
	/// project.
	/// </summary>
	public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
	{
		#region FS PRIZE CONSTANTS
		/// <summary>
		/// The free-spin teapot prizes, the values GetFSPicks deals (FSPickemSubgameState).
		/// </summary>
		protected const int FS_PRIZE_2_COINS = FSPickemSubgameState.PRIZE_2_COINS;
		protected const int FS_PRIZE_2_COIN_AND_PICK_ANOTHER = FSPickemSubgameState.PRIZE_2_FREE_SPINS_WITH_2X;
		protected const int FS_PRIZE_3_COINS_WITH_2X = FSPickemSubgameState.PRIZE_3_COINS_WITH_2X;
		protected const int FS_PRIZE_CHESHIRE_CAT_WILD = FSPickemSubgameState.PRIZE_CAT_WILD;
		protected const int FS_PRIZE_CAT_WILD_TOP = FSPickemSubgameState.PRIZE_CAT_WILD_TOP;
		protected const int FS_PRIZE_CAT_WILD_MIDDLE = FSPickemSubgameState.PRIZE_CAT_WILD_MIDDLE;
		protected const int FS_PRIZE_CAT_WILD_BOTTOM = FSPickemSubgameState.PRIZE_CAT_WILD_BOTTOM;
		#endregion

		/// <summary>
		/// Names of the Mad Hatter states, the MH_ numbers: waiting for a teacup pick, the cupcake,
		/// diamond and rabbit reveals, the payout after them, and the win that ends the round.
		/// </summary>
		protected static class eMadHatterSubgameStates
		{
			public const int eMadHatterWait = MH_PICK_A_TEACUP;
			public const int eMadHatterWin = MH_END;
			public const int eMadHatterCupcakes = MH_CUPCAKE;
			public const int eMadHatterDiamond = MH_DIAMOND;
			public const int eMadHatterRabbit = MH_RABBIT;
			public const int eMadHatterPayout = MH_POST_POOPER;
		}

		/// <summary>
		/// Names of the Queen states, the Q_ numbers: the start waits on the intro animations, then
		/// the game waits for a card pick, turns the cards, reveals the wild overlays and pays.
		/// </summary>
		protected static class eQueenSubgameStates
		{
			public const int eQueenStart = Q_WAIT_ON_INTRO_ANIMS;
			public const int eQueenWait = Q_PICK_A_CARD;
			public const int eQueenAnim = Q_TURN_CARDS;
			public const int eQueenEnd = Q_REVEAL_WILD_OVERLAYS;
			public const int eQueenPayout = Q_END;
		}

		/// <summary>
		/// The teapot picked in the super mad respin pick, -1 before a pick.
		/// </summary>
		protected int iRespinTeapotPicked = -1;

		/// <summary>
		/// The Mad Hatter's diamond prize, from the math model.
		/// </summary>
		protected int GetJewelValue()
		{
			return mathModel.GetJewelValue();
		}

		/// <summary>
		/// The Mad Hatter's rabbit prize, from the math model.
		/// </summary>
		protected int GetRabbitValue()
		{
			return mathModel.GetRabbitValue();
		}

		/// <summary>
		/// A teapot of the super mad respin pick: taken only while the pick waits, once; the pick
		/// then ends.
		/// </summary>
		public void HandleRespinPick(ButtonEvent e)
		{
			if(eRespinSubgameState != MR_PICK_A_TEAPOT)
			{
				return;
			}

			for(int i = 0; i < pButtons_RespinTeapots.Length; i++)
			{
				if(pButtons_RespinTeapots[i].WasClicked() || (bInstaSpinsEnabled && e.eventID == i))
				{
					iRespinTeapotPicked = i;
					pPalette_RespinTeapots.SetActive(false);
					eRespinSubgameState = MR_END_PICKEM;
					break;
				}
			}
		}

		/// <summary>
		/// A reel landing during the super mad respin: once the last reel is down the respin is
		/// set up for its next spin.
		/// </summary>
		protected void HandleSuperMadRespinReelLanding(int reel, int row)
		{
			if(!bDoingSuperMadRespin || eRespinSubgameState != MR_REELS_SPINNING)
			{
				return;
			}
			if(reel == m_iNumberOfReels - 1)
			{
				eRespinSubgameState = MR_SETUP_FOR_NEXT_SPIN;
			}
		}
	}
}
