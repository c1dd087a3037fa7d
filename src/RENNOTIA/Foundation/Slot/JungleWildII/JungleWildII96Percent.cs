
/*
 * Sets up the reel strips, wild-position tables and pay table for one seven-reel configuration,
 * overriding hooks of JungleWildIIMathClass. In base play, seven fixed strips are loaded and every
 * reel's stop is randomized. Free spins load their own strips on reels 4 to 6. On spins after the
 * first, a WildPositions value is drawn from pwtWildPositions, IsOnReel turns it into reels, and
 * those reels are swapped for an all-wild strip. The bWildReels flags set during that swap stay
 * true until InitMathVars clears them. InitWeightTables has to run before any later free-spin
 * setup, because that setup reads the tables it fills.
 */
namespace RENNOTIA.Foundation.Slot.JungleWildII
{

	/// <summary>
	/// Holds no fields of its own. Every member works on state inherited from
	/// JungleWildIIMathClass: symbolImageIndices to turn SymbolGame values into image indices,
	/// pwtWildPositions for the wild draws, bWildReels for the wild flags, and the pay store behind
	/// AddSymbolPay and GetSymbolPay. Reel indices 0 to 6 are written out directly throughout, so
	/// every SlotReel array passed in needs at least seven elements, and bWildReels needs at least
	/// seven entries for the wild swap.
	/// </summary>
	public class JungleWildII96Percent : JungleWildIIMathClass {
		
		/// <summary>
		/// Builds nothing itself; the strips, tables and pays come from the Init overrides below.
		/// </summary>
		public JungleWildII96Percent() {}
		
		/// <summary>
		/// Fills the wild-position tables that SetFreeSpinReelProbs indexes by free-spin method
		/// type. Tables 0 and 2 each receive all ten WildPositions pairs, each with its own number
		/// passed to Add. Table 1 is created new here but gets no entries in this method.
		/// </summary>
		public override void InitWeightTables() {
			// The base tables are set up first, so the three tables created below replace whatever
			// the base left at indices 0 to 2. pwtWildPositions must already have at least three
			// slots, or indexing past its end throws.
			base.InitWeightTables();

			// A fresh table for each index means a repeated call starts from empty tables and does
			// not stack a second set of entries on top of the first.
			for (int i = 0; i < 3; i++)
				pwtWildPositions[i] = new PhantomWeightTable();

			// The numbers in table 2 add up to 29. Through IsOnReel, positions 0 and 1 stand for
			// two reels each and positions 2 to 4 for one. OneAndTwo, the only pair worth four
			// wild reels, gets 1. The six three-reel pairs (OneAndThree to TwoAndFive) total 17,
			// led by OneAndFive at 5. The three two-reel pairs (ThreeAndFour, ThreeAndFive,
			// FourAndFive) total 11.
			pwtWildPositions[2].Add( (int)WildPositions.OneAndTwo,  1);
			pwtWildPositions[2].Add((int)WildPositions.OneAndThree, 1);
			pwtWildPositions[2].Add((int)WildPositions.OneAndFour,  3);
			pwtWildPositions[2].Add((int)WildPositions.OneAndFive,  5);
			pwtWildPositions[2].Add((int)WildPositions.TwoAndThree, 1);
			pwtWildPositions[2].Add((int)WildPositions.TwoAndFour,  3);
			pwtWildPositions[2].Add((int)WildPositions.TwoAndFive,  4);
			pwtWildPositions[2].Add((int)WildPositions.ThreeAndFour,3);
			pwtWildPositions[2].Add((int)WildPositions.ThreeAndFive,5);
			pwtWildPositions[2].Add((int)WildPositions.FourAndFive, 3);

			// Table 0 gives every pair the same number, 1, for a total of 10. Each pair therefore
			// holds an equal share here, unlike the uneven table 2 above.
			pwtWildPositions[0].Add((int)WildPositions.OneAndTwo,   1);
			pwtWildPositions[0].Add((int)WildPositions.OneAndThree, 1);
			pwtWildPositions[0].Add((int)WildPositions.OneAndFour,  1);
			pwtWildPositions[0].Add((int)WildPositions.OneAndFive,	1);
			pwtWildPositions[0].Add((int)WildPositions.TwoAndThree, 1);
			pwtWildPositions[0].Add((int)WildPositions.TwoAndFour,  1);
			pwtWildPositions[0].Add((int)WildPositions.TwoAndFive,  1);
			pwtWildPositions[0].Add((int)WildPositions.ThreeAndFour,1);
			pwtWildPositions[0].Add((int)WildPositions.ThreeAndFive,1);
			pwtWildPositions[0].Add((int)WildPositions.FourAndFive, 1);
		}
		
