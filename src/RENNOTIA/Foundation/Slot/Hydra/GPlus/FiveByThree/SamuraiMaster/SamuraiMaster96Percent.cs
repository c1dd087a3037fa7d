/*
 * Supplies one concrete set of reel strips and free-spin award counts for a five-reel machine by
 * overriding hooks of SamuraiMasterMathClass. The two Create methods fill slots 0 and 1 of the
 * inherited jagged array iReelProbs with five strips each. Every strip entry is read from the
 * inherited symbolImageIndices table at the moment the method runs, so that table must already be
 * filled and hold at least 43 entries, or the lookup of index 42 throws IndexOutOfRangeException.
 * The two count methods map a symbol count to a number of spins through two identical but separate
 * switch tables.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SamuraiMaster
{
	/// <summary>
	/// Adds no fields and changes its base only through the four overrides below, so all state it
	/// touches, iReelProbs and symbolImageIndices, belongs to the base class.
	/// </summary>
	public class SamuraiMaster96Percent : SamuraiMasterMathClass
	{
		/// <summary>
		/// The body is empty; the implicit call to the base class's parameterless constructor does
		/// any setup, and it runs before this body.
		/// </summary>
		public SamuraiMaster96Percent ()
		{
		}

		/// <summary>
		/// Builds the five strips stored under iReelProbs[0], with 48, 55, 64, 58 and 53 entries
		/// for reels 0 to 4. Each entry is an int read from symbolImageIndices, so the strips hold
		/// copies of the mapped values. Changing symbolImageIndices afterwards leaves these strips
		/// as they are unless this method runs again.
		/// </summary>
		override protected void CreateReelProbs ()
		{
			// Replaces whatever slot 0 held with a fresh five-element array, so a second call
			// discards the earlier strips. iReelProbs itself must already be allocated, or this
			// line throws NullReferenceException.
			iReelProbs [0] = new int[5][];
			// Reel 0 has 48 entries. Positions 2 to 7 are six consecutive index-8 entries, index
			// 42 sits at positions 11 and 33, and index 0 appears once, at position 14. Repeating
			// an index gives it more positions on the strip, so both the counts and the order
			// shape the results.
			iReelProbs [0] [0] = new int[] { symbolImageIndices [15], symbolImageIndices [11], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [9], symbolImageIndices [16], symbolImageIndices [12], symbolImageIndices [42], symbolImageIndices [13], symbolImageIndices [16], symbolImageIndices [0], symbolImageIndices [13], symbolImageIndices [12], symbolImageIndices [15], symbolImageIndices [16], symbolImageIndices [14], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [15], symbolImageIndices [13], symbolImageIndices [9], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [10], symbolImageIndices [12], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [15], symbolImageIndices [16], symbolImageIndices [42], symbolImageIndices [13], symbolImageIndices [12], symbolImageIndices [10], symbolImageIndices [16], symbolImageIndices [11], symbolImageIndices [14], symbolImageIndices [10], symbolImageIndices [12], symbolImageIndices [14], symbolImageIndices [15], symbolImageIndices [12], symbolImageIndices [16], symbolImageIndices [9], symbolImageIndices [12] };
			// Reel 1 has 55 entries. Index 8 again runs six deep at positions 2 to 7, index 0
			// appears once at position 34, and index 42 sits at positions 44 and 47, only three
			// entries apart.
			iReelProbs [0] [1] = new int[] { symbolImageIndices [9], symbolImageIndices [10], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [9], symbolImageIndices [16], symbolImageIndices [13], symbolImageIndices [15], symbolImageIndices [11], symbolImageIndices [16], symbolImageIndices [14], symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [11], symbolImageIndices [9], symbolImageIndices [16], symbolImageIndices [10], symbolImageIndices [9], symbolImageIndices [14], symbolImageIndices [15], symbolImageIndices [12], symbolImageIndices [10], symbolImageIndices [16], symbolImageIndices [9], symbolImageIndices [10], symbolImageIndices [16], symbolImageIndices [13], symbolImageIndices [12], symbolImageIndices [16], symbolImageIndices [15], symbolImageIndices [0], symbolImageIndices [11], symbolImageIndices [9], symbolImageIndices [13], symbolImageIndices [10], symbolImageIndices [12], symbolImageIndices [14], symbolImageIndices [16], symbolImageIndices [9], symbolImageIndices [11], symbolImageIndices [42], symbolImageIndices [13], symbolImageIndices [12], symbolImageIndices [42], symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [14], symbolImageIndices [16] };
			// Reel 2 is the longest base strip, with 64 entries. Its index-8 run is five long, at
			// positions 2 to 6. Index 0 is at position 54 and index 42 at positions 58 and 61, so
			// all three cluster near the end of the strip.
			iReelProbs [0] [2] = new int[] { symbolImageIndices [16], symbolImageIndices [15], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [10], symbolImageIndices [13], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [16], symbolImageIndices [9], symbolImageIndices [13], symbolImageIndices [10], symbolImageIndices [15], symbolImageIndices [9], symbolImageIndices [16], symbolImageIndices [10], symbolImageIndices [15], symbolImageIndices [9], symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [15], symbolImageIndices [11], symbolImageIndices [9], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [14], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [16], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [11], symbolImageIndices [16], symbolImageIndices [12], symbolImageIndices [14], symbolImageIndices [10], symbolImageIndices [11], symbolImageIndices [15], symbolImageIndices [9], symbolImageIndices [14], symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [14], symbolImageIndices [16], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [10], symbolImageIndices [13], symbolImageIndices [0], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [11], symbolImageIndices [42], symbolImageIndices [10], symbolImageIndices [15], symbolImageIndices [42], symbolImageIndices [14], symbolImageIndices [13] };
			// Reel 3 has 58 entries, with a five-entry index-8 run at positions 2 to 6. Index 0 is
			// at position 13, and index 42 is at positions 31 and 54.
			iReelProbs [0] [3] = new int[] { symbolImageIndices [12], symbolImageIndices [16], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [11], symbolImageIndices [16], symbolImageIndices [14], symbolImageIndices [10], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [0], symbolImageIndices [10], symbolImageIndices [14], symbolImageIndices [15], symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [12], symbolImageIndices [11], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [16], symbolImageIndices [14], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [12], symbolImageIndices [42], symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [11], symbolImageIndices [15], symbolImageIndices [13], symbolImageIndices [10], symbolImageIndices [16], symbolImageIndices [13], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [10], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [9], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [16], symbolImageIndices [10], symbolImageIndices [42], symbolImageIndices [12], symbolImageIndices [9], symbolImageIndices [13] };
			// Reel 4 has 53 entries and a five-entry index-8 run. It is the only base reel with
			// three index-0 entries, at positions 15, 38 and 42, and the only one with a single
			// index-42 entry, at position 24.
			iReelProbs [0] [4] = new int[] { symbolImageIndices [13], symbolImageIndices [12], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [14], symbolImageIndices [13], symbolImageIndices [16], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [13], symbolImageIndices [9], symbolImageIndices [12], symbolImageIndices [0], symbolImageIndices [10], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [11], symbolImageIndices [10], symbolImageIndices [14], symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [42], symbolImageIndices [12], symbolImageIndices [9], symbolImageIndices [11], symbolImageIndices [16], symbolImageIndices [9], symbolImageIndices [15], symbolImageIndices [11], symbolImageIndices [12], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [15], symbolImageIndices [12], symbolImageIndices [16], symbolImageIndices [0], symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [0], symbolImageIndices [16], symbolImageIndices [9], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [9], symbolImageIndices [11], symbolImageIndices [15], symbolImageIndices [9], symbolImageIndices [16], symbolImageIndices [10] };		
		}
		
		/// <summary>
		/// Builds the second strip set, iReelProbs[1], from the same symbolImageIndices lookups,
		/// with 55, 55, 67, 65 and 65 entries. Unlike the set from CreateReelProbs, every strip
		/// here has seven index-8 entries at positions 2 to 8 and six index-0 entries at positions
		/// 11 to 16. As a result both indices take a larger share of each strip, and index 42
		/// appears exactly twice on every reel.
		/// </summary>
		override protected void CreateFreeSpinReelProbs ()
		{
			// iReelProbs must have at least two slots, or this indexing throws. As with slot 0,
			// each call drops the previous contents of slot 1.
			iReelProbs [1] = new int[5][];
			// Free reel 0 has 55 entries. Positions 9 and 10, holding indices 9 and 16, separate
			// the two fixed runs, and index 42 sits at positions 26 and 30.
			iReelProbs [1] [0] = new int[] {
				symbolImageIndices [16], symbolImageIndices [15], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], 
				symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [9], symbolImageIndices [16],  
				symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], 
				symbolImageIndices [0], symbolImageIndices [14], symbolImageIndices [13], symbolImageIndices [10], symbolImageIndices [15], 
				symbolImageIndices [16], symbolImageIndices [12], symbolImageIndices [10], symbolImageIndices [14], symbolImageIndices [16], 
				symbolImageIndices [42], symbolImageIndices [13], symbolImageIndices [12], symbolImageIndices [10], symbolImageIndices [42], 
				symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [15], symbolImageIndices [11], symbolImageIndices [12], 
				symbolImageIndices [16], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [15], symbolImageIndices [13], 
				symbolImageIndices [9], symbolImageIndices [16], symbolImageIndices [12], symbolImageIndices [14], symbolImageIndices [11],
				symbolImageIndices [15], symbolImageIndices [9], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [12],
				symbolImageIndices [16], symbolImageIndices [14], symbolImageIndices [15], symbolImageIndices [13]
			};
			// Free reel 1 has 55 entries, and its two index-42 entries are at positions 21 and 31.
			// Apart from the two fixed runs, index 0 does not appear.
			iReelProbs [1] [1] = new int[] {
				symbolImageIndices [11], symbolImageIndices [9], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], 
				symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [10], symbolImageIndices [12],  
				symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], 
				symbolImageIndices [0], symbolImageIndices [16], symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [12], 
				symbolImageIndices [42], symbolImageIndices [16], symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [14], 
				symbolImageIndices [16], symbolImageIndices [13], symbolImageIndices [11], symbolImageIndices [15], symbolImageIndices [12],
				symbolImageIndices [42], symbolImageIndices [13], symbolImageIndices [12], symbolImageIndices [11], symbolImageIndices [9],
				symbolImageIndices [12], symbolImageIndices [16], symbolImageIndices [11], symbolImageIndices [14], symbolImageIndices [10],
				symbolImageIndices [13], symbolImageIndices [15], symbolImageIndices [9], symbolImageIndices [10], symbolImageIndices [11],
				symbolImageIndices [9], symbolImageIndices [15], symbolImageIndices [16], symbolImageIndices [13], symbolImageIndices [14],
				symbolImageIndices [9], symbolImageIndices [16], symbolImageIndices [14], symbolImageIndices [10]};
			// Free reel 2 has 67 entries, making it the longest strip in either set. Index 42 is
			// at positions 29 and 36.
			iReelProbs [1] [2] = new int[] {
				symbolImageIndices [10], symbolImageIndices [16], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], 
				symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [11], symbolImageIndices [10],  
				symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], 
				symbolImageIndices [0], symbolImageIndices [14], symbolImageIndices [9], symbolImageIndices [13], symbolImageIndices [14], 
				symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [9], symbolImageIndices [15], symbolImageIndices [16], 
				symbolImageIndices [9], symbolImageIndices [12], symbolImageIndices [15], symbolImageIndices [42], symbolImageIndices [13], 
				symbolImageIndices [11], symbolImageIndices [10], symbolImageIndices [13], symbolImageIndices [15], symbolImageIndices [14], 
				symbolImageIndices [42], symbolImageIndices [15], symbolImageIndices [11], symbolImageIndices [9], symbolImageIndices [15],
				symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [16], symbolImageIndices [14], symbolImageIndices [15],
				symbolImageIndices [16], symbolImageIndices [9], symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [11],
				symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [14],
				symbolImageIndices [11], symbolImageIndices [9], symbolImageIndices [14], symbolImageIndices [16], symbolImageIndices [13],
				symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [14], symbolImageIndices [16], symbolImageIndices [13],
				symbolImageIndices [12]};
			// Free reel 3 has 65 entries, and index 42 is at positions 41 and 47.
			iReelProbs [1] [3] = new int[] {
				symbolImageIndices [15], symbolImageIndices [12], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], 
				symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [14], symbolImageIndices [11],  
				symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], 
				symbolImageIndices [0], symbolImageIndices [14], symbolImageIndices [9], symbolImageIndices [13], symbolImageIndices [14], 
				symbolImageIndices [15], symbolImageIndices [16], symbolImageIndices [12], symbolImageIndices [14], symbolImageIndices [16], 
				symbolImageIndices [10], symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [16], 
				symbolImageIndices [10], symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [16], symbolImageIndices [10],
				symbolImageIndices [14], symbolImageIndices [13], symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [13],
				symbolImageIndices [42], symbolImageIndices [9], symbolImageIndices [12], symbolImageIndices [11], symbolImageIndices [16],
				symbolImageIndices [13], symbolImageIndices [42], symbolImageIndices [12], symbolImageIndices [15], symbolImageIndices [16],
				symbolImageIndices [12], symbolImageIndices [11], symbolImageIndices [13], symbolImageIndices [10], symbolImageIndices [14],
				symbolImageIndices [11], symbolImageIndices [15], symbolImageIndices [13], symbolImageIndices [12], symbolImageIndices [14],
				symbolImageIndices [15], symbolImageIndices [12], symbolImageIndices [10], symbolImageIndices [16]};
			// Free reel 4 has 65 entries. Unlike base reel 4, which scatters three index-0
			// entries, this strip has index 0 only in its six-entry run; index 42 is at positions
			// 40 and 48.
			iReelProbs [1] [4] = new int[] {
				symbolImageIndices [15], symbolImageIndices [10], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], 
				symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [8], symbolImageIndices [9], symbolImageIndices [15],  
				symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], symbolImageIndices [0], 
				symbolImageIndices [15], symbolImageIndices [16], symbolImageIndices [13], symbolImageIndices [10], symbolImageIndices [15], 
				symbolImageIndices [9], symbolImageIndices [12], symbolImageIndices [13], symbolImageIndices [15], symbolImageIndices [16], 
				symbolImageIndices [14], symbolImageIndices [15], symbolImageIndices [12], symbolImageIndices [13], symbolImageIndices [14], 
				symbolImageIndices [12], symbolImageIndices [9], symbolImageIndices [13], symbolImageIndices [16], symbolImageIndices [12],
				symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [9], symbolImageIndices [42], symbolImageIndices [14],
				symbolImageIndices [10], symbolImageIndices [11], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [11],
				symbolImageIndices [14], symbolImageIndices [42], symbolImageIndices [15], symbolImageIndices [14], symbolImageIndices [11],
				symbolImageIndices [12], symbolImageIndices [16], symbolImageIndices [10], symbolImageIndices [9], symbolImageIndices [11],
				symbolImageIndices [15], symbolImageIndices [13], symbolImageIndices [14], symbolImageIndices [12], symbolImageIndices [11],
				symbolImageIndices [16], symbolImageIndices [13], symbolImageIndices [11]};
		}

		/// <summary>
		/// Maps a count to an initial spin award: 3 gives 10, 4 gives 25 and 5 gives 100. The steps
		/// grow unevenly; going from 4 to 5 quadruples the award, while going from 3 to 4 raises it
		/// by 15. Only these exact values match a case.
		/// </summary>
		override public int GetNumberOfInitialFreeSpins (int nBonusSymbols)
		{
			// Each case returns directly, so there is no break and no fall-through between cases.
			switch (nBonusSymbols) {
			case 3:
				return 10;
			case 4:
				return 25;		
			case 5:
				return 100;
			}
			// Reached for 0, 1, 2, any count above 5 and any negative input alike. The result 0
			// means no spins; no exception is raised.
			return 0;
		}
		
		/// <summary>
		/// Holds the retrigger award in its own table, which currently matches the initial award:
		/// 10, 25 or 100 spins for 3, 4 or 5. The two methods share no code, so editing one table
		/// leaves the other unchanged.
		/// </summary>
		override public int GetNumberOfRetriggerFreeSpins (int nBonusSymbols)
		{
			switch (nBonusSymbols) {
			case 3:
				return 10;
			case 4:
				return 25;		
			case 5:
				return 100;
			}
			// Uses the same fallback as the initial award: any unlisted count, including those
			// above 5, yields 0 extra spins.
			return 0;
		}		
	}
}
