using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// 25 paylines on 5 reels by 3 rows.
	/// </summary>
	public class PaylineConfiguration_25_Lines_StarTrek_5x3 : PaylineConfiguration
	{
		protected override void SetPaylineShapes ()
		{
			// Each row gives the symbol row on reels 1 to 5, with 1 as the top and 3 as the
			// bottom; rows here are 1-based.
			paylines = new int[][] { 
				new[] { 2, 2, 2, 2, 2 }, 	// straight line middle
				new[] { 1, 1, 1, 1, 1 }, 	// straight line top
				new[] { 3, 3, 3, 3, 3 }, 	// straight line bottom
				new[] { 1, 2, 3, 2, 1 }, 	// top mid bottom mid top
				new[] { 3, 2, 1, 2, 3 }, 	// bottom mid top mid bottom
				new[] { 2, 1, 2, 3, 2 }, 	// mid top mid bottom mid
				new[] { 2, 3, 2, 1, 2 }, 	// mid bottom mid top mid
				new[] { 1, 1, 2, 3, 3 }, 	// top top mid bottom bottom
				new[] { 3, 3, 2, 1, 1 }, 	// bottom bottom mid top top
				new[] { 1, 2, 1, 2, 1 }, 	// top mid top mid top
				new[] { 3, 2, 3, 2, 3 }, 	// bottom mid bottom mid bottom
				new[] { 2, 1, 1, 1, 2 }, 	// mid top top top mid
				new[] { 2, 3, 3, 3, 2 }, 	// mid bottom bottom bottom mid
				new[] { 1, 2, 2, 2, 1 }, 	// top mid mid mid top
				new[] { 3, 2, 2, 2, 3 }, 	// bottom mid mid mid bottom
				new[] { 2, 2, 1, 2, 2 }, 	// mid mid top mid mid
				new[] { 2, 2, 3, 2, 2 }, 	// mid mid bottom mid mid
				new[] { 1, 3, 1, 3, 1 }, 	// top bottom top bottom top
				new[] { 3, 1, 3, 1, 3 }, 	// bottom top bottom top bottom
				new[] { 3, 1, 2, 1, 3 }, 	// bottom top mid top bottom
				new[] { 1, 3, 2, 3, 1 }, 	// top bottom mid bottom top
				new[] { 1, 3, 3, 3, 1 }, 	// top bottom bottom bottom top
				new[] { 3, 1, 1, 1, 3 }, 	// bottom top top top bottom
				new[] { 2, 1, 3, 1, 2 },  // mid top bottom top mid
				new[] { 2, 3, 1, 3, 2 }   // mid bottom top bottom mid
			};
		}
		
		protected override void SetPaylineColors()
		{
		   // Entry i is the colour of payline i above, so both arrays must stay at 25 entries in
		   // the same order. Channels are 0 to 255 scaled to 0 to 1, so 255/255 is 1.0.
		   paylineColors = new PhantomColor[]
		   {
		          new PhantomColor(244.0f / 255.0f,179.0f / 255.0f,  22.0f / 255.0f, 1.0f), 		// lgtBrown
		          new PhantomColor(253.0f / 255.0f,106.0f / 255.0f,  13.0f / 255.0f, 1.0f), 		// orgRed
		          new PhantomColor(254.0f / 255.0f,254.0f / 255.0f,   6.0f / 255.0f, 1.0f), 		// yellow
		          new PhantomColor(253.0f / 255.0f,  9.0f / 255.0f,   6.0f / 255.0f, 1.0f), 		// red
		          new PhantomColor(254.0f / 255.0f,254.0f / 255.0f,   6.0f / 255.0f, 1.0f), 		// yellow
		          new PhantomColor(253.0f / 255.0f,106.0f / 255.0f,  13.0f / 255.0f, 1.0f), 		// orgRed
		          new PhantomColor(253.0f / 255.0f,210.0f / 255.0f,  13.0f / 255.0f, 1.0f), 		// lgtOrg
		          new PhantomColor(223.0f / 255.0f,  2.0f / 255.0f,   1.0f / 255.0f, 1.0f), 		// brtRed
		          new PhantomColor(213.0f / 255.0f,233.0f / 255.0f,  24.0f / 255.0f, 1.0f), 		// lgtGrn
		          new PhantomColor(168.0f / 255.0f,  1.0f / 255.0f,   1.0f / 255.0f, 1.0f), 		// drkRed
		          new PhantomColor(213.0f / 255.0f,233.0f / 255.0f,  24.0f / 255.0f, 1.0f), 		// lgtGrn
		          new PhantomColor(213.0f / 255.0f, 91.0f / 255.0f,   5.0f / 255.0f, 1.0f), 		// orange
		          new PhantomColor(253.0f / 255.0f,210.0f / 255.0f,  13.0f / 255.0f, 1.0f), 		// lgtOrg
		          new PhantomColor(253.0f / 255.0f,106.0f / 255.0f,  13.0f / 255.0f, 1.0f), 		// orgRed
		          new PhantomColor(253.0f / 255.0f,210.0f / 255.0f,  13.0f / 255.0f, 1.0f), 		// lgtOrg
		          new PhantomColor( 81.0f / 255.0f,252.0f / 255.0f, 255.0f / 255.0f, 1.0f), 		// cyan
		          new PhantomColor(167.0f / 255.0f, 22.0f / 255.0f, 243.0f / 255.0f, 1.0f), 		// violet
		          new PhantomColor(149.0f / 255.0f,254.0f / 255.0f,   4.0f / 255.0f, 1.0f), 		// lgtGrn2
		          new PhantomColor(245.0f / 255.0f,  6.0f / 255.0f, 187.0f / 255.0f, 1.0f), 		// magenta
		          new PhantomColor(245.0f / 255.0f,  6.0f / 255.0f, 187.0f / 255.0f, 1.0f), 		// magenta
		          new PhantomColor(149.0f / 255.0f,254.0f / 255.0f,   4.0f / 255.0f, 1.0f), 		// lgtGrn2
		          new PhantomColor( 64.0f / 255.0f,241.0f / 255.0f,   3.0f / 255.0f, 1.0f), 		// Grn
		          new PhantomColor(254.0f / 255.0f, 35.0f / 255.0f, 252.0f / 255.0f, 1.0f), 		// pnk
		          new PhantomColor( 34.0f / 255.0f,217.0f / 255.0f, 231.0f / 255.0f, 1.0f), 		// blue
		          new PhantomColor( 34.0f / 255.0f,117.0f / 255.0f, 241.0f / 255.0f, 1.0f) 		// darkblue
		   };
		}		
	}
}