		/// <summary>
		/// Base-game reel setup: loads the seven base strips through SetReelProbs, then draws a
		/// stop for every reel through the inherited RandomizeAllReelPositions.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels) {
			SetReelProbs(slotReels);
			// Coming after SetReelProbs, the stop draw sees the newly loaded strips. Drawn first,
			// stops would be picked against whatever each reel held before. For example, reel 6's
			// free-spin strip has 60 stops but its base strip only 56, so an old stop could lie
			// past the new strip's end.
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Builds the seven base-game strips and hands each to its reel together with its own
		/// length. Each entry passes through symbolImageIndices, so the reels store image indices,
		/// not SymbolGame values. The arrays are rebuilt on every call. SetFreeSpinReelProbs also
		/// calls this on later free spins that are not save4OnKing, and then overwrites reels 4 to
		/// 6 with its own strips.
		/// </summary>
		private void SetReelProbs(SlotReel[] slotReels) {
			
			// 37 stops with a single WILD at index 3 and no FUN. reelIndiaStrip repeats this exact
			// sequence, so reels 0 and 2 get identical content whenever this method loads them.
			int[] reelPhilippinesStrip = { symbolImageIndices[(int)SymbolGame.QUEEN],
			                               symbolImageIndices[(int)SymbolGame.TEN],
			                               symbolImageIndices[(int)SymbolGame.FLOWER],
			                               symbolImageIndices[(int)SymbolGame.WILD],		//wilds
			                               symbolImageIndices[(int)SymbolGame.ELEPHANT],
			                               symbolImageIndices[(int)SymbolGame.FLOWER],
			                               symbolImageIndices[(int)SymbolGame.J],
			                               symbolImageIndices[(int)SymbolGame.TEN],
			                               symbolImageIndices[(int)SymbolGame.QUEEN],
			                               symbolImageIndices[(int)SymbolGame.SMALL_NINE],
			                               symbolImageIndices[(int)SymbolGame.A],
			                               symbolImageIndices[(int)SymbolGame.J],
			                               symbolImageIndices[(int)SymbolGame.QUEEN],
			                               symbolImageIndices[(int)SymbolGame.TEN],
			                               symbolImageIndices[(int)SymbolGame.J],
			                               symbolImageIndices[(int)SymbolGame.ELEPHANT],
			                               symbolImageIndices[(int)SymbolGame.SMALL_NINE],
			                               symbolImageIndices[(int)SymbolGame.SMALL_K],
			                               symbolImageIndices[(int)SymbolGame.TEN],
			                               symbolImageIndices[(int)SymbolGame.QUEEN],
			                               symbolImageIndices[(int)SymbolGame.SMALL_K],
			                               symbolImageIndices[(int)SymbolGame.TEN],
			                               symbolImageIndices[(int)SymbolGame.QUEEN],
			                               symbolImageIndices[(int)SymbolGame.SMALL_A],
			                               symbolImageIndices[(int)SymbolGame.A],
			                               symbolImageIndices[(int)SymbolGame.J],
			                               symbolImageIndices[(int)SymbolGame.QUEEN],
			                               symbolImageIndices[(int)SymbolGame.SMALL_A],
			                               symbolImageIndices[(int)SymbolGame.J],
			                               symbolImageIndices[(int)SymbolGame.A_PLUS],
			                               symbolImageIndices[(int)SymbolGame.SMALL_K],
			                               symbolImageIndices[(int)SymbolGame.TEN],
			                               symbolImageIndices[(int)SymbolGame.QUEEN],
			                               symbolImageIndices[(int)SymbolGame.SMALL_K],
			                               symbolImageIndices[(int)SymbolGame.K],
			                               symbolImageIndices[(int)SymbolGame.SMALL_A],
			                               symbolImageIndices[(int)SymbolGame.A]  };
			
			// Same 37 symbols in the same order as reelPhilippinesStrip, but loaded on reel 2
			// rather than reel 1. The pairing matches the free-spin wild code, which always turns
			// reels 0 and 2 wild together. Editing one of these two arrays without the other makes
			// the pair differ.
			int[] reelIndiaStrip =       { symbolImageIndices[(int)SymbolGame.QUEEN],
				                           symbolImageIndices[(int)SymbolGame.TEN],
				                           symbolImageIndices[(int)SymbolGame.FLOWER],
				                           symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                           symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                           symbolImageIndices[(int)SymbolGame.FLOWER],
				                           symbolImageIndices[(int)SymbolGame.J],
				                           symbolImageIndices[(int)SymbolGame.TEN],
				                           symbolImageIndices[(int)SymbolGame.QUEEN],
				                           symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                           symbolImageIndices[(int)SymbolGame.A],
				                           symbolImageIndices[(int)SymbolGame.J],
				                           symbolImageIndices[(int)SymbolGame.QUEEN],
				                           symbolImageIndices[(int)SymbolGame.TEN],
				                           symbolImageIndices[(int)SymbolGame.J],
				                           symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                           symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                           symbolImageIndices[(int)SymbolGame.SMALL_K],
				                           symbolImageIndices[(int)SymbolGame.TEN],
				                           symbolImageIndices[(int)SymbolGame.QUEEN],
				                           symbolImageIndices[(int)SymbolGame.SMALL_K],
				                           symbolImageIndices[(int)SymbolGame.TEN],
				                           symbolImageIndices[(int)SymbolGame.QUEEN],
				                           symbolImageIndices[(int)SymbolGame.SMALL_A],
				                           symbolImageIndices[(int)SymbolGame.A],
				                           symbolImageIndices[(int)SymbolGame.J],
				                           symbolImageIndices[(int)SymbolGame.QUEEN],
				                           symbolImageIndices[(int)SymbolGame.SMALL_A],
				                           symbolImageIndices[(int)SymbolGame.J],
				                           symbolImageIndices[(int)SymbolGame.A_PLUS],
				                           symbolImageIndices[(int)SymbolGame.SMALL_K],
				                           symbolImageIndices[(int)SymbolGame.TEN],
				                           symbolImageIndices[(int)SymbolGame.QUEEN],
				                           symbolImageIndices[(int)SymbolGame.SMALL_K],
				                           symbolImageIndices[(int)SymbolGame.K],
				                           symbolImageIndices[(int)SymbolGame.SMALL_A],
				                           symbolImageIndices[(int)SymbolGame.A]			  };
			
			// 37 stops, one WILD at index 3. ELEPHANT appears six times and FLOWER four times,
			// against two of each on reelPhilippinesStrip. This strip goes to reel 1 and is
			// duplicated for reel 3 below.
			int[] reelJungleStrip = { symbolImageIndices[(int)SymbolGame.FLOWER],
				                      symbolImageIndices[(int)SymbolGame.SMALL_K],
				                      symbolImageIndices[(int)SymbolGame.A],
				                      symbolImageIndices[(int)SymbolGame.WILD],				//wilds
				                      symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                      symbolImageIndices[(int)SymbolGame.A],
				                      symbolImageIndices[(int)SymbolGame.QUEEN],
				                      symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                      symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                      symbolImageIndices[(int)SymbolGame.SMALL_K],
				                      symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                      symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                      symbolImageIndices[(int)SymbolGame.SMALL_K],
				                      symbolImageIndices[(int)SymbolGame.TEN],
				                      symbolImageIndices[(int)SymbolGame.J],
				                      symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                      symbolImageIndices[(int)SymbolGame.FLOWER],
				                      symbolImageIndices[(int)SymbolGame.TEN],
				                      symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                      symbolImageIndices[(int)SymbolGame.SMALL_K],
				                      symbolImageIndices[(int)SymbolGame.FLOWER],
				                      symbolImageIndices[(int)SymbolGame.A],
				                      symbolImageIndices[(int)SymbolGame.K],
				                      symbolImageIndices[(int)SymbolGame.QUEEN],
				                      symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                      symbolImageIndices[(int)SymbolGame.K],
				                      symbolImageIndices[(int)SymbolGame.A],
				                      symbolImageIndices[(int)SymbolGame.SMALL_A],
				                      symbolImageIndices[(int)SymbolGame.K],
				                      symbolImageIndices[(int)SymbolGame.A_PLUS],
				                      symbolImageIndices[(int)SymbolGame.TEN],
				                      symbolImageIndices[(int)SymbolGame.SMALL_K],
				                      symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                      symbolImageIndices[(int)SymbolGame.FLOWER],
				                      symbolImageIndices[(int)SymbolGame.SMALL_K],
				                      symbolImageIndices[(int)SymbolGame.TEN],
				                      symbolImageIndices[(int)SymbolGame.J]			 };
			
			// Identical to reelJungleStrip symbol for symbol and loaded on reel 3. Reels 1 and 3
			// therefore match just as reels 0 and 2 do, in step with the free-spin code that makes
			// reels 1 and 3 wild as one position.
			int[] reelSomewhereInTheJungleStrip = { symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.J]	};	
			
