/*
 * Draws the random outcomes for this game's features from weight and value tables held by the math
 * loader. These are the pick'em prize list with extra picks and wild placements, submarine shots
 * against placed submarines, battleship hits that sink ships after a set number of hits, and the
 * mystery symbols used in reel clumps. InitMathVars must run before any pick'em or submarine call,
 * since it loads the pick types and the submarine start candidates. InitSubmarineBonus must come
 * before GetSubmarineShots because it places the submarines and loads the shot table, and
 * InitBattleshipBonus likewise prepares GetBattleshipHit. Board cells share one id scheme, which
 * ConvertIdToReelRow and GetIdsOnSameReel decode.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD
{
	namespace BattleshipColossalReels
	{
		public class BattleshipColossalReelsMathModel : HydraPhantomMathModel
		{
			private const string MAIN = "Main";
			private const string SUBMARINE = "Submarine";
			private const string BATTLESHIP = "Battleship";
			private const string MYST_MAIN = "Myst_Replace_Base_Small";
			private const string MYST_COL = "Myst_Replace_Base_Big";
			private const string PICKEM_DOIT = "Pickem_DoIt";
			private const string PICKEM_MULT = "Pickem_Multiplier"; 
			private const string PICKEM_EXTRA_PICK = "Pickem_Extra_Picks";
			private const string PICKEM_CREDITS = "Pickem_Creds";
			private const string PICKEM_WILD_NUM = "Pickem_S_Wilds_Num"; 
			private const string PICKEM_WILD_SINGLE_LOC = "Pickem_S_Wilds_Loc";
			private const string PICKEM_WILD_FULL_LOC_MAIN = "Pickem_F_Wilds_Loc_Main"; 
			private const string PICKEM_WILD_FULL_LOC_COLO = "Pickem_F_Wilds_Loc_Colo";
			private const string FULL_REEL_WILD_SET_CHOICE = "Battle_Board_Wild_Reel_Set";
			private const string SUBMARINE_INITIAL_HIT_NUM = "Submarine_Initial_Hit_Num";
			private const string SUBMARINE_SHOT_NUM = "Submarine_Shot_Num";
			private const string SUBMARINE_SHOT_LOC = "Submarine_Shot_Loc";
			private const string BATTLESHIP_HIT = "Battleship_Hit";
			private const string BONUS_TRIGGER = "Bonus_Trigger_Pay"; // key at counts scatters
			private const string OPPONENT = "Opponent_Choice";
			private const string PICKEM_PICK_NUM = "Pickem_PickCount";
			private const string PICKEM_PICKS = "Pickem_Picks"; //value object to get the numbers for each of the 0-3 type picks
			private const string SUBMARINE_MAIN_LOC = "Submarine_Main_Loc";
			private const string SUBMARINE_COL_TOP_LOC = "Submarine_Col_Top_Loc";
			private const string SUBMARINE_COL_BOT_LOC = "Submarine_Col_Bot_Loc";
			private const string SUBMARINE_SIZE = "Submarine_Size";
			private const string BATTLESHIP_CRED = "Battleship_Cred"; //The credits for sinking the the ships.
			private const string BATTLESHIP_MAX_HITS = "Battleship_Max_Ship_Hits";
			/// <summary>
			/// Clump index where mystery replacement starts on the main reels; the next constant is
			/// the same for the colossal reels.
			/// </summary>
			private const int MYST_START_MAIN_ID = 47;
			private const int MYST_START_COL_ID = 51;
			private const int MAIN_REEL_SET_REEL_COUNT = 5;
			private const int TOTAL_REEL_COUNT = 10; 
			private const int TOTAL_PICKS = 20;
			private const int MULT = 0; //these values are the IDs for Pickem prize type.
			private const int CRED = 3;
			private const int SUB_SIZE = 3;
			private const int START_PICKS = 3;
			/// <summary>
			/// Shared list that DoPickem and the battle-board methods clear and refill; the
			/// pickemPrizes property returns this same instance.
			/// </summary>
			private PhantomPrizeList<BattleShipPickemPrize> _pickemPrizes;
			private PhantomPrizeList<PhantomPrize> extraPicks;
			private PhantomPrizeList<TypedSymbolPosition> wildList;
			/// <summary>
			/// Pick types loaded in InitMathVars and shuffled in place for each prize list;
			/// CreatePrizeList reads the first TOTAL_PICKS entries.
			/// </summary>
			private int[] pickemPicks;
			private int DO_IT;
			/// <summary>
			/// Mystery symbols drawn each spin: index 0 for reels 0–4, index 1 for reels 5 and up.
			/// </summary>
			private int[] clumpSymbols = new int[2];
			private PhantomWeightTable singleWildWeights;
			private PhantomWeightTable fullWildMainWeights;
			private PhantomWeightTable fullWildColoWeights;
			/// <summary>
			/// Count of full-reel wilds still to place on main reels; GetWildsList uses main reels
			/// while it is above zero and colossal reels after that.
			/// </summary>
			private int firstReelFullCount; 
			private PhantomPrizeList<TypedSymbolPosition> submarineShots;
			private PhantomWeightTable subShotLocWeights;
			private int[][] submarineMainLoc;
			/// <summary>
			/// Index 0 holds the top and index 1 the bottom submarine start candidates for each
			/// colossal reel.
			/// </summary>
			private int[][][] submarineColoLoc;
			private PhantomWeightTable subShotInitialShots;
			private int shot;
			private int shotLoc;
			private int[] reelRow;
			/// <summary>
			/// Maps each submarine's start cell to its hit count; a submarine sinks at SUB_SIZE
			/// hits.
			/// </summary>
			private Dictionary<int, int> subHitTracker;
			private PhantomWeightTable battleShipShotWeights;
			/// <summary>
			/// Hits each ship has left before it sinks, reloaded by InitBattleshipBonus.
			/// </summary>
			private int[] shipHitTotals;
			/// <summary>
			/// Base clump ids for tall mystery symbols, chosen in GetHydraClumpSymbol by symbol
			/// group and by main or colossal reels.
			/// </summary>
			private int[] tallClumpStart = new int[]{1, 5, 19, 31};

			public BattleshipColossalReelsMathModel()
			{
				sReelProbKeys.Add(MAIN);
				sReelProbKeys.Add(SUBMARINE);
				sReelProbKeys.Add(BATTLESHIP);
				sWeightKeys.Add(MYST_MAIN);
				sWeightKeys.Add(MYST_COL);
				sWeightKeys.Add(PICKEM_DOIT);
				sWeightKeys.Add(PICKEM_MULT);
				sWeightKeys.Add(PICKEM_EXTRA_PICK);
				sWeightKeys.Add(PICKEM_CREDITS);
				sWeightKeys.Add(PICKEM_WILD_NUM);
				sWeightKeys.Add(FULL_REEL_WILD_SET_CHOICE);
				sWeightKeys.Add(SUBMARINE_INITIAL_HIT_NUM);
				sWeightKeys.Add(SUBMARINE_SHOT_NUM);
				sValueKeys.Add(BONUS_TRIGGER);
				sValueKeys.Add(OPPONENT);
				sValueKeys.Add(PICKEM_PICK_NUM);
				sValueKeys.Add(SUBMARINE_SIZE);
				sValueKeys.Add(BATTLESHIP_CRED);
				_pickemPrizes = new PhantomPrizeList<BattleShipPickemPrize>();
				extraPicks = new PhantomPrizeList<PhantomPrize>();
				wildList = new PhantomPrizeList<TypedSymbolPosition>();
				submarineShots = new PhantomPrizeList<TypedSymbolPosition>();
				shipHitTotals = new int[4];
				subHitTracker = new Dictionary<int, int>();
			}

			public PhantomPrizeList<BattleShipPickemPrize> pickemPrizes {
				get{return _pickemPrizes;}
			}

			public PhantomPrizeList<BattleShipPickemPrize> DoPickem()
			{
				pickemPrizes.Clear();
				// A full prize list is built only when the PICKEM_DOIT table draws an id other
				// than DO_IT; otherwise the cleared, empty list is returned.
				if(this.GetWeightTable(PICKEM_DOIT).GetRandomID() != DO_IT)
				{
					this.CreatePrizeList();
				}
				return pickemPrizes;
			}

			public PhantomPrizeList<TypedSymbolPosition> InitSubmarineBonus()
			{
				// Every initial shot hits, because subShotInitialShots holds only submarine cells
				// and each drawn cell is removed so none is shot twice.
				int shotsRemaining = this.GetWeightTable(SUBMARINE_INITIAL_HIT_NUM).GetRandomID();
				submarineShots.Clear();
				// The shot table is reloaded for each bonus, since ShootSub removes cells from it
				// as they are shot or cleared.
				subShotLocWeights = mathLoader.GetWeightTable(SUBMARINE_SHOT_LOC);
				InitSubPositions();
				for(int i = 0; i < shotsRemaining; i++)
				{
					this.shotLoc = subShotInitialShots.GetRandomID();
					subShotInitialShots.Remove(this.shotLoc);
					ShootSub(this.shotLoc);
				}
				return submarineShots;
			}

			public PhantomPrizeList<TypedSymbolPosition> GetSubmarineShots()
			{
				int shotOff = this.GetWeightTable(SUBMARINE_SHOT_NUM).GetRandomID();
				submarineShots.Clear();
				// Each shot draws from cells not yet shot or cleared, so no cell is hit twice in
				// one bonus; these shots can miss.
				for(this.shot = 0; this.shot < shotOff; this.shot++)
				{
					this.shotLoc = this.subShotLocWeights.GetRandomID();
					ShootSub(this.shotLoc);
				}
				return submarineShots;
			}

			public void InitBattleshipBonus()
			{
				this.battleShipShotWeights = this.mathLoader.GetWeightTable(BATTLESHIP_HIT);
				shipHitTotals = this.mathLoader.GetValueTable(BATTLESHIP_MAX_HITS).ToArray();
			}

			public int[] GetShipHitTotals()
			{
				// Returns the starting counts from the table, not the counts that GetBattleshipHit
				// has reduced.
				return this.mathLoader.GetValueTable(BATTLESHIP_MAX_HITS).ToArray();
			}

			public int[] GetScatterPayArray()
			{
				return this.GetArrayList(BONUS_TRIGGER).ToArray();
			}

			public BattleshipHitPrize GetBattleshipHit()
			{
				int iShipHit;
				int iAmount;
				// A total weight of zero means every ship has been sunk.
				if(0 < this.battleShipShotWeights.GetTotalWeight())
				{
					iShipHit = this.battleShipShotWeights.GetRandomID();
					// Example: a ship with 2 hits left pays 0 on this hit; on the next hit it
					// reaches 0, is removed from the table and pays its BATTLESHIP_CRED entry.
					this.shipHitTotals[iShipHit]--;
					if(this.shipHitTotals[iShipHit] == 0)
					{
						this.battleShipShotWeights.Remove(iShipHit);
						iAmount = this.GetArrayListValueAt(BATTLESHIP_CRED, iShipHit);
					}
					else
						iAmount = 0;
				}
				else
				{
					// Once all ships are gone, id 4 is returned with the credit at index 3.
					iShipHit = 4;
					iAmount = this.GetArrayListValueAt(BATTLESHIP_CRED, 3);
				}
				return new BattleshipHitPrize(iAmount, iShipHit);
			}

			public int GetBattleshipCredit(int iBoatID)
			{
				return this.GetArrayListValueAt(BATTLESHIP_CRED, iBoatID);
			}

			public override void InitMathVars()
			{
				base.InitMathVars();
				this.pickemPicks = this.mathLoader.GetValueTable(PICKEM_PICKS).ToArray();
				// mathLoader must be a BattleshipColossalReelsMathLoader here, since the 'as' cast
				// gives null for any other type.
				this.submarineMainLoc = (mathLoader as BattleshipColossalReelsMathLoader).GetSubmarineLocArray(SUBMARINE_MAIN_LOC);
				this.submarineColoLoc = new int[][][] { (mathLoader as BattleshipColossalReelsMathLoader).GetSubmarineLocArray(SUBMARINE_COL_TOP_LOC),
														(mathLoader as BattleshipColossalReelsMathLoader).GetSubmarineLocArray(SUBMARINE_COL_BOT_LOC)};
			}

			protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
			{
				clumpSymbols[0] = GetWeightTable(MYST_MAIN).GetRandomID();
				clumpSymbols[1] = GetWeightTable(MYST_COL).GetRandomID();
				return base.SetHydraClumpSymbols(bDoingFreeSpins);
			}

			protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
			{
				// Only clump indexes at or past the reel's mystery start id are replaced; all
				// others fall through to the base.
				int mystIndex = iReel < MAIN_REEL_SET_REEL_COUNT ? MYST_START_MAIN_ID : MYST_START_COL_ID;
				int mystSymNum = clumpSymbols[iReel / MAIN_REEL_SET_REEL_COUNT];
				if(mystIndex <= iClumpIndex)
				{
					if(0 < mystSymNum && mystSymNum < 9)
					{
						// Symbols 1 to 8 map to tall clumps. Example: main reel 2, symbol 6, clump
						// 49 gives tallClumpStart[1 + 0] = 5 and returns 49 − 47 + 5 = 7; colossal
						// reel 7, symbol 3, clump 52 gives tallClumpStart[0 + 2] = 19 and returns
						// 20.
						mystSymNum = tallClumpStart[mystSymNum / 5 + 2 * (iReel / 5)];
						return (iClumpIndex - mystIndex) + mystSymNum;
					}
					else
						return mystSymNum;
				}
				return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
			}

			private void CreatePrizeList()
			{
				int extraPickCount = GetWeightTable(PICKEM_EXTRA_PICK).GetRandomID();
				int creds = 0;
				int picks = 3;
				int rowndTotal = 0;
				singleWildWeights = mathLoader.GetWeightTable(PICKEM_WILD_SINGLE_LOC);
				fullWildMainWeights = mathLoader.GetWeightTable(PICKEM_WILD_FULL_LOC_MAIN);
				fullWildColoWeights = mathLoader.GetWeightTable(PICKEM_WILD_FULL_LOC_COLO);
				extraPicks.Clear();
				// Twenty flags, extraPickCount of them set to 1, are shuffled to decide which
				// picks grant one more pick.
				for(int i = 0; i < TOTAL_PICKS; i++)
					extraPicks.Add(new PhantomPrize(i < extraPickCount ? 1 : 0));
				extraPicks.Shuffle();
				int extra;
				// Plays the reveal out: each pick spends one and adds its flag. Example: flags 0,
				// 1, 0, 0 give 3 → 2 → 2 → 1 → 0, so rowndTotal is 4.
				while(0 < picks)
				{
					extra = (int)extraPicks.GetNext().iPrizeValue;
					picks += extra - 1;
					rowndTotal++;
				}
				// Rewinding lets the prize loops below hand out the same flags in the same order,
				// so prize k gets flag k.
				extraPicks.Reset();
				this.RandomizeArray(pickemPicks);
				int extraCount = 0;
				for(int i = 0; i < rowndTotal; i++)
				{
					// Full-reel wild picks (type 2) among the revealed ones are swapped to the
					// front, so their wilds are placed and their reels removed from the
					// single-wild table before revealed single-wild picks draw.
					if(pickemPicks[i] == 2)
					{
						extra = pickemPicks[extraCount];
						pickemPicks[extraCount] = pickemPicks[i];
						pickemPicks[i] = extra;
						extraCount++;
						// Adds 1 minus the drawn id, so a draw of 0 sends one more full-reel wild
						// to a main reel.
						firstReelFullCount += 1 - GetWeightTable(FULL_REEL_WILD_SET_CHOICE).GetRandomID();
					}
				}
				PhantomPrizeList<TypedSymbolPosition>[] revealedWilds = new PhantomPrizeList<TypedSymbolPosition>[rowndTotal];
				int[] revealedOrder = new int[rowndTotal];
				for(int i = 0; i < rowndTotal; i++)
				{
					revealedWilds[i] = GetWildsList(pickemPicks[i]);
					revealedOrder[i] = i;
				}
				// Only the revealed prizes are shuffled, keeping the extra-pick flags in their
				// counted order, and the unrevealed ones are appended after them.
				this.RandomizeArray(revealedOrder);
				for(int i = 0; i < rowndTotal; i++)
				{
					extra = pickemPicks[revealedOrder[i]];
					// Only multiplier (0) and credit (3) picks draw an amount, and other types get
					// -1. The stored type is the pick type plus 4 when its flag grants an extra
					// pick, so a credit pick with a flag becomes 7.
					creds = extra == MULT || extra == CRED ? GetWeightTable(extra == MULT ? PICKEM_MULT : PICKEM_CREDITS).GetRandomID() : -1;
					_pickemPrizes.Add(new BattleShipPickemPrize(creds, extra + 4*(int)extraPicks.GetNext().iPrizeValue, revealedWilds[revealedOrder[i]]));
				}
				// Unrevealed picks keep their shuffled order and draw wilds from whatever the
				// revealed ones left.
				for(int i = rowndTotal; i < TOTAL_PICKS; i++)
				{
					extra = pickemPicks[i];
					creds = extra == MULT || extra == CRED ? GetWeightTable(extra == MULT ? PICKEM_MULT : PICKEM_CREDITS).GetRandomID() : -1;
					_pickemPrizes.Add(new BattleShipPickemPrize(creds, extra + 4*(int)extraPicks.GetNext().iPrizeValue, GetWildsList(extra)));
				}
			}

			private PhantomPrizeList<TypedSymbolPosition> GetWildsList(int type) 
			{
				// wildList is reused on every call, so a clone is returned at the end.
				wildList.Clear();
				if(type == 1)
				{
					int wildsPicked = GetWeightTable(PICKEM_WILD_NUM).GetRandomID();
					for(int i = 0; i < wildsPicked; i++)
					{
						int id = singleWildWeights.GetRandomID();
						// An id of -1 means no single-wild cell is left, so fewer wilds are
						// placed.
						if(id == -1)
							break;
						singleWildWeights.Remove(id);
						int[] reelRow = ConvertIdToReelRow(id);
						wildList.Add(new TypedSymbolPosition(type, reelRow[0], reelRow[1]+1));
					}
					wildList.Shuffle();

				}
				else if(type == 2)
				{
					int id;
					if(0 < firstReelFullCount)
					{
						// A main-reel full wild also removes the colossal reel five ids higher
						// from the full-reel table and clears the single-wild cells on both reels.
						id = fullWildMainWeights.GetRandomID();
						fullWildMainWeights.Remove(id);
						fullWildColoWeights.Remove(id + MAIN_REEL_SET_REEL_COUNT);
						foreach(int i in GetIdsOnSameReel(id))
							singleWildWeights.Remove(i);
						foreach(int i in GetIdsOnSameReel(id + MAIN_REEL_SET_REEL_COUNT))
							singleWildWeights.Remove(i);
						firstReelFullCount--;
					}
					else
					{
						id = fullWildColoWeights.GetRandomID();
						fullWildColoWeights.Remove(id);
						foreach(int i in GetIdsOnSameReel(id))
							singleWildWeights.Remove(i);
					}
					// Full-reel wilds store the reel index with row 0.
					wildList.Add(new TypedSymbolPosition(type, id, 0));
				}
				return wildList.Clone();
			}

			private int[] ConvertIdToReelRow(int id)
			{
				// Ids below 20 are main cells with four rows per reel; the rest are colossal cells
				// with twelve rows per reel, starting at reel 5. Example: id 13 gives reel 3, row
				// 1, and id 45 gives reel 7, row 1.
				return new int[] { id - TOTAL_PICKS < 0 ? id/4 : MAIN_REEL_SET_REEL_COUNT + (id - TOTAL_PICKS)/12,
					id - TOTAL_PICKS < 0 ? id%4 : (id - TOTAL_PICKS)%12 };
			}

			private int[] GetIdsOnSameReel(int reel)
			{
				// Example: reel 2 gives ids 8–11, and reel 6 gives ids 32–43.
				int start =  reel < MAIN_REEL_SET_REEL_COUNT ? 4*reel : TOTAL_PICKS + (reel - MAIN_REEL_SET_REEL_COUNT)*12;
				int max =  reel < MAIN_REEL_SET_REEL_COUNT ? 4 : 12;
				int[] ret = new int[max];
				for(int i = 0; i < max; i++)
					ret[i] = start + i;
				return ret;
			}

			private void InitSubPositions()
			{
				int start = -1;
				subShotInitialShots = new PhantomWeightTable();
				this.subHitTracker.Clear();
				// Each main reel gets one submarine of SUB_SIZE cells from its shuffled start
				// candidates, and each cell enters the initial-shot table at weight 1.
				for(int reelSet = 0; reelSet < MAIN_REEL_SET_REEL_COUNT; reelSet++)
				{
					RandomizeArray(submarineMainLoc[reelSet]);
					for(int i = 0; i < SUB_SIZE; i++)
					{
						start = submarineMainLoc[reelSet][0];
						subShotInitialShots.Add(start + i, 1);
					}
					// Dictionary.Add throws on a repeated key, so every submarine start must be
					// distinct.
					this.subHitTracker.Add(start, 0);
				}
				for(int reelSet = 0; reelSet < MAIN_REEL_SET_REEL_COUNT; reelSet++)
				{
					for(int col = 0; col < 2; col++)
					{
						RandomizeArray(submarineColoLoc[col][reelSet]);
						start = submarineColoLoc[col][reelSet][0];
						// When the bottom submarine's first candidate starts right after the top
						// submarine's three cells, as with a top at 24 and a bottom at 27, the
						// second candidate is used instead.
						if(col == 1 && submarineColoLoc[0][reelSet][0] + 3 == start)
							start = submarineColoLoc[col][reelSet][1];

						for(int i = 0; i < SUB_SIZE; i++)
						{
							subShotInitialShots.Add(start + i, 1);
						}
						this.subHitTracker.Add(start, 0);
					}
				}
			}

			private void ShootSub(int loc)
			{
				int missedStart = -1;
				reelRow = ConvertIdToReelRow(loc);
				int shotCred = 0;
				// The cell leaves the shot table whether it hits or misses.
				subShotLocWeights.Remove(loc);
				foreach(KeyValuePair<int, int> start in this.subHitTracker)
				{
					// A shot hits the submarine whose start is 0 to 2 cells below it.
					if(0 <= loc - start.Key && loc - start.Key <= 2)
					{
						missedStart = start.Key;
						break;
					}
				}
				if(missedStart != -1)
				{
					subHitTracker[missedStart] = subHitTracker[missedStart] + 1;
					// At SUB_SIZE hits the submarine sinks, and every cell on its reel leaves the
					// shot table, plus the colossal reel five up when the submarine sat on a main
					// reel. Example: a sink on reel 1 clears ids 4–7 and 32–43.
					if(subHitTracker[missedStart] == SUB_SIZE)
					{
						for(int i = reelRow[0]; i < TOTAL_REEL_COUNT; i += MAIN_REEL_SET_REEL_COUNT)
						{
							foreach(int pos in GetIdsOnSameReel(i))
							{
								subShotLocWeights.Remove(pos);
							}
						}
					}
					shotCred = 1;
				}
				// Kind 1 records a hit and 0 a miss, stored with the row unshifted.
				submarineShots.Add(new TypedSymbolPosition(shotCred, reelRow[0], reelRow[1]));
			}

			public bool ShouldDoBattleBoardBonus()
			{
				return true;
			}

			public PhantomPrizeList<BattleShipPickemPrize> GetBattleBoardPrizeList()
			{
				// Unlike DoPickem, the battle board always builds a prize list.
				this._pickemPrizes.Clear();
				this.CreatePrizeList();
				return pickemPrizes;
			}

			public PhantomPrizeList<BattleShipPickemPrize> GetBattleBoardFullReelWildTransferPrizeList()
			{
				this._pickemPrizes.Clear();
				PhantomPrizeList<TypedSymbolPosition> loclist = new PhantomPrizeList<TypedSymbolPosition>();
				// Fixed list: three full-reel wild prizes on reels 3, 4 and 2, then 17 credit
				// prizes of 500, for TOTAL_PICKS in all, with a new location list for each prize.
				loclist.Add(new TypedSymbolPosition(2, 3, 0));
				BattleShipPickemPrize prize = new BattleShipPickemPrize(1, 2, loclist);
				this.pickemPrizes.Add(prize);
				loclist = new PhantomPrizeList<TypedSymbolPosition>();
				loclist.Add(new TypedSymbolPosition(2, 4, 0));
				prize = new BattleShipPickemPrize(1, 2, loclist);
				this.pickemPrizes.Add(prize);
				loclist = new PhantomPrizeList<TypedSymbolPosition>();
				loclist.Add(new TypedSymbolPosition(2, 2, 0));
				prize = new BattleShipPickemPrize(1, 2, loclist);
				this.pickemPrizes.Add(prize);
				for(int i = 0; i < 17; i++)
				{
					prize = new BattleShipPickemPrize(500, 3, new PhantomPrizeList<TypedSymbolPosition>());
					this.pickemPrizes.Add(prize);
				}
				return pickemPrizes;
			}

		}
	}
}
