/*
 * Looks up where each symbol cell of a reel grid sits on screen, and how big symbols and their pay
 * boxes are, for every supported SlotTypes layout. All results are normalized coordinates: either
 * literal fractions or pixel values divided by a 1024 by 768 or a 1280 by 720 reference size.
 * GetSymbolMidPosition gives a cell centre, the width and height getters give sizes, and
 * GetSymbolBoundingRect combines the three into a rectangle centred on that point. Most layouts
 * add the shared static symbolOffset, so whatever SetSymbolOffset last stored shifts every later
 * position and bounding rect for those types. The OBDEREL_CLASSIC_GENERIC layout reads the class's
 * fCC and ppCC fields at call time instead of constants. Unknown types get zero sizes and a centre
 * equal to the offset.
 */
using System.Security.Cryptography;
namespace RENNOTIA.Foundation.Slot
{
	public partial class SlotUtilityFunctions
	{
		/// <summary>
		/// Returns the centre of the cell at column reel and row idx. Each branch is linear: x is a
		/// start plus a per-reel pitch times reel, and y is a start plus a per-row pitch times idx.
		/// Reel and idx are not range-checked, except reel above 6 for the MONEYBURST types, so
		/// out-of-range indices simply extrapolate the grid. For example, PHANTOM_5X3 at reel 2,
		/// row 1 gives x = (241+272)/1024 ≈ 0.501 and y = (8+126)/768 ≈ 0.174.
		/// </summary>
		public static PhantomPoint GetSymbolMidPosition( int reel, int idx, SlotTypes slotType )
		{
			// The PHANTOM_5X3, ADVENTURE5_5X3 and PHANTOM_5X4 branches do not add symbolOffset, so
			// SetSymbolOffset has no effect on them.
			if ( slotType == SlotTypes.PHANTOM_5X3 )
			{
				return new PhantomPoint( (241.0f+reel*136.0f)/1024.0f, (8.0f+idx*126.0f)/768.0f );
			}
			
			if ( slotType == SlotTypes.ADVENTURE5_5X3 )
			{
				return new PhantomPoint( (220.0f+reel*146.0f)/1024.0f, (3.0f+idx*126.0f)/768.0f );
			}
			
			if ( slotType == SlotTypes.PHANTOM_5X4 )
			{
				return new PhantomPoint( 0.249023438f + 0.125976563f * reel, -0.058593750f + 0.143229167f * idx );
			}
			
			// From UNITY_5X3 on, branches add symbolOffset. The row pitch 0.21333334 equals
			// GetSymbolHeight for this type, so rows touch with no vertical gap, while the 0.17
			// reel pitch leaves 0.01 between 0.16-wide symbols.
			if ( slotType == SlotTypes.UNITY_5X3 )
			{
				return new PhantomPoint( 0.160f + 0.170000f * reel + symbolOffset.x, -0.036666665f + 0.213333340f * idx + symbolOffset.y );
			}
		
			if ( slotType == SlotTypes.UNITY_5X4 )
			{
				return new PhantomPoint( 0.248046880f + 0.125976563f * reel + symbolOffset.x, -0.058593750f + 0.143229167f * idx + symbolOffset.y );
			}
			
			// OBDEREL_5X3_WIDE_CASE_SPINSTREAK is tested twice, so this branch covers five
			// distinct types. All five share one grid.
			if ( slotType == SlotTypes.OBDEREL_5X3 || slotType == SlotTypes.OBDEREL_RRD || slotType == SlotTypes.OBDEREL_CLASSIC_MAS 
				|| slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK)
			{
				return new PhantomPoint( 0.275000000f + 0.112500000f * reel + symbolOffset.x, 0.044440000f + 0.180556000f * idx + symbolOffset.y );
			}
			
			// The wrap-around grid is centred on reel 2 at x = 0.5 with a 0.131 pitch, so reel 0
			// lands at 0.5 - 0.262 = 0.238. Its rows are the OBDEREL_5X3 rows lifted by 0.01.
			if ( slotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND ) 
			{
				return new PhantomPoint( 0.500000000f + (reel-2)*0.131f + symbolOffset.x, 0.044440000f + 0.180556000f * idx + symbolOffset.y -0.01f);
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X4 )
			{
				return new PhantomPoint( 0.275000000f + 0.112500000f * reel + symbolOffset.x, -0.0528288890f + 0.16249889f*idx + symbolOffset.y );
			}
			
			// Same x grid as OBDEREL_5X4, but a slightly different row start and pitch.
			if ( slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS ) // wide case reel clear regions
			{
				return new PhantomPoint( 0.275000000f + 0.112500000f * reel + symbolOffset.x, -0.045833334f + 0.161111120f*idx + symbolOffset.y );
			}
			
			// The classic and LF branches below share almost the same x grid but each has its own
			// row start and row pitch.
			if ( slotType == SlotTypes.OBDEREL_5X4_LF )
			{
				return new PhantomPoint( 0.275781250f + 0.112500000f * reel + symbolOffset.x, 0.051388888888888f + 0.136111111f*idx + symbolOffset.y );
			}
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_5X3 )
			{
				return new PhantomPoint( 0.282031250f + 0.109375000f * reel + symbolOffset.x, 0.062037037037037f + 0.162037037f*idx + symbolOffset.y );
			}
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_REI )
			{
				return new PhantomPoint( 0.281250000f + 0.109375000f * reel + symbolOffset.x, 0.06041667f + 0.15277778f*idx + symbolOffset.y );
			}
			if (  slotType == SlotTypes.OBDEREL_CLASSIC_RII)
			{
				return new PhantomPoint( 0.281250000f + 0.109375000f * reel + symbolOffset.x, 0.0694444444f + 0.156944444f*idx + symbolOffset.y );
			}
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_9S )
			{
				return new PhantomPoint( 0.281250000f + 0.109375000f * reel + symbolOffset.x, 0.0805555556f + 0.155555556f*idx + symbolOffset.y );
			}
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_GW )
			{
				return new PhantomPoint( 0.281250000f + 0.109375000f * reel + symbolOffset.x, 0.06944445f + 0.15833333f*idx + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_ATG)
			{
				return new PhantomPoint( 0.281250000f + 0.107812500f * reel + symbolOffset.x, 0.069444444f + 0.156944444f*idx + symbolOffset.y );
			}
			
			// The generic classic layout is configured through class fields, not literals, so
			// those fields must hold the intended values before this call. Because the row term is
			// (idx-1), row 1 sits exactly at ppCCTopLeftSymbolMid.y and row 0 is one
			// fCCSymbolHeight above it. The row pitch equals the symbol height, so rows touch.
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC )
			{
				return new PhantomPoint( ppCCTopLeftSymbolMid.x + fCCDistanceBetweenReels * reel + symbolOffset.x, ppCCTopLeftSymbolMid.y + (idx-1) * fCCSymbolHeight + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_5X3 )
			{
				return new PhantomPoint( 0.2441406250f + 0.137500000f * reel + symbolOffset.x, 0.1944444f + 0.1166667f*idx + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_5X3_TYPE2 )
			{
				return new PhantomPoint( 0.258593750f + 0.132812500f * reel + symbolOffset.x, 0.102777778f + 0.140277778f*idx + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_3X3 )
			{
				return new PhantomPoint( 0.302734375f + 0.197656250f * reel + symbolOffset.x, 0.188888889f + 0.118055555f*idx + symbolOffset.y );
			}
			
			// Hex layout: reels 0, 2 and 4 start their rows at -45 px and every other reel starts
			// at -99 px. This staggers alternate columns by 54 px while sharing the 105 px row
			// pitch.
			if ( slotType == SlotTypes.PHANTOM_HEX )
			{
				if ( reel == 0 || reel == 2 || reel == 4 )
					return new PhantomPoint( (248+132*reel)/1024.0f + symbolOffset.x, (-45 + idx*105)/768.0f + symbolOffset.y );
				return new PhantomPoint( (248+132*reel)/1024.0f + symbolOffset.x, (-99 + idx*105)/768.0f + symbolOffset.y );
			}
			
			// The cascade layouts divide by 1280 and 720 rather than the 1024 and 768 used by the
			// PHANTOM branches.
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE )
			{
				return new PhantomPoint( (364 + 138 * reel) / 1280.0f + symbolOffset.x, ( 110 + idx * 114 ) / 720.0f + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF )
			{
				return new PhantomPoint( (377 + 132 * reel) / 1280.0f + symbolOffset.x, ( 77 + idx * 112 ) / 720.0f + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X4_HHSR || slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS )
			{
				return new PhantomPoint( 0.2745f + 0.1125f * reel + symbolOffset.x, -0.0528288890f + 0.16666555f*idx + symbolOffset.y );
			}
			
			// Reels above 6 get a default-constructed point with no offset added. Reels 0 and 1
			// use their own grid (143 px reel pitch, 121 px rows), and reels 2 and up use another
			// (145 px, 112 px). For example, reel 1 row 1 gives (522/1280, 72/720) ≈ (0.408,
			// 0.100), and reel 2 row 1 gives (666/1280, 86/720) ≈ (0.520, 0.119).
			if ( slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE || slotType == SlotTypes.OBDEREL_MONEYBURST_NARROW ) 
			{
				if ( reel > 6 )
					return new PhantomPoint();
				if ( reel == 0 || reel == 1 )
				{
					return new PhantomPoint( (379+143*reel)/1280.0f + symbolOffset.x, ( -49 + idx * 121 ) / 720.0f + symbolOffset.y );
				}
				return new PhantomPoint( (376+145*reel)/1280.0f + symbolOffset.x, ( -26 + idx * 112 ) / 720.0f + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_WIN_IT_AGAIN )
			{
				return new PhantomPoint( (368.0f + 136.0f * reel) / 1280.0f + symbolOffset.x, (63.0f + idx * 112.0f)/720.0f + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP ) 
			{
				return new PhantomPoint( (366.0f + 134.0f * reel) / 1280.0f + symbolOffset.x, (52.0f + idx * 122.0f)/720.0f + symbolOffset.y );
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP_RETAIL ) 
			{
				return new PhantomPoint( (360.0f + 140.0f * reel) / 1280.0f + symbolOffset.x, (62.0f + idx * 112.0f)/720.0f + symbolOffset.y );
			}
			
			// Every G_PLUS_DELUXE variant is laid out around the reel plate centre of the base
			// OBDEREL_G_PLUS_DELUXE type. Reel 2 and row 2 land exactly on that centre, and other
			// cells are stepped out by 176 px and 161 px.
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU )
			{
				return new PhantomPoint( GetReelPlateMidCoord(SlotTypes.OBDEREL_G_PLUS_DELUXE).x + (reel - 2) * 176.0f/1280.0f + symbolOffset.x, 
					GetReelPlateMidCoord(SlotTypes.OBDEREL_G_PLUS_DELUXE).y + (idx - 2) * 161.0f/720.0f + symbolOffset.y);
			}
			
			// The 5X4 variant reuses the base deluxe plate centre with 174 px columns and 120 px
			// rows. Its four rows 0 to 3 sit at -2, -1, 0 and +1 steps from that centre, so the
			// grid is not symmetric about it.
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4 )
			{
				return new PhantomPoint( GetReelPlateMidCoord(SlotTypes.OBDEREL_G_PLUS_DELUXE).x + (reel - 2) * 174.0f/1280.0f + symbolOffset.x, 
					GetReelPlateMidCoord(SlotTypes.OBDEREL_G_PLUS_DELUXE).y + (idx - 2) * 120.0f/720.0f + symbolOffset.y);
			}
			
			// The PHANTOM_PLUS branches, like the first three PHANTOM ones, ignore symbolOffset.
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X3 )
			{
				return new PhantomPoint( (188.0f+reel*162.0f)/1024.0f, (-10.0f+idx*156.0f)/768.0f );
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X4 )
			{
				return new PhantomPoint( (188.0f+reel*162.0f)/1024.0f, (-36.5f+idx*130.0f)/768.0f );
			}
			
			// Reels 0 to 4 use the PHANTOM_PLUS_5X4 grid pushed down one 130 px row. Reels 5 and
			// up wrap onto the same five columns through reel%5, with rows starting at -51 px. For
			// example, reel 0 row 0 gives y = 93.5/768 and reel 5 row 0 gives x = 188/1024, y =
			// -51/768.
			if ( slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF )
			{
				if ( reel < 5 )
					return new PhantomPoint( (188.0f+reel*162.0f)/1024.0f, (-36.5f+idx*130.0f+130.0f)/768.0f );
				
				return new PhantomPoint( (188.0f+reel%5*162.0f)/1024.0f, (-51.0f+idx*130.0f)/768.0f);
			}
			
			if ( slotType == SlotTypes.OBDEREL_5x3_HHP )
			{
				return new PhantomPoint( (364 + reel * 138 ) / 1280.0f + symbolOffset.x, (70 + 112 * idx) / 720.0f + symbolOffset.y );
			}
			
			// The colossal layouts hold two grids and add no offset. Reels 0 to 4 form the main
			// grid, and reels 5 and up map through reel%5 onto a smaller second grid starting near
			// x = 775.5 px with 74 px columns. GetSymbolBoundingRect switches to the colossal
			// sizes for those same reels.
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_REELS )
			{
				if ( reel < 5 )
					return new PhantomPoint( (225.5f + reel * 109) / 1280.0f, ( 137 + idx * 70 ) / 720.0f );
				return new PhantomPoint( (775.5f + (reel%5) * 74) / 1280.0f, ( 7.5f + idx * 47 ) / 720.0f );
			}
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_KISS )
			{
				if ( reel < 5 )
					return new PhantomPoint( (225.5f + reel * 109) / 1280.0f, ( 172 + idx * 52.87f ) / 720.0f );
				return new PhantomPoint( (776 + (reel%5) * 74) / 1280.0f, ( 39 + idx * 35 ) / 720.0f );
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2 )
			{
				return new PhantomPoint( (364 + 136 * reel) / 1280.0f + symbolOffset.x, ( -102.5f + idx * 112 ) / 720.0f + symbolOffset.y );
			}
			// Fallback for any type not matched above: the cell centre is just the current offset,
			// whatever reel and idx are.
			return new PhantomPoint( 0.0f + symbolOffset.x, 0.0f + symbolOffset.y );
		}
		
		/// <summary>
		/// Replaces the single static offset that most layouts in GetSymbolMidPosition add. It
		/// affects every later call for those types, including GetSymbolBoundingRect, until it is
		/// set again.
		/// </summary>
		public static void SetSymbolOffset( PhantomPoint p )
		{
			symbolOffset = p;
		}
		
		public static PhantomPoint GetSymbolOffset()
		{
			return symbolOffset;
		}
		
		/// <summary>
		/// Returns the normalized pay box width for a layout. For many types it equals
		/// GetSymbolWidth, but it differs for some, such as PHANTOM_5X3 (0.1289 here against
		/// 0.1230). Types not listed, including both COLOSSAL types, get 0.
		/// </summary>
		public static float GetPayboxWidth( SlotTypes slotType )
		{
			if ( slotType == SlotTypes.PHANTOM_5X3 )
			{
				return 0.12890625f;
			}
			
			if ( slotType == SlotTypes.ADVENTURE5_5X3 )
			{
				return 0.135742188f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X3 )
			{
				return 0.154296875f; 
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X4 )
			{
				return 0.154296875f; 
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF )
			{
				return 0.154296875f; 
			}
			
			if ( slotType == SlotTypes.UNITY_5X3 )
			{
				return 0.160f;
			}
			
			// The 5X4, HHSR and wide-case 5X4 groups all share the width 0.1109375, the same value
			// GetSymbolWidth returns for them.
			if ( slotType == SlotTypes.OBDEREL_5X4 || slotType == SlotTypes.OBDEREL_5X4_HHSR || slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS  )
			{
				return 0.110937500f;
			}
						
			if ( slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS ) // wide case reel clear regions
			{
				return 0.110937500f;
			}

			if ( slotType == SlotTypes.OBDEREL_5X4_LF )
			{
				return 0.106250000f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_5X4 )
			{
				return 0.117187500f;
			}
			
			if ( slotType == SlotTypes.UNITY_5X4 )
			{
				return 0.107421875f;
			}
			
			// CLASSIC_MAS shares the OBDEREL_5X3 grid in GetSymbolMidPosition but has its own pay
			// box width here.
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_MAS )
			{
				return 0.109375000f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3 || slotType == SlotTypes.OBDEREL_RRD || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK || slotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND)
				return 0.110937500f;
			
			
			// Read from the class field at call time, so it reflects whatever configuration was
			// last stored.
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC )
			{
				return fCCPayboxWidth;
			}
						
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_5X3  || slotType == SlotTypes.OBDEREL_CLASSIC_REI ||
				slotType == SlotTypes.OBDEREL_CLASSIC_RII || slotType == SlotTypes.OBDEREL_CLASSIC_9S || slotType == SlotTypes.OBDEREL_CLASSIC_GW || slotType == SlotTypes.OBDEREL_CLASSIC_ATG)
			{
				return 0.0984375f;
			}
			
			// The mechanical 5X3 layouts report a zero-width pay box, unlike MECHANICAL_3X3 below.
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_5X3 || slotType == SlotTypes.OBDEREL_MECHANICAL_5X3_TYPE2 )
			{
				return 0.0f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_3X3 )
			{
				return 0.13437500f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_HEX )
			{
				return 0.15625f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE )
			{
				return 0.09843750f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF )
			{
				return 0.09843750f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2 )
			{
				return 0.09531250f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE  || slotType == SlotTypes.OBDEREL_MONEYBURST_NARROW ) 
			{
				return 0.10625f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_WIN_IT_AGAIN ) 
			{
				return 0.103125f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP )
			{
				return 0.09687500f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP_RETAIL )
			{
				return 0.09687500f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU)
			{
				return 0.13593750f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4 )
			{
				return 0.13515624f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5x3_HHP )
			{
				return 0.10312500f;
			}
					
			return 0.0f;
		}
		
		/// <summary>
		/// Returns the normalized pay box height, keyed the same way as GetPayboxWidth. Any type
		/// not listed, including both COLOSSAL types, falls through to 0.
		/// </summary>
		public static float GetPayboxHeight( SlotTypes slotType )
		{
			if ( slotType == SlotTypes.PHANTOM_5X3 )
			{
				return 0.171875f;
			}
			if ( slotType == SlotTypes.ADVENTURE5_5X3 )
			{
				return 0.180989583f;
			}
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X3 )
			{
				return 0.205729167f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X4 )
			{
				return 0.171875f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF )
			{
				return 0.171875f;
			}
			
			if ( slotType == SlotTypes.UNITY_5X3 )
			{
				return 0.213333340f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_5X4 )
			{
				return 0.156250000f;
			}
			
			if ( slotType == SlotTypes.UNITY_5X4 )
			{
				return 0.14322917f;
			}
			
			// This group's height 0.180556 equals the row pitch of its grid in
			// GetSymbolMidPosition, so pay boxes stack without gaps.
			if ( slotType == SlotTypes.OBDEREL_5X3 || slotType == SlotTypes.OBDEREL_RRD || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK || slotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND)
				return 0.180556f;
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_MAS )
			{
				return 0.183333340f;
			}
			
			
			if ( slotType == SlotTypes.OBDEREL_5X4 || slotType == SlotTypes.OBDEREL_5X4_HHSR || slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS ||
				slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS )
			{
				return 0.161111120f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X4_LF )
			{
				return 0.136111111f;
			}
			
			// Like the width, the generic classic height comes from a class field read at call
			// time.
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC )
			{
				return fCCPayboxHeight;
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_5X3 ||  slotType == SlotTypes.OBDEREL_CLASSIC_REI || slotType == SlotTypes.OBDEREL_CLASSIC_9S || slotType == SlotTypes.OBDEREL_CLASSIC_GW)
			{
				return 0.161111120f;
			}
			
			// ATG and RII return the same height from separate branches, so either can be changed
			// without touching the other.
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_ATG )
			{
				return 0.156944444f;
			}
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_RII )
			{
				return 0.156944444f;
			}
			
			// Both mechanical 5X3 types report zero pay box height, matching their zero width.
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_5X3 || slotType == SlotTypes.OBDEREL_MECHANICAL_5X3_TYPE2 )
			{
				return 0.0f;
			}

			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_3X3 )
			{
				return 0.118055555f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_HEX )
			{
				return 0.13541667f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE )
			{
				return 0.15833333f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF )
			{
				return 0.15833333f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2 )
			{
				return 0.15833333f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE  || slotType == SlotTypes.OBDEREL_MONEYBURST_NARROW  ) 
			{
				return 0.16388889f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_WIN_IT_AGAIN ) 
			{
				return 0.152777778f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP )
			{
				return 0.161111120f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP_RETAIL )
			{
				return 0.155555556f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU)
			{
				return 0.229166670f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4 )
			{
				return 0.16666667f;
			}
			if ( slotType == SlotTypes.OBDEREL_5x3_HHP )
			{
				return 0.161111120f;
			}
						
			return 0.0f;
		}
		
		/// <summary>
		/// Returns the normalized width of a symbol cell. Comparing it with the reel pitch gives
		/// the horizontal gap: PHANTOM_5X3 has a 136/1024 = 0.1328 pitch and a 0.1230 width,
		/// leaving 0.0098, about 10 px at 1024 wide. For the COLOSSAL types, this is the main-grid
		/// width only.
		/// </summary>
		public static float GetSymbolWidth( SlotTypes slotType )
		{
			if ( slotType == SlotTypes.PHANTOM_5X3 || slotType == SlotTypes.ADVENTURE5_5X3 )
			{
				return 0.123046875f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X3 )
			{
				return 0.152343750f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X4 )
			{
				return 0.152343750f;
			}

			if ( slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF )
			{
				return 0.152343750f;
			}
			
			if ( slotType == SlotTypes.UNITY_5X3 )
			{
				return 0.160f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_5X4 )
			{
				return 0.107421875f;
			}
			
			if ( slotType == SlotTypes.UNITY_5X4 )
			{
				return 0.107421875f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3 || slotType == SlotTypes.OBDEREL_RRD  || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK || slotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND)
				return 0.110937500f;
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_MAS )
			{
				return 0.109375000f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X4 || slotType == SlotTypes.OBDEREL_5X4_HHSR || slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS  || 
				slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS )
			{
				return 0.1109375f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X4_LF )
			{
				return 0.10781250f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_ATG )
			{
				return 0.098437500f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_5X3  || slotType == SlotTypes.OBDEREL_CLASSIC_REI ||
				slotType == SlotTypes.OBDEREL_CLASSIC_RII || slotType == SlotTypes.OBDEREL_CLASSIC_9S || slotType == SlotTypes.OBDEREL_CLASSIC_GW)
			{
				return 0.0984375f;
			}
			
			// The generic classic layout takes its symbol width from a class field, not a literal.
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC )
			{
				return fCCSymbolWidth;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_5X3 )
			{
				return 0.093750f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_5X3_TYPE2 )
			{
				return 0.107031250f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_3X3 )
			{
				return 0.134375000f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_HEX )
			{
				return 0.152343750f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE )
			{
				return 0.0828125f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF )
			{
				return 0.1015625f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2 )
			{
				return 0.09687500f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE  || slotType == SlotTypes.OBDEREL_MONEYBURST_NARROW  ) 
			{
				return 0.1015625f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_WIN_IT_AGAIN ) 
			{
				return 0.1046875f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP )
			{
				return 0.093750f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP_RETAIL )
			{
				return 0.09687500f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU)
			{
				return 0.13593750f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4 )
			{
				return 0.13515624f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5x3_HHP )
			{
				return 0.10312500f;
			}
			
			// Both COLOSSAL types return their main-grid width here, and GetColossalSymbolWidth
			// supplies the second grid's width.
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_REELS )
			{
				return 0.08359375f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_KISS )
			{
				return 0.08359375f;
			}
					
			return 0.0f;
		}
		
		/// <summary>
		/// Returns the width for the second, smaller grid of the colossal layouts (reels 5 and up),
		/// and 0 for every other type.
		/// </summary>
		public static float GetColossalSymbolWidth( SlotTypes slotType )
		{
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_REELS )
			{
				return 0.05703125f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_KISS )
			{
				return 0.05703125f;
			}
					
			return 0.0f;
		}
		
		/// <summary>
		/// Returns the normalized height of a symbol cell. Unlisted types get 0, which gives
		/// GetSymbolBoundingRect a zero-height rect.
		/// </summary>
		public static float GetSymbolHeight( SlotTypes slotType )
		{
			if ( slotType == SlotTypes.PHANTOM_5X3 || slotType == SlotTypes.ADVENTURE5_5X3 )
			{
				return 0.1640625f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X3 )
			{
				return 0.20312500f; 
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_5X4 )
			{
				return 0.169270830f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF )
			{
				return 0.169270830f;
			}
			
			if ( slotType == SlotTypes.UNITY_5X3 )
			{
				return 0.213333340f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_5X4 )
			{
				return 0.14322917f;
			}
			
			if ( slotType == SlotTypes.UNITY_5X4 )
			{
				return 0.14322917f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3 || slotType == SlotTypes.OBDEREL_RRD || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK || slotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND )
				return 0.180556f;
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_MAS )
				return 0.183333340f;
			
			if ( slotType == SlotTypes.OBDEREL_5X4 || slotType == SlotTypes.OBDEREL_5X4_HHSR || slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS )
				return 0.161111120f;
			
			if ( slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS )
				return 0.161111120f;

			if ( slotType == SlotTypes.OBDEREL_5X4_LF )
			{
				return 0.140277780f;
			}
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_5X3 )
			{
				return 0.161111120f;
			}
			
			// The generic classic height also serves as the row pitch in GetSymbolMidPosition, so
			// changing the field moves rows as well as resizing them.
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC )
			{
				return fCCSymbolHeight;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_5X3 )
			{
				return 0.116666700f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_5X3_TYPE2 )
			{
				return 0.143055560f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_REI )
			{
				return 0.152777778f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_RII )
			{
				return 0.156944444f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MECHANICAL_3X3 )
			{
				return 0.118055555f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_9S )
			{
				return 0.155555556f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_GW )
			{
				return 0.158333330f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_CLASSIC_ATG )
			{
				return 0.155555556f;
			}
			
			if ( slotType == SlotTypes.PHANTOM_HEX )
			{
				return 0.130208330f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE )
			{
				return 0.130555560f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF )
			{
				return 0.147222220f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE  || slotType == SlotTypes.OBDEREL_MONEYBURST_NARROW  ) 
			{
				return 0.155555556f;
			}
			if ( slotType == SlotTypes.OBDEREL_5x3_HHP )
			{
				return 0.159722220f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_WIN_IT_AGAIN ) 
			{
				return 0.155555556f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP )
			{
				return 0.152777778f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_5X3_SJP_RETAIL )
			{
				return 0.155555556f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU)
			{
				return 0.218055560f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4 )
			{
				return 0.16666667f;
			}
			
			// Main-grid height for the colossal layouts. The second grid's height comes from
			// GetColossalSymbolHeight.
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_REELS )
			{
				return 0.097222224f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_KISS )
			{
				return 0.07343055f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2 )
			{
				return 0.16969696962f;
			}
						
			return 0.0f;
		}
		
		/// <summary>
		/// Second-grid symbol height for the colossal layouts, and 0 for all other types.
		/// </summary>
		public static float GetColossalSymbolHeight( SlotTypes slotType )
		{
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_REELS )
			{
				return 0.06527778f;
			}
			
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_KISS )
			{
				return 0.048611112f;
			}
			
			return 0.0f;
		}
		
		/// <summary>
		/// Builds the rectangle of one symbol cell, centred on GetSymbolMidPosition with the width
		/// and height getters' sizes. For PHANTOM_5X3 at reel 0, row 0, the centre is (0.2354,
		/// 0.0104) and the size is 0.1230 by 0.1641. That gives x = 0.1738 and y = -0.0716, so a
		/// top-row rect can start below 0.
		/// </summary>
		public static PhantomRect GetSymbolBoundingRect( int reel, int row, SlotTypes slotType )
		{
			PhantomRect		rc;
			
			rc = new PhantomRect();
			
			PhantomPoint	ppMid = GetSymbolMidPosition( reel, row, slotType );
			float			fWidth = GetSymbolWidth( slotType );
			float			fHeight = GetSymbolHeight( slotType );

			// Colossal reels above 4 belong to the second grid, so their size must come from the
			// colossal getters. Without this, those cells would get the larger main-grid size
			// around their smaller-grid centres.
			if ( slotType == SlotTypes.OBDEREL_COLOSSAL_REELS || slotType == SlotTypes.OBDEREL_COLOSSAL_KISS )
			{
				if ( reel > 4 )
				{
					fWidth = GetColossalSymbolWidth( slotType );
					fHeight = GetColossalSymbolHeight( slotType );
				}
			}
			
			// The centre minus half the size gives the minimum-x and minimum-y corner. A type that
			// falls through to zero sizes yields an empty rect located at the current offset.
			rc.x = ppMid.x - fWidth/2.0f;
			rc.y = ppMid.y - fHeight/2.0f;
			rc.w = fWidth;
			rc.h = fHeight;
					 
			return rc;
		}
	}
}