			// 75 stops, the longest base strip. It has nine consecutive WILDs from index 3 to 11
			// and four FUN stops; FUN does not appear on any of the four left-hand strips. Wilds
			// make up 9 of 75 stops here, against 1 of 37 on reels 0 to 3.
			int[] reelPrincessStrip =     { symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A]  };
			
			// 74 stops for reel 5. The WILD block from index 3 is ten long, one more than on
			// reelPrincessStrip, and three FUN stops are spread through the rest. Because the
			// three right-hand strips differ in length, the random stop range differs on each of
			// those reels.
			int[] reelSixthStrip =        { symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.J]  };
			
			// 56 stops for reel 6, the shortest of the right-hand base strips, again with nine
			// WILDs from index 3 and three FUN stops.
			int[] reelSeventhStrip =      { symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.WILD],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.SMALL_A],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.A],
				                            symbolImageIndices[(int)SymbolGame.SMALL_K],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.TEN],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                            symbolImageIndices[(int)SymbolGame.FUN],
				                            symbolImageIndices[(int)SymbolGame.K],
				                            symbolImageIndices[(int)SymbolGame.QUEEN],
				                            symbolImageIndices[(int)SymbolGame.A_PLUS],
				                            symbolImageIndices[(int)SymbolGame.J],
				                            symbolImageIndices[(int)SymbolGame.FLOWER],
				                            symbolImageIndices[(int)SymbolGame.FUN]  };
			
			// Strips go to reels in the order Philippines, Jungle, India, SomewhereInTheJungle,
			// Princess, Sixth, Seventh. This puts the identical 37-stop pairs on reels 0 and 2 and
			// on reels 1 and 3. Passing each array's own Length keeps each reel's stop count tied
			// to its array, so adding or removing symbols needs no other edit here.
			slotReels[0].InitReelStrip(reelPhilippinesStrip, reelPhilippinesStrip.Length);
			slotReels[1].InitReelStrip(reelJungleStrip, reelJungleStrip.Length);
			slotReels[2].InitReelStrip(reelIndiaStrip, reelIndiaStrip.Length);
			slotReels[3].InitReelStrip(reelSomewhereInTheJungleStrip, reelSomewhereInTheJungleStrip.Length);
			slotReels[4].InitReelStrip(reelPrincessStrip, reelPrincessStrip.Length);
			slotReels[5].InitReelStrip(reelSixthStrip, reelSixthStrip.Length);
			slotReels[6].InitReelStrip(reelSeventhStrip, reelSeventhStrip.Length);
		}
		
		/// <summary>
		/// Sets up the reels when free spins begin. It loads the free-spin strips with
		/// bInitFreeSpins true, so this call never reaches the wild draw, and then picks stops.
		/// With save4OnKing every reel is randomized. With any other method type only reels 4
		/// onward are, and reels 0 to 3 are left as they were after
		/// SetFourMatchingSymbolsSavedReels and RandomizeFreeSpinReels ran inside
		/// SetFreeSpinReelProbs.
		/// </summary>
		public override void InitFreeSpinReelProbs(SlotReel[] slotReels, int iFreeSpinMethodType) {
			// Passing true does two things: it keeps the wild-reel draw out of this setup, and for
			// types other than save4OnKing it sends reels 0 to 3 to
			// SetFourMatchingSymbolsSavedReels instead of loading strips here.
			SetFreeSpinReelProbs(slotReels, iFreeSpinMethodType, true);

			// Tests the same SpecialBounus value as the branch inside SetFreeSpinReelProbs, so
			// both methods agree on which reels were just given strips by this class. In the
			// save4OnKing case that is all seven; otherwise it is reels 4 to 6.
			if (iFreeSpinMethodType == (int)SpecialBounus.save4OnKing)
				RandomizeAllReelPositions(slotReels);
			else
				RandomizeLastThreeReelPositions(slotReels);
		}

		/// <summary>
		/// Draws a new stop for each reel from index 4 to the end of the array, which for seven
		/// reels means reels 4, 5 and 6. UnityEngine.Random.Range with int arguments excludes its
		/// upper bound. For example, on the 70-stop free-spin Princess strip the stop falls in 0 to
		/// 69, and on the 60-stop free-spin seventh strip in 0 to 59.
		/// </summary>
		private void RandomizeLastThreeReelPositions(SlotReel[] slotReels) {
			for (int i = 4; i < slotReels.Length; i++)
				slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()));
		}

		/// <summary>
		/// Builds every free-spin strip and places it. Reels 4 to 6 always get the free-spin
		/// strips. Reels 0 to 3 get free-spin strips, the saved-symbol setup or the base strips,
		/// depending on method type and bInitFreeSpins. On spins after the first, a wild pair is
		/// drawn and its reels are swapped for the all-wild strip. When bInitFreeSpins is false,
		/// both reachable branches reload reels 0 to 3, so every reel gets a fresh non-wild strip
		/// before the draw.
		/// </summary>
		public override void SetFreeSpinReelProbs(SlotReel[] slotReels, int iFreeSpinMethodType, bool bInitFreeSpins) {
			#region reel setting	
			
			// 20 stops, every one WILD, so any stop a reel lands on shows only wilds. The wild
			// draw below swaps this strip onto the reels it selects.
			int[] reelWild = { symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
	                           symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD],
			                   symbolImageIndices[(int)SymbolGame.WILD]	};

			// The four left-hand free-spin strips repeat the base-game ones symbol for symbol: 37
			// stops with one WILD at index 3. They are loaded only in the save4OnKing branch. The
			// last branch reaches the same symbols through SetReelProbs, and the middle branch
			// leaves reels 0 to 3 to SetFourMatchingSymbolsSavedReels.
			int[] reelPhilippinesStrip =          { symbolImageIndices[(int)SymbolGame.QUEEN],
			                                        symbolImageIndices[(int)SymbolGame.TEN],
			                                        symbolImageIndices[(int)SymbolGame.FLOWER],
			                                        symbolImageIndices[(int)SymbolGame.WILD],		//wilds
			                                        symbolImageIndices[(int)SymbolGame.ELEPHANT],
			                                        symbolImageIndices[(int)SymbolGame.FLOWER],
			                                        symbolImageIndices[(int)SymbolGame.J],
			                                        symbolImageIndices[(int)SymbolGame.TEN],
			                                        symbolImageIndices[(int)SymbolGame.QUEEN],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_NINE],
			                                        symbolImageIndices[(int)SymbolGame.A],
			                                        symbolImageIndices[(int)SymbolGame.J],
			                                        symbolImageIndices[(int)SymbolGame.QUEEN],
			                                        symbolImageIndices[(int)SymbolGame.TEN],
			                                        symbolImageIndices[(int)SymbolGame.J],
			                                        symbolImageIndices[(int)SymbolGame.ELEPHANT],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_NINE],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_K],
			                                        symbolImageIndices[(int)SymbolGame.TEN],
			                                        symbolImageIndices[(int)SymbolGame.QUEEN],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_K],
			                                        symbolImageIndices[(int)SymbolGame.TEN],
			                                        symbolImageIndices[(int)SymbolGame.QUEEN],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_A],
			                                        symbolImageIndices[(int)SymbolGame.A],
			                                        symbolImageIndices[(int)SymbolGame.J],
			                                        symbolImageIndices[(int)SymbolGame.QUEEN],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_A],
			                                        symbolImageIndices[(int)SymbolGame.J],
			                                        symbolImageIndices[(int)SymbolGame.A_PLUS],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_K],
			                                        symbolImageIndices[(int)SymbolGame.TEN],
			                                        symbolImageIndices[(int)SymbolGame.QUEEN],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_K],
			                                        symbolImageIndices[(int)SymbolGame.K],
			                                        symbolImageIndices[(int)SymbolGame.SMALL_A],
			                                        symbolImageIndices[(int)SymbolGame.A]  };
			
			// Same sequence as the free-spin reelPhilippinesStrip above and destined for reel 2,
			// which keeps reels 0 and 2 identical during free spins as well.
			int[] reelIndiaStrip =                { symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.A]			  };
			
			// Matches the base-game reelJungleStrip. Reel 1 gets this one, and
			// reelSomewhereInTheJungleStrip below repeats it for reel 3.
			int[] reelJungleStrip =               { symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.WILD],				//wilds
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.J]			 };
			
			// Duplicate of the free-spin reelJungleStrip, for reel 3. Changing only one of the
			// pair makes reels 1 and 3 differ, while the wild draw still treats them as one
			// position.
			int[] reelSomewhereInTheJungleStrip = { symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.J]	};	
			
			// 70 stops against 75 in the base-game version. The WILD block from index 3 is six
			// long instead of nine, so wilds make up 6 of 70 stops here versus 9 of 75 in base
			// play. Three FUN stops follow later in the strip.
			int[] reelPrincessStrip =             { symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.FUN],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FUN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.FUN],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K]  };
			
			// 72 stops for reel 5 with six WILDs from index 3, against ten WILDs in 74 stops on
			// the base-game reel 5.
			int[] reelSixthStrip =                { symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.FUN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FUN],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.J]  };
			
			// 60 stops for reel 6, four more than its base-game strip, with six WILDs from index 3
			// instead of nine and three FUN stops.
			int[] reelSeventhStrip =              { symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.WILD],		//wilds
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.WILD],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.FUN],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.K],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.FUN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.A_PLUS],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.ELEPHANT],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_K],
				                                    symbolImageIndices[(int)SymbolGame.J],
				                                    symbolImageIndices[(int)SymbolGame.QUEEN],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.FUN],
				                                    symbolImageIndices[(int)SymbolGame.FLOWER],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A],
				                                    symbolImageIndices[(int)SymbolGame.A],
				                                    symbolImageIndices[(int)SymbolGame.TEN],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_NINE],
				                                    symbolImageIndices[(int)SymbolGame.SMALL_A]  };
			#endregion

			// Chooses what reels 0 to 3 hold. save4OnKing loads the four free-spin strips above.
			// Any other type on the first call hands the reels to the inherited
			// SetFourMatchingSymbolsSavedReels. Any other type on a later call reloads the base
			// strips through SetReelProbs. That last path also puts base strips on reels 4 to 6,
			// which the lines after the chain overwrite.
			if (iFreeSpinMethodType == (int)SpecialBounus.save4OnKing) {
				slotReels[0].InitReelStrip(reelPhilippinesStrip, reelPhilippinesStrip.Length);
				slotReels[1].InitReelStrip(reelJungleStrip, reelJungleStrip.Length);
				slotReels[2].InitReelStrip(reelIndiaStrip, reelIndiaStrip.Length);
				slotReels[3].InitReelStrip(reelSomewhereInTheJungleStrip, reelSomewhereInTheJungleStrip.Length);
			}

			else if (bInitFreeSpins)
				SetFourMatchingSymbolsSavedReels(slotReels);
			
			else
				SetReelProbs(slotReels);

			// Must come after the branch chain. SetReelProbs sets all seven reels, so loading
			// reels 4 to 6 earlier would leave base-game strips on them in that branch.
			slotReels[4].InitReelStrip(reelPrincessStrip, reelPrincessStrip.Length);
			slotReels[5].InitReelStrip(reelSixthStrip, reelSixthStrip.Length);
			slotReels[6].InitReelStrip(reelSeventhStrip, reelSeventhStrip.Length);

			// The inherited RandomizeFreeSpinReels receives the method type. It runs after every
			// strip is loaded and before the wild swap, so any reel turned wild below gets its
			// stop redrawn on the 20-stop wild strip afterwards.
			RandomizeFreeSpinReels(slotReels, iFreeSpinMethodType);
			
			// The wild draw runs only when bInitFreeSpins is false. The call made through
			// InitFreeSpinReelProbs passes true, so it never reaches this block.
			if (!bInitFreeSpins) {
				// The method type doubles as the index into pwtWildPositions, so it has to fall
				// within the tables InitWeightTables created, 0 to 2. The drawn ID is cast
				// straight to WildPositions, so the tables may hold only WildPositions values.
				WildPositions nWildPositions = (WildPositions) pwtWildPositions[iFreeSpinMethodType].GetRandomID();
				
				// Position 0 stands for two reels, 0 and 2, which hold identical strips in both
				// branches that can precede this draw, and both are swapped together. Example:
				// OneAndFour makes IsOnReel true for positions 0 and 3, so reels 0, 2 and 5 become
				// wild.
				if (IsOnReel(nWildPositions, 0)) {
					slotReels[0].InitReelStrip(reelWild, reelWild.Length);
					slotReels[2].InitReelStrip(reelWild, reelWild.Length);
					
					// Each stop is drawn from the wild strip's own 20 stops rather than kept from
					// the 37-stop strip it replaced. Every stop is WILD, so the value decides only
					// where the reel rests, not what it shows.
					slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, reelWild.Length));
					slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, reelWild.Length));
					
					// This class only ever sets these flags to true. A flag raised on an earlier
					// spin stays set until InitMathVars clears it.
					bWildReels[0] = true;
					bWildReels[2] = true;
				}
				// Position 1 covers reels 1 and 3, the identical Jungle pair. For TwoAndFive the
				// pair turns wild together with reel 6 from the loop below.
				if (IsOnReel(nWildPositions, 1)) {
					slotReels[1].InitReelStrip(reelWild, reelWild.Length);
					slotReels[3].InitReelStrip(reelWild, reelWild.Length);
					
					slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, reelWild.Length));
					slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, reelWild.Length));
					
					bWildReels[1] = true;
					bWildReels[3] = true;
				}
				// From reel 4 onward each reel stands for one position, offset by two because
				// positions 0 and 1 already took two reels each. Reel 4 is position 2, reel 5 is
				// position 3 and reel 6 is position 4. The loop bound is bWildReels.Length, not
				// slotReels.Length.
				for (int i = 4; i < bWildReels.Length; i++) {
					// Example: ThreeAndFive is true at positions 2 and 4. So i = 4 and i = 6 pass,
					// and reels 4 and 6 go wild while reel 5 keeps its free-spin strip.
					// FourAndFive would instead hit i = 5 and i = 6.
					if (IsOnReel(nWildPositions, i - 2)) {
						slotReels[i].InitReelStrip(reelWild, reelWild.Length);
						slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, reelWild.Length));
						bWildReels[i] = true;
					}
				}
			}
		}

		/// <summary>
		/// Reports whether a WildPositions pair includes the given position, numbered 0 to 4 for
		/// the names One to Five. Each of the five checks lists the four pairs that contain one
		/// position; when the pair is among them, it compares reel with that position. A reel
		/// outside 0 to 4 returns false, as does any WildPositions value other than the ten pairs.
		/// </summary>
		private bool IsOnReel (WildPositions eWildPositions, int reel) {
			// Starts false and can turn true through at most one check. The guards below stop any
			// later check from setting it back to false.
			bool bIsOnReel = false;
			
			// The pairs containing position 0 are the four named OneAnd. For OneAndThree and reel
			// 0 this sets true. For OneAndThree and reel 2 it sets false and leaves the position-2
			// check to decide.
			if (eWildPositions == WildPositions.OneAndTwo || eWildPositions == WildPositions.OneAndThree     ||
			    eWildPositions == WildPositions.OneAndFour|| eWildPositions == WildPositions.OneAndFive)        
				bIsOnReel = (reel == 0);
			
			// The guard is needed because each check assigns rather than ORs. With OneAndTwo and
			// reel 0, the first check sets true. Without this test, the next check would overwrite
			// it with reel == 1, which is false.
			if (!bIsOnReel)
				if (eWildPositions == WildPositions.OneAndTwo|| eWildPositions == WildPositions.TwoAndThree || 
				    eWildPositions == WildPositions.TwoAndFour|| eWildPositions == WildPositions.TwoAndFive)
					bIsOnReel = (reel == 1);
			
			// Position 2, the four pairs naming Three. Example: TwoAndThree with reel 2 is not in
			// the position-0 list. It then gets false from the position-1 check because reel is
			// not 1, and finally true here.
			if (!bIsOnReel)
				if (eWildPositions == WildPositions.OneAndThree || eWildPositions == WildPositions.TwoAndThree || 
				    eWildPositions == WildPositions.ThreeAndFour || eWildPositions == WildPositions.ThreeAndFive)
					bIsOnReel = (reel == 2);
			
			// Position 3, the pairs naming Four. This check is reached only while no earlier check
			// has returned a match.
			if (!bIsOnReel)
				if (eWildPositions == WildPositions.OneAndFour|| eWildPositions == WildPositions.TwoAndFour ||
				eWildPositions == WildPositions.ThreeAndFour || eWildPositions == WildPositions.FourAndFive)
					bIsOnReel = (reel == 3);
			
			// Position 4, the pairs naming Five, which the free-spin loop maps to reel 6.
			if (!bIsOnReel)
				if (eWildPositions == WildPositions.OneAndFive|| eWildPositions == WildPositions.TwoAndFive ||
				    eWildPositions == WildPositions.ThreeAndFive|| eWildPositions == WildPositions.FourAndFive)
					bIsOnReel = (reel == 4);

			return bIsOnReel;
		}
		
		/// <summary>
		/// Registers the paying symbols through AddSymbolPay, then copies the resulting table into
		/// slotGameSymbolPays. That array must be at least MAX_SYMBOL_COUNT rows by
		/// m_iNumberOfReels columns. Symbols are keyed by image index through symbolImageIndices,
		/// the same values stored on the reel strips.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays) {
			// Each call passes five values after the symbol. The first two are zero for every
			// symbol here, and the symbols come in pairs with equal rows. WILD and A_PLUS get 30,
			// 100, 200; K and SMALL_NINE 20, 50, 150; SMALL_A and FLOWER 10, 25, 100; A and J 5,
			// 20, 100; SMALL_K and ELEPHANT 2, 10, 40; QUEEN and TEN 2, 10, 30. FUN gets no call.
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.WILD],      0, 0, 30, 100, 200);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.A_PLUS],    0, 0, 30, 100, 200);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.K],         0, 0, 20, 50,  150);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.SMALL_NINE],0, 0, 20, 50,  150);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.SMALL_A],   0, 0, 10, 25,  100);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.FLOWER],    0, 0, 10, 25,  100);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.A],         0, 0, 5,  20,  100);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.J],         0, 0, 5,  20,  100);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.SMALL_K],   0, 0, 2,  10,  40);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.ELEPHANT],  0, 0, 2,  10,  40);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.QUEEN],     0, 0, 2,  10,  30);
			AddSymbolPay(symbolImageIndices[(int)SymbolGame.TEN],       0, 0, 2,  10,  30);
			
			// Row i is a symbol index below MAX_SYMBOL_COUNT and column j runs up to
			// m_iNumberOfReels - 1, each cell read back through GetSymbolPay. The copy has to
			// follow the AddSymbolPay calls, or it would read the table before these values are in
			// it.
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
				for (int j = 0; j < this.m_iNumberOfReels; j++)
					slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
		}
		
		/// <summary>
		/// Resets per-game state: the base values first, then every bWildReels flag to false. This
		/// is the reset for the flags, since SetFreeSpinReelProbs only ever raises them.
		/// </summary>
		public override void InitMathVars() {
			base.InitMathVars();

			// Runs after base.InitMathVars, so the flags end up false whatever the base call
			// leaves in the array. The loop follows the array's own length rather than the reel
			// count.
			for (int i = 0; i < bWildReels.Length; i++)
				bWildReels[i] = false;
		}
	}
}
