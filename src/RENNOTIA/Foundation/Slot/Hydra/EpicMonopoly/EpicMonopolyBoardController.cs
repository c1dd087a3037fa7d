using System;
using System.Text;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// The around the board bonus of Epic Monopoly: the player's token goes round the forty
	/// squares of the board, one roll of two dice at a time, for the number of rolls the wheel or
	/// the chance card gave; every square landed on pays its board prize (per line bet) from the
	/// math. Once the rolls are used the total goes back to the game. The cheat window can set the
	/// dice of the next roll.
	/// The board's presentation (its art and the square animations) and the board prizes are not
	/// in this project: the board draws blank and the squares pay nothing.
	/// </summary>
	public class EpicMonopolyBoardController
	{
		public const int NUM_BOARD_SQUARES = 40;
		/// <summary>
		/// Square of GO: the board numbering starts at the Short Line railroad, five squares
		/// before GO.
		/// </summary>
		public const int GO_SQUARE = 5;
		protected const string BOARD_PRIZES = "Board_Prizes";
		/// <summary>
		/// Time between two rolls, in ms.
		/// </summary>
		protected const float ROLL_INTERVAL = 1500.0f;

		/// <summary>
		/// The game draws and updates the board while it is set.
		/// </summary>
		public bool bAroundTheBoardCanRender;

		protected EpicMonopolyAroundTheBoardAssetMap pAssetMap;
		protected EpicMonopolyMathModel pMathModel;
		protected Func<long> getBetPerLine;
		protected Action<long> onBoardBonusEnded;
		protected bool bInstaSpinsEnabled;

		protected PhantomSprite pSprite_Board;
		protected PhantomSprite pSprite_RollTimer;
		protected int iRollsLeft;
		protected int iBoardPosition;
		protected long lTotalWin;
		protected bool bPlaying;

		protected bool bRollCheating;
		protected int iCheatLeftDice;
		protected int iCheatRightDice;

		public EpicMonopolyBoardController(EpicMonopolyAroundTheBoardAssetMap assetMap, Func<long> getBetPerLineIn, Action<long> onBoardBonusEndedIn, bool bInstaSpins)
		{
			pAssetMap = assetMap;
			getBetPerLine = getBetPerLineIn;
			onBoardBonusEnded = onBoardBonusEndedIn;
			bInstaSpinsEnabled = bInstaSpins;
			pSprite_Board = new PhantomSprite();
			pSprite_RollTimer = new PhantomSprite();
			bAroundTheBoardCanRender = false;
		}

		public void SendMathModel(EpicMonopolyMathModel mathModel)
		{
			pMathModel = mathModel;
		}

		/// <summary>
		/// The number of rolls of the coming board bonus.
		/// </summary>
		public void SendNumSpins(int iRolls)
		{
			iRollsLeft = iRolls;
		}

		/// <summary>
		/// Starts the board bonus once its art is loaded: the token starts on GO, the win at 0.
		/// With instant spins every roll is played at once.
		/// </summary>
		public void StartBoardBonus()
		{
			iBoardPosition = GO_SQUARE;
			lTotalWin = 0;
			bPlaying = true;
			bAroundTheBoardCanRender = true;

			if (pAssetMap != null && pAssetMap.pTexture_Board != null)
			{
				pSprite_Board.CreateFromPhantomTexture(pAssetMap.pTexture_Board);
				pSprite_Board.SetMidPosition(0.5f, 0.5f);
			}

			pSprite_RollTimer.ClearActionsQueue();

			if (bInstaSpinsEnabled)
			{
				while (iRollsLeft > 0)
				{
					Roll();
				}
				EndBoardBonus();
			}
			else
			{
				pSprite_RollTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + ROLL_INTERVAL, 1.0f);
			}
		}

		/// <summary>
		/// The next roll uses the dice the cheat window submitted.
		/// </summary>
		public void ActivateRollCheating()
		{
			bRollCheating = iCheatLeftDice > 0 && iCheatRightDice > 0;
		}

		public void SubmitNextRoll(int iLeftDice, int iRightDice)
		{
			iCheatLeftDice = Math.Max(1, Math.Min(6, iLeftDice));
			iCheatRightDice = Math.Max(1, Math.Min(6, iRightDice));
		}

		/// <summary>
		/// The board prizes, square by square, for the cheat window.
		/// </summary>
		public string GetCheatCurrentPrizeListString()
		{
			StringBuilder pText = new StringBuilder("Board:");
			for (int i = 0; i < NUM_BOARD_SQUARES; i++)
			{
				if (i == iBoardPosition)
				{
					pText.Append(" [");
				}
				else
				{
					pText.Append(' ');
				}
				pText.Append((pMathModel != null) ? pMathModel.GetArrayListValueAt(BOARD_PRIZES, i) : 0);
				if (i == iBoardPosition)
				{
					pText.Append(']');
				}
			}
			return pText.ToString();
		}

		/// <summary>
		/// Plays the next roll when it is due, ends the bonus after the last, and draws the board.
		/// </summary>
		public void RenderAndUpdateAroundTheBoardObjects()
		{
			pSprite_RollTimer.Update();
			pSprite_Board.Update();

			if (bPlaying && pSprite_RollTimer.ActionsComplete())
			{
				if (iRollsLeft > 0)
				{
					Roll();
					pSprite_RollTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + ROLL_INTERVAL, 1.0f);
				}
				else
				{
					EndBoardBonus();
				}
			}

			if (bAroundTheBoardCanRender)
			{
				pSprite_Board.Draw();
			}
		}

		protected void Roll()
		{
			int iLeft;
			int iRight;

			if (bRollCheating)
			{
				iLeft = iCheatLeftDice;
				iRight = iCheatRightDice;
				bRollCheating = false;
			}
			else
			{
				iLeft = UnityEngine.Random.Range(1, 7);
				iRight = UnityEngine.Random.Range(1, 7);
			}

			iBoardPosition = (iBoardPosition + iLeft + iRight) % NUM_BOARD_SQUARES;
			iRollsLeft--;

			if (pMathModel != null)
			{
				long lBetPerLine = (getBetPerLine != null) ? getBetPerLine() : 1;
				lTotalWin += pMathModel.GetArrayListValueAt(BOARD_PRIZES, iBoardPosition) * lBetPerLine;
			}
		}

		protected void EndBoardBonus()
		{
			bPlaying = false;
			if (onBoardBonusEnded != null)
			{
				onBoardBonusEnded(lTotalWin);
			}
		}
	}
}
