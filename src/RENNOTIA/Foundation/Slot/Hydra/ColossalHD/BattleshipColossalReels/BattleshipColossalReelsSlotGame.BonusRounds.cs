using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.BattleshipColossalReels
{
	/// <summary>
	/// The state the two bonus rounds start from. This project holds only their sprites (built
	/// in InitPhantomSprites); the rounds themselves (the ship battle of the free spins and the
	/// battle board pick) are not in it, so nothing plays them yet.
	/// </summary>
	public partial class BattleshipColossalReelsSlotGame : HydraColossalSlotGameHD
	{
		/// <summary>
		/// The four ships of the battle: patrol boat, destroyer, battleship and carrier.
		/// </summary>
		private const int NUMBER_OF_SHIPS = 4;

		/// <summary>
		/// The ship battle of the free spins: no shots queued, no ship hit, the spin music, launch,
		/// hit and retrigger sounds dealt at random without repeats.
		/// </summary>
		private void InitBattleshipBonus()
		{
			bonusEnterFuncs = new Dictionary<int, System.Action<float>>();
			bonusUpdateFuncs = new Dictionary<int, System.Action>();
			bonusExitFuncs = new Dictionary<int, System.Action<float>>();
			nCurrentSubstate = 0;

			pSprite_DummyBonusTimer = new PhantomSprite();
			pSprite_DummySinkShipTimer = new PhantomSprite();
			pSprite_BonusSounds = new PhantomSprite();

			queueShipPegPos = new Queue<int>();
			queueBattleshipPrize = new Queue<BattleshipHitPrize>();
			queueShipToSink = new Queue<BattleshipHitPrize>();
			shipHit = new int[NUMBER_OF_SHIPS];
			shipHitTotals = new int[NUMBER_OF_SHIPS];
			iShipToSink = 0;
			iNumShipsToSink = 0;
			iNumberOfSpinsRemaining = 0;
			bPlusOneOnLastReel = false;
			bPlusFireOnLastReel = false;
			bFire_Main = false;
			bFire_Col = false;
			bGoingToFreeSpins = false;
			bLeavingFreeSpins = false;
			lWinOffset = 0;

			pDict_ReelsCoveredInTransferWildOrFullReelWilds = new Dictionary<int, int>();
			pList_BonusSymbolsOnReels = new PhantomArrayList<HydraSymbol>();
			nNumberOfBonusSymbols = 0;

			rwor_ReelSpinMusic = new HydraRandomWithoutRepeat(0, GetSampleCount(pAssetMap_BCR.pSamples_REELSPIN));
			rwor_LaunchSounds = new HydraRandomWithoutRepeat(0, GetSampleCount(pAssetMap_BCR.pSamples_FIRECRACKE_LAUNCHES));
			rwor_MissileHitSounds = new HydraRandomWithoutRepeat(0, GetSampleCount(pAssetMap_BCR.pSample_MISSILE_HITS));
			rwor_RetriggerSounds = new HydraRandomWithoutRepeat(0, GetSampleCount(pAssetMap_BCR.pSample_SPCH_RETRIGGER_RC1));
		}

		/// <summary>
		/// The battle board pick: nothing picked, no prize applied, no wilds or multiplier on the
		/// reels yet.
		/// </summary>
		private void InitPickOpponent()
		{
			bBattleBoardBonusInProgress = false;
			bDoingBattleBoardBonusSpin = false;
			bBattleBoardHadToTransOut = false;

			pList_BattleBoardButtons = new List<HydraPhantomButton>();
			pList_BattleBoardButtonsSelected = new List<int>();
			pList_BattleBoardPrizeAwardCoordsToUse = new List<int>();
			pList_BattleBoardMainReelTextureLists = new List<List<PhantomSprite>>();
			pList_BattleBoardColossalReelTextureLists = new List<List<PhantomSprite>>();
			pList_BattleBoardSpinExitsOverlays = new List<PhantomSprite>();
			pList_BattleBoardFullReelsCoveredByWild = new List<int>();
			pDict_BattleBoardReelIdToRowsCoveredByRandomWilds = new Dictionary<int, List<int>>();
			pDict_BattleBoardReelIdToFullReelWildOverlays = new Dictionary<int, List<PhantomSprite>>();
			pDict_BattleBoardReelIdToRandomWildOverlays = new Dictionary<int, List<PhantomSprite>>();
			pDict_ReelIdToRowIdToOriginalSymbolId = new Dictionary<int, Dictionary<int, int>>();
			pDict_BattleBoardTileTypeToNumberOfTilesSelected = new Dictionary<int, int>();
			pDict_CheatBattleBoardIdToCorrespondingId = new Dictionary<int, int>();
			prizeListFromMath = new PhantomPrizeList<BattleShipPickemPrize>();

			nTotalPicksRemaining = 0;
			nTotalPicksAllowed = 0;
			nTotalPicksMade = 0;
			nPlusOnePicksSelected = 0;
			nTotalMultiplier = 1;
			nSelectedButtonId = -1;
			selectedPrize = null;
			pCurrentEnhancementBeingApplied = null;
			nNumberOfPrizesApplied = 0;
			nNumberOfFullReelWildTilesPicked = 0;
			nNumberOfWildTilesPicked = 0;
			nNumberOfMultiplierTilesPicked = 0;
			nNumberOfCreditsTilesPicked = 0;
			lBattleBoardTotalCreditWinAmount = 0;
			lBattleBoardCreditWinAmountAppliedSoFar = 0;
			bMultiplierWasAdded = false;
		}

		private static int GetSampleCount(PhantomSample[] pSamples)
		{
			return (pSamples != null) ? pSamples.Length : 0;
		}
	}
}
