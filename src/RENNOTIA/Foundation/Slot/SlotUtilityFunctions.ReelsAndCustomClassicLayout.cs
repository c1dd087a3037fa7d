using System;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// SlotUtilityFunctions: provides functions gathered from the other files that where static and returned data only (i.e. didn't change member variables).
	/// by creating a separate class, functions in slot machine, reel, etc can call these functions without making local variables.
	/// </summary>
	public partial class SlotUtilityFunctions
	{
		#region Static SlotMachine Functions
		/// <summary>
		/// Gets the credits per line plus button rects.
		/// </summary>
		/// <param name='drawRect'>
		/// Where to draw the +/- button.
		/// </param>
		/// <param name='moUVRect'>
		/// credits per line 'minus' uv rect.
		/// </param>
		/// <param name='ocUVRect'>
		/// credits per line 'plus' uv rect.
		/// </param>
		public static void GetCreditsPerLinePlusButtonRects (out PhantomRect drawRect, out PhantomRect moUVRect, out PhantomRect ocUVRect, SlotTypes slotType)
		{
			// Only the two Phantom layouts and the three Phantom+ layouts get real rects; every
			// other slot type falls through to empty rects, so callers must treat an all-default
			// rect as "no button on this machine".
			if (slotType == SlotTypes.PHANTOM_5X3 || slotType == SlotTypes.PHANTOM_5X4) //phantom 5x3 or 5x4
			{
				// Draw and UV rects are fractions of the screen and of the texture, not pixels, so
				// they stay valid at any resolution.
				drawRect = new PhantomRect (.61035156f, .7708333f, .055664062f, .102864586f);
				moUVRect = new PhantomRect (.375f, .39453125f, .111328125f, .15429688f);
				ocUVRect = new PhantomRect (.49023438f, .39453125f, .111328125f, .15429688f);
			}
			else if (slotType == SlotTypes.PHANTOM_PLUS_5X3 || slotType == SlotTypes.PHANTOM_PLUS_5X4 || slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF) //obderel phantom+ 5x3, 5x4, top shelf
			{
				// Phantom+ draws the minus part at a larger x in the texture than the plus part,
				// the reverse of the Phantom 5x3/5x4 rects above.
				drawRect = new PhantomRect (.69921875f, .84505206f, .04296875f, .078125f);
				moUVRect = new PhantomRect (.4609375f, .42578125f, .04296875f, .1171875f);
				ocUVRect = new PhantomRect (.41601562f, .42578125f, .04296875f, .1171875f);
			}
			else
			{
				// Out parameters must be assigned on every path, so unsupported layouts get
				// default rects rather than being left unset.
				drawRect = new PhantomRect ();
				moUVRect = new PhantomRect ();
				ocUVRect = new PhantomRect ();
			}
		}
		
		/// <summary>
		/// Gets a CreditsOrCashButtonRect.
		/// </summary>
		/// <returns>
		/// The credits or cash buttonrect.
		/// </returns>
		/// <param name='drawRect'>
		/// Where the rect will be drawn.
		/// </param>
		public static void GetCreditsOrCashButtonRect (out PhantomRect drawRect, SlotTypes slotType)
		{
			// Only the three Phantom+ layouts have a credits/cash button; all others get an empty
			// rect.
			if (slotType == SlotTypes.PHANTOM_PLUS_5X3 || slotType == SlotTypes.PHANTOM_PLUS_5X4 || slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF)
			{
				drawRect = new PhantomRect (.046875f, .77213544f, .11035156f, .057291668f);
			}
			else
			{
				drawRect = new PhantomRect ();
			}
		}
		
		/// <summary>
		/// Gets the win area cash credits toggle rect.
		/// </summary>
		/// <returns>
		/// The win area cash credits toggle rect.
		/// </returns>
		/// <param name='buttonRect'>
		/// Where the win area toggle button will be drawn.
		/// </param>
		public static void GetWinAreaCashCreditsToggleRect (out PhantomRect buttonRect, SlotTypes slotType)
		{
			// Each branch groups the layouts that share one toggle position; adding a new slot
			// type means adding it to a group here or it silently gets an empty rect.
			if (slotType == SlotTypes.PHANTOM_PLUS_5X3 || slotType == SlotTypes.PHANTOM_PLUS_5X4 || slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF) //phantom+ 5x3, 5x4, top shelf
			{
				buttonRect = new PhantomRect (.6669922f, .73567706f, .26367188f, .083333336f);
			}
			else if (slotType == SlotTypes.OBDEREL_MONEYBURST_NARROW || slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE)
			{
				buttonRect = new PhantomRect (.61328125f, .6958333f, .25859374f, .13333334f);
			}
			else if (slotType == SlotTypes.OBDEREL_5X3 || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK || slotType == SlotTypes.OBDEREL_5X4 || slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE || slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS || slotType == SlotTypes.OBDEREL_5X4_HHSR)
			{
				buttonRect = new PhantomRect (.63984376f, .7097222f, .140625f, .119444445f);
			}
			else if (slotType == SlotTypes.OBDEREL_5X4_LF)
			{
				// OBDEREL_5X4_LF uses exactly the same rect as the Obderel group above, but is
				// kept as its own branch so its position can change on its own.
				buttonRect = new PhantomRect (.63984376f, .7097222f, .140625f, .119444445f);
			}
			else if (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4 || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU)
			{
				buttonRect = new PhantomRect (.6671875f, .7576389f, .15859374f, .079166666f);
			}
			else
			{
				// Layouts not listed above have no win area toggle and get an empty rect.
				buttonRect = new PhantomRect ();
			}
		}
		
		/// <summary>
		/// Gets the height of the reel bounce.
		/// </summary>
		/// <returns>
		/// The reel bounce height.
		/// </returns>
		/// <param name='bounceIndex'>
		/// Bounce index.
		/// </param>
		public static float GetReelBounceHeight (int bounceIndex, SlotTypes slotType)
		{
			//mechanical bounce heights
			if (slotType == SlotTypes.OBDEREL_MECHANICAL_3X3 || slotType == SlotTypes.OBDEREL_MECHANICAL_5X3 || slotType == SlotTypes.OBDEREL_MECHANICAL_5X3_TYPE2)
			{
				// Mechanical reels bounce once up and once down, then settle; index 2 and anything
				// past it return 0, so the bounce stops.
				switch (bounceIndex)
				{
				case 0:
					// Index 0 is twice index 1 in size and opposite in sign: 0.00833 up, then
					// -0.00417 back.
					return .00833333343f;
				case 1:
					return -.00416666688f;
				case 2:
				default:
					return 0;
				}
			}
			//obderel reel bounce
			else if (slotType == SlotTypes.OBDEREL_5X3 || 
				slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE ||
				slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK ||
				slotType == SlotTypes.OBDEREL_RRD ||
				slotType == SlotTypes.OBDEREL_CLASSIC_MAS ||
				slotType == SlotTypes.OBDEREL_5X4 ||
				slotType == SlotTypes.OBDEREL_5X4_LF ||
				slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE ||
				slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS ||
				slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE ||
				slotType == SlotTypes.OBDEREL_5X4_HHSR ||
				slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS ||
				slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE ||
				slotType == SlotTypes.OBDEREL_WIN_IT_AGAIN ||
				slotType == SlotTypes.OBDEREL_5X3_SJP ||
				slotType == SlotTypes.OBDEREL_5X3_SJP_RETAIL ||
				slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE ||
				slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4 ||
				slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS ||
				slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU ||
				slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF ||
				slotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND ||
				slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2 || //phantom v2 5x3 cascade
				slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC)
			{
				// Three bounce steps that each shrink, roughly 0.083, then 0.035, then 0.014, with
				// 0 from index 3 on; all values are positive, unlike the mechanical and Phantom
				// sets.
				switch (bounceIndex)
				{
				case 0:
					return .0833333358f;
				case 1:
					return .0347222239f;
				case 2:
					return .013888889f;
				default:
					return 0f;
				}
			}
			//obderel reel bounce
			else if (slotType == SlotTypes.OBDEREL_CLASSIC_5X3 || 
				slotType == SlotTypes.OBDEREL_CLASSIC_REI ||
				slotType == SlotTypes.OBDEREL_CLASSIC_RII ||
				slotType == SlotTypes.OBDEREL_CLASSIC_9S ||
				slotType == SlotTypes.OBDEREL_CLASSIC_GW ||
				slotType == SlotTypes.OBDEREL_CLASSIC_ATG)
			{
				// The classic set halves from 0.0167 to 0.0083 and stops at index 2, like the
				// mechanical set but twice as large.
				switch (bounceIndex)
				{
				case 0:
					return .0166666675f;
				case 1:
					return .00833333367f;
				case 2:
				default:
					return 0;
				}
			}
			//phantom reel bounce (all slot types, 5x3, 5x4, top shelf)
			else
			{
				// Phantom bounces scale with the symbol height of the layout, so taller symbols
				// bounce further. For a symbol height of 0.24: 0.048, then -0.02, then 0.02.
				switch (bounceIndex)
				{
				case 0:
					return GetSymbolHeight (slotType) / 5;
				case 1:
					// The negative divisor makes the second bounce go the other way from the first
					// and third.
					return GetSymbolHeight (slotType) / -12;
				case 2:
					return GetSymbolHeight (slotType) / 12;
				default:
					return 0;
				}
			}
		}
		
		/// <summary>
		/// Gets the denom in pennies.
		/// </summary>
		/// <returns>
		/// The denom in pennies.
		/// </returns>
		/// <param name='denom'>
		/// The denomination - the denominations are enumerated from 0 to n where 0 is the smallest and n is the largest
		/// e.g. DENOM_PENNY = 0 all the way to DENOM_ONE_HUNDRED_DOLLARS = n.
		/// </param>
		public static int GetDenomInPennies (SlotMachineDenominations denom)
		{
			// Maps each denomination to its value in cents. Any value that is not listed,
			// including out-of-range casts, counts as a penny, so unknown input never yields 0 or
			// throws.
			switch (denom)
			{
			// The default label shares the PENNY case on purpose, so the fallback is 1 cent.
			case SlotMachineDenominations.PENNY:
			default:
				return 1;
			case SlotMachineDenominations.TWO_CENTS:
				return 2;
			case SlotMachineDenominations.NICKEL:
				return 5;
			case SlotMachineDenominations.DIME:
				return 10;
			case SlotMachineDenominations.QUARTER:
				return 25;
			case SlotMachineDenominations.HALF_DOLLAR:
				return 50;
			case SlotMachineDenominations.DOLLAR:
				return 100;
			case SlotMachineDenominations.TWO_DOLLARS:
				return 200;
			case SlotMachineDenominations.FIVE_DOLLARS:
				return 500;
			case SlotMachineDenominations.TEN_DOLLARS:
				return 1000;
			case SlotMachineDenominations.TWENTY_FIVE_DOLLARS:
				return 2500;
			case SlotMachineDenominations.FIFTY_DOLLARS:
				return 5000;
			case SlotMachineDenominations.ONE_HUNDRED_DOLLARS:
				return 10000;
			}
		}
		
		/// <summary>
		/// Determines whether the symbol is on active payline.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this instance is symbol on active payline the specified reel row paylinesBet; otherwise, <c>false</c>.
		/// </returns>
		/// <param name='reel'>
		/// Reel.
		/// </param>
		/// <param name='row'>
		/// Row.
		/// </param>
		/// <param name='paylinesBet'>
		/// Paylines bet.
		/// </param>
		public static bool IsSymbolOnActivePayline (int reel, int row, int paylinesBet, SlotTypes slotType)
		{
			// Only the first paylinesBet paylines are checked, since those are the ones being bet
			// on. A paylinesBet of 0 or below always gives false.
			bool onPayline = false;
			
			//set up a loop that goes trhough all the active paylines
			for (int payline = 0; (onPayline == false) && (payline < paylinesBet); payline++)
			{
				// The loop stops at the first payline whose row for this reel matches, so the rest
				// of the payline shapes are not fetched.
				if (GetPaylineShape (payline, slotType).GetRowForReel (reel) == row)
				{
					onPayline = true;
				}
				
			}
			
			return onPayline;
		}
		
		/// <summary>
		/// Gets the size ratio of the symbol (symbol width / PHANTOM_5X3 (or PHANTOM_5X4) symbol width).
		/// </summary>
		/// <returns>
		/// The symbol size ratio.
		/// </returns>
		public static PhantomPoint GetSymbolSizeRatio (SlotTypes slotType)
		{
			//if 5x4, use 5x4 for multipliers
			if (slotType == SlotTypes.PHANTOM_5X4)
			{
				// The ratio compares a layout with its Phantom reference: 5x4-style layouts
				// against PHANTOM_5X4 and 5x3-style ones against PHANTOM_5X3. For PHANTOM_5X4
				// itself this comes out as (1,1).
				return new PhantomPoint (GetSymbolWidth (slotType) / GetSymbolWidth (SlotTypes.PHANTOM_5X4), GetSymbolHeight (slotType) / GetSymbolHeight (SlotTypes.PHANTOM_5X4));
			}
			//if UNITY_5X3 or UNITY_5X4, set multiplier to PHANTOM_5X3 or PHANTOM_5X4
			else if (slotType == SlotTypes.UNITY_5X3)
			{
				return new PhantomPoint (GetSymbolWidth (slotType) / GetSymbolWidth (SlotTypes.PHANTOM_5X3), GetSymbolHeight (slotType) / GetSymbolHeight (SlotTypes.PHANTOM_5X3));
			}
			else if (slotType == SlotTypes.UNITY_5X4)
			{
				return new PhantomPoint (GetSymbolWidth (slotType) / GetSymbolWidth (SlotTypes.PHANTOM_5X4), GetSymbolHeight (slotType) / GetSymbolHeight (SlotTypes.PHANTOM_5X4));
			}
			else if (slotType == SlotTypes.ADVENTURE5_5X3)
			{
				return new PhantomPoint (GetSymbolWidth (slotType) / GetSymbolWidth (SlotTypes.PHANTOM_5X3), GetSymbolHeight (slotType) / GetSymbolHeight (SlotTypes.PHANTOM_5X3));
			}
			else
			{
				// Every other layout is compared with itself, so it always gets (1,1) unless its
				// width or height is zero, in which case the division gives NaN.
				return new PhantomPoint (GetSymbolWidth (slotType) / GetSymbolWidth (slotType), GetSymbolHeight (slotType) / GetSymbolHeight (slotType));
			}
		}
		
		/// <summary>
		/// Gets the color of the pay odds depending (between the dream world and real world odds).
		/// </summary>
		/// <returns>
		/// The pay odds color.
		/// </returns>
		/// <param name='bDreamWorld'>
		/// True if in dream world.
		/// </param>
		public static PhantomColor GetPayoutOddsColor (bool bDreamWorld, SlotTypes slotType)
		{
			// slotType is not used here; only the dream-world flag picks the color.
			if (bDreamWorld)
			{
				return dreamWorldOddsColor;
			}
			else
			{
				return realWorldOddsColor;
			}
		}
		
		/// <summary>
		/// Gets the skittle coordinate.
		/// </summary>
		/// <returns>
		/// The skittle coordinate.
		/// </returns>
		/// <param name='payline'>
		/// Payline (the coordinates depend on the pay line etc).
		/// </param>
		/// <param name='style'>
		/// Requested style (eg billboard 'skittle' - the list that displays the paylines or just the numbers on the right hand side)
		/// </param>
		public static PhantomPoint GetSkittleCoord (int payline, SkittleStyles style, SlotTypes slotType)
		{
			//if on 5x3, use the 5x3 coordinates
			//if on 5x4, use the 5x4 coordinates (5x4 should be the same as 7x3)
			switch (slotType)
			{
			// Each table lists one screen position per payline index, as fractions of the screen.
			// Index order matters because it must match the payline numbering used elsewhere.
			case SlotTypes.PHANTOM_PLUS_5X3:
			{
				switch (style)
				{
				case SkittleStyles.COUNT:
				{
					PhantomArrayList<PhantomPoint> skittleCoordsLeft5x3 = new PhantomArrayList<PhantomPoint> ();
					// The x value of each entry puts the marker on the left or right edge. Entries
					// 0-8 and 19-22 are on the left and 9-18, 23 and 24 on the right, which is the
					// split IsLeftSidePayline uses for layouts that do not have 4 rows.
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .395833343f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .203125f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .587239563f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .1067708363f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .68359375f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .154947922f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .6354167f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .34765625f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .44270834f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .1067708363f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .68359375f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .31640625f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .47395834f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .2643229f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .5260417f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .21223958f)); 
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .578125f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .3684896f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .421875f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .2513021f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .5390625f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .299479157f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.0727539062f, .49088541f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .15885417f));
					skittleCoordsLeft5x3.Add (new PhantomPoint (.9272461f, .63151044f));
					
					// Indexes outside the table break out to the empty point at the end instead of
					// throwing.
					if (payline >= 0 && payline < skittleCoordsLeft5x3.Size ())
					{
						return skittleCoordsLeft5x3 [payline];
					}
					break;
				}
				case SkittleStyles.Round:
				{
					PhantomArrayList<PhantomPoint> skittleCoordsRoundLeft5x3 = new PhantomArrayList<PhantomPoint> ();
					// Round markers use the same y positions as the COUNT style and only sit a
					// little further in from the edges in x.
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .395833343f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .203125f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .587239563f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .1067708363f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .68359375f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .154947922f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .6354167f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .34765625f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .44270834f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .1067708363f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .68359375f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .31640625f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .47395834f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .2643229f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .5260417f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .21223958f)); 
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .578125f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .3684896f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .421875f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .2513021f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .5390625f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .299479157f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.08496094f, .49088541f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .15885417f));
					skittleCoordsRoundLeft5x3.Add (new PhantomPoint (.91503906f, .63151044f));

					if (payline >= 0 && payline < skittleCoordsRoundLeft5x3.Size ())
					{
						return skittleCoordsRoundLeft5x3 [payline];
					}
					break;
				}
				}
				break;
			}
			case SlotTypes.PHANTOM_PLUS_5X4:
			{
				switch (style)
				{
				case SkittleStyles.COUNT:
				{
					PhantomArrayList<PhantomPoint> skittleCoordsLeft5x4 = new PhantomArrayList<PhantomPoint> ();
					// The 5x4 table has 40 entries: the first 20 on the left, the next 20 on the
					// right. This matches IsLeftSidePayline treating payline < 20 as left side
					// when there are 4 rows.
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .221354166f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .39192710f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .049479168f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .563802063f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .255208343f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .42578125f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .083333336f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .59765625f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .2890625f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .4609375f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .118489586f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .631510437f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .32421875f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .494791657f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .15234375f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .666666687f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .3580729f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .528645813f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .186197919f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.0722656250f, .700520813f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .221354166f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .39192710f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .049479168f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .563802063f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .255208343f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .42578125f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .083333336f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .59765625f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .2890625f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .4609375f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .118489586f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .631510437f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .32421875f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .494791657f)); 
					// Entries 34 and 35 on the right side are in the swapped order of entries 14
					// and 15 on the left side.
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .666666687f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .15234375f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .3580729f)); 
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .528645813f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .186197919f));
					skittleCoordsLeft5x4.Add (new PhantomPoint (.9277344f, .700520813f));
					
					if (payline >= 0 && payline < skittleCoordsLeft5x4.Size ())
					{
						return skittleCoordsLeft5x4 [payline];
					}
					break;
				}
				case SkittleStyles.Round:
				{
					PhantomArrayList<PhantomPoint> skittleCoordsRoundLeft5x4 = new PhantomArrayList<PhantomPoint> ();
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .221354166f));
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .39192710f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .049479168f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .563802063f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .255208343f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .42578125f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .083333336f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .59765625f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .2890625f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .4609375f));
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .118489586f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .631510437f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .32421875f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .494791657f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .15234375f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .666666687f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .3580729f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .528645813f));
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .186197919f));
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.089843750f, .700520813f));
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .221354166f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .39192710f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .049479168f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .563802063f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .255208343f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .42578125f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .083333336f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .59765625f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .2890625f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .4609375f));
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .118489586f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .631510437f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .32421875f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .494791657f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .666666687f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .15234375f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .3580729f)); 
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .528645813f));
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .186197919f));
					skittleCoordsRoundLeft5x4.Add (new PhantomPoint (.91015625f, .700520813f));

					if (payline >= 0 && payline < skittleCoordsRoundLeft5x4.Size ())
					{
						return skittleCoordsRoundLeft5x4 [payline];
					}
					break;
				}
				}
				break;
			}
			case SlotTypes.PHANTOM_PLUS_TOP_SHELF:
			{
				switch (style)
				{
				case SkittleStyles.COUNT:
				{
					PhantomArrayList<PhantomPoint> skittleCoordsLeft5x4TopShelf = new PhantomArrayList<PhantomPoint> ();
					// The top shelf table follows the same left and right split as the Phantom+
					// 5x3 table, but with its own y positions.
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .460416675f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .30104166f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .6197917f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .221354166f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .699479163f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .26119792f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .6596354f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .4205729f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .50026041f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .221354166f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .7004557f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .3955729f)); 
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .526236951f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .35201824f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .5697917f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .30846354f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .613346338f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .439127594f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .482682317f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .3807291687f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .5799479f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .425781250f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.0727539062f, .540104151f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .264908850f));
					skittleCoordsLeft5x4TopShelf.Add (new PhantomPoint (.9272461f, .6569010610f));
					
					if (payline >= 0 && payline < skittleCoordsLeft5x4TopShelf.Size ())
					{
						return skittleCoordsLeft5x4TopShelf [payline];
					}
					break;
				}
				case SkittleStyles.Round:
				{
					PhantomArrayList<PhantomPoint> skittleCoordsRoundLeft5x4TopShelf = new PhantomArrayList<PhantomPoint> ();
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .46041667f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .30104166f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .6197917f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .221354166f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .700520813f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .26119792f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .6596354f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .4205729f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .50026041f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .221354166f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .7004557f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .3955729f)); 
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .526236951f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .35201824f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .5697917f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .30846354f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .613346338f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .439127594f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .482682317f));
					// Entries 19 and 21 here differ from entries 19 and 21 of the COUNT table
					// above, so the two styles do not line up exactly on those paylines.
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .3408854f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .5799479f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .38072917f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.089843750f, .540104151f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .264908850f));
					skittleCoordsRoundLeft5x4TopShelf.Add (new PhantomPoint (.91015625f, .6569010610f));
					
					if (payline >= 0 && payline < skittleCoordsRoundLeft5x4TopShelf.Size ())
					{
						return skittleCoordsRoundLeft5x4TopShelf [payline];
					}
					break;
				}
				}
				break;
			}
			// PHANTOM_HEX and all unlisted layouts have no marker positions and return the empty
			// point.
			case SlotTypes.PHANTOM_HEX:
			{
				break;
			}
			}//end switch
			
			// An empty point is returned for any unknown layout, style or payline index, so
			// callers get no marker position.
			return new PhantomPoint ();
		}
		
		/// <summary>
		/// Gets the row where the reel starts at. For example in 7x3 (phantom hex (x7) - the center three reels start at index 1. i.e. will be rows 0, 1, and 2.
		/// The two outside reels start at index 2, i.e. will have rows 0, 1, 2 and 3
		/// </summary>
		/// <returns>
		/// The starting row for reel.
		/// </returns>
		/// <param name='reel'>
		/// Reel number.
		/// </param>
		/// <param name='slotType'>
		/// Slot Type so comparisons are easy to make.
		/// </param>
		public static int GetStartingRowForReel (int reel, SlotTypes slotType)
		{
			// The rows for one reel run from this start row to GetEndingRowForReel, both included.
			// In PHANTOM_HEX the outer reels run from 2 to 4 and the inner three reels start at 1
			// or 2 and end at 5.
			if (slotType == SlotTypes.PHANTOM_HEX)
			{
				// This table has exactly 5 entries, so a reel index outside 0-4 throws
				// IndexOutOfRangeException.
				int[] startRows = {2, 2, 1, 2, 2};
				
				return startRows [reel];
			}
			else
			{
				// Every other layout starts at row 1, so its rows are numbered from 1.
				return 1;
			}
		}
		
		/// <summary>
		/// Gets the ending row for a reel. For example with the 7X3 (PHANTOM_HEX), the center three reels will end there, but the two outside reels will end at index 4
		/// </summary>
		/// <returns>
		/// The ending row for reel.
		/// </returns>
		/// <param name='reel'>
		/// The reel number.
		/// </param>
		/// <param name='slotType'>
		/// SlotMachine type for comparisons.
		/// </param>
		public static int GetEndingRowForReel (int reel, SlotTypes slotType)
		{
			switch (slotType)
			{
			case SlotTypes.PHANTOM_HEX:
			{
				// Paired with startRows {2,2,1,2,2}, this gives 3, 4, 5, 4 and 3 rows per reel,
				// and only 5 reel indexes are valid.
				int[] endRows = {4, 5, 5, 5, 4};
				
				return endRows [reel];
			}
			case SlotTypes.PHANTOM_5X4:
			case SlotTypes.OBDEREL_5X4:
			case SlotTypes.UNITY_5X4:
			case SlotTypes.OBDEREL_5X4_WIDE_CASE:
			case SlotTypes.OBDEREL_5X4_WIDE_CASE_SS:
			{
				// Five-by-four layouts use rows 1 to 4. The other 5x4 variants not listed here,
				// such as LF, HHSR and G_PLUS_DELUXE_5X4, fall to the default of 3.
				return 4;
			}
			case SlotTypes.OBDEREL_COLOSSAL_REELS:
			{
				// On colossal layouts, reels 0-4 are normal 4-row reels and any higher reel index
				// is the tall colossal reel running to row 12.
				if (reel < 5)
				{
					return 4;
				}
				else
				{
					return 12;
				}
			}
			case SlotTypes.OBDEREL_COLOSSAL_KISS:
			{
				if (reel < 5)
				{
					return 4;
				}
				else
				{
					return 12;
				}
			}
			default:
			{
				// The default of 3 gives rows 1 to 3 for standard 3-row layouts.
				return 3;
			}
			}
		}
		
		/// <summary>
		/// Determines whether the payline is a 'left' side payline (the left skittle numbers on the 5x3/7x3, etc)
		/// </summary>
		/// <returns>
		/// <c>true</c> if this instance is left side payline the specified payline; otherwise, <c>false</c>.
		/// </returns>
		/// <param name='payline'>
		/// Payline.
		/// </param>
		/// <param name='slotType'>
		/// Slot type.
		/// </param>
		public static bool IsLeftSidePayline (int payline, SlotTypes slotType)
		{
			bool leftSide = false;
			
			// The split depends only on the row count: 4-row layouts have 20 left paylines (0-19),
			// while others use 0-8 plus 19-22, which matches the x values in the 5x3 marker
			// tables.
			if (GetSlotRowCount (slotType) == 4)
			{
				if (payline < 20)
				{
					leftSide = true;
				}
			}
			else
			{
				// Negative paylines are right side for layouts that do not have 4 rows, but count
				// as left side when there are 4 rows, since only payline < 20 is checked there.
				if ((payline >= 0 && payline <= 8 || (payline >= 19 && payline <= 22)))
				{
					leftSide = true;
				}
			}
			
			return leftSide;
		}
		
		/// <summary>
		/// Gets the speed of the reel spinning (represents the speed the symbols are moving).
		/// </summary>
		/// <returns>
		/// The reel spin speed.
		/// </returns>
		public static float GetReelSpinSpeed (SlotTypes slotType)
		{
			if(slotType == SlotTypes.PHANTOM_PLUS_5X3 || slotType == SlotTypes.PHANTOM_PLUS_5X4 || slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF)
			{
				// Phantom+ symbols move about 34% faster than every other layout: 0.00475 against
				// 0.00355.
				return 0.00475f;
			}
			else
			{
				return 0.00355f;
			}
		}
		
		/// <summary>
		/// Gets the speed of the colossal reel spinning (individual symbols speed). 
		/// </summary>
		/// <returns>
		/// The colossal reel spin speed.
		/// </returns>
		public static float GetColossalReelSpinSpeed (SlotTypes slotType)
		{
			if (slotType == SlotTypes.OBDEREL_COLOSSAL_REELS || slotType == SlotTypes.OBDEREL_COLOSSAL_KISS)
			{
				// Colossal layouts spin at 0.013, roughly 3.7 times the normal 0.00355; other
				// layouts get the normal speed.
				return 0.013f;
			}
			else
			{
				return 0.00355f;
			}
		}
		
		/// <summary>
		/// Gets the reel bounce in pixels per second.
		/// </summary>
		/// <returns>
		/// The reel bounce pixels per second.
		/// </returns>
		public static float GetReelBouncePixelsPerSecond (SlotTypes slotType)
		{
			// The same value is returned for every slot type; slotType does not change the result.
			return 0.00015f;
		}
		#endregion
		
		/// <summary>
		/// Sets the unique identifier ID so the payline structure objects are different for different custom game tables
		/// (without this, caching a slot type of 'custom classic' will never update the paylines - the 'caching' prevents the paylines numbers/names from being updated unless absolutely neccesary, and calls
		/// IsdentifierIDChanged() to check if the updates are necessary.
		/// </summary>
		/// <param name='identifier'>
		/// Identifier.
		/// </param>
		public static void SetUniqueIdentifierID (int identifier)
		{
			// The payline cache compares against this value, so it must change whenever the custom
			// classic paylines change, or the old numbers and names stay in use.
			iUniquePaylineStructureIdentifier = identifier;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='midPos'>
		/// Middle position of the top left symbol (in uv coordinates - relative to 3:2 image)
		/// </param>
		public static void SetCustomClassicTopLeftSymbolMidposition (PhantomPoint midPos)
		{
			ppCCTopLeftSymbolMid = midPos;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='distance'>
		/// Distance between the middle of each symbol and the reels
		/// </param>
		public static void SetCustomClassicDistanceBetweenReels (float distance)
		{
			fCCDistanceBetweenReels = distance;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='height'>
		/// Symbol height.
		/// </param>
		public static void SetCustomClassicSymbolHeight (float height)
		{
			fCCSymbolHeight = height;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='width'>
		/// Symbol Width.
		/// </param>
		public static void SetCustomClassicSymbolWidth (float width)
		{
			fCCSymbolWidth = width;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='height'>
		/// Paybox height.
		/// </param>
		public static void SetCustomClassicPayboxHeight (float height)
		{
			fCCPayboxHeight = height;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='width'>
		/// Paybox width.
		/// </param>
		public static void SetCustomClassicPayboxWidth (float width)
		{
			fCCPayboxWidth = width;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='height'>
		/// Reel plate height.
		/// </param>
		public static void SetCustomClassicReelPlateHeight (float height)
		{
			fCCReelPlateHeight = height;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='width'>
		/// Reel Plate width.
		/// </param>
		public static void SetCustomClassicReelPlateWidth (float width)
		{
			fCCReelPlateWidth = width;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='rowCount'>
		/// Row count.
		/// </param>
		public static void SetCustomClassicRowCount (int rowCount)
		{
			iCCRowCount = rowCount;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='reelCount'>
		/// Reel count.
		/// </param>
		public static void SetCustomClassicReelCount (int reelCount)
		{
			iCCReelCount = reelCount;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		public static void RecalibrateCustomClassicClipRect ()
		{
			// Recompute this after changing any of the custom classic setters; it is not updated
			// automatically. The clip rect starts half a symbol up and left of the top-left symbol
			// centre. Its width is reels times spacing plus one symbol width, and its height is
			// symbol height times rows. For example, a centre at (0.2,0.3), a symbol size of 0.1
			// by 0.2, a spacing of 0.12, 5 reels and 3 rows give (0.15, 0.2, 0.7, 0.6).
			rectCCClipRect = new PhantomRect (ppCCTopLeftSymbolMid.x - fCCSymbolWidth / 2, ppCCTopLeftSymbolMid.y - fCCSymbolHeight / 2, fCCDistanceBetweenReels * iCCReelCount + fCCSymbolWidth, fCCSymbolHeight * iCCRowCount);
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) where you can specify a custom reel sizes etc
		/// </summary>
		/// <param name='paylineStructure'>
		/// Paylines
		/// </param>
		public static void SetCustomClassicPaylineShapes (PaylineShape[] paylineStructure)
		{
			// The array is copied element by element into a new one, so changes the caller later
			// makes to its own array do not reach the stored shapes. A null argument throws.
			obderelCustomClassicPaylineShapes = new PaylineShape[paylineStructure.Length];
			
			for (int i = 0; i < paylineStructure.Length; i++)
			{
				obderelCustomClassicPaylineShapes [i] = paylineStructure [i];
			}
		}
		
		/// <summary>
		/// Sets the custom classic payline colors.
		/// </summary>
		/// <param name='paylineColors'>
		/// Payline colors.
		/// </param>
		public static void SetCustomClassicPaylineColors (PhantomColor[] paylineColors)
		{
			// The colors are copied into a new array, so the caller's array can be reused
			// afterwards. A null argument throws.
			obderelCustomClassicPaylineColors = new PhantomColor[paylineColors.Length];
			
			for (int i = 0; i < paylineColors.Length; i++)
			{
				obderelCustomClassicPaylineColors [i] = paylineColors [i];
			}
		}
		
		/// <summary>
		/// Resets the custom classic variables.
		/// </summary>
		public static void ResetCustomClassicVariables ()
		{
			// Sizes and counts go back to zero, so a clip rect recalibrated without new settings
			// is empty. Only the reel plate keeps a non-zero default of 5/6 by 5/8.
			ppCCTopLeftSymbolMid = new PhantomPoint (0, 0);
			fCCDistanceBetweenReels = 0;
			fCCSymbolHeight = 0;
			fCCSymbolWidth = 0;
			fCCPayboxHeight = 0;
			fCCPayboxWidth = 0;
			fCCReelPlateHeight = 5 / 6f;
			fCCReelPlateWidth = 5 / 8f;
			iCCRowCount = 0;
			iCCReelCount = 0;
			rectCCClipRect = new PhantomRect (0, 0, 0, 0);
			// Resetting also turns off custom paylines. The stored payline shapes and colors, and
			// the unique identifier, are left as they are.
			bUseCustomPaylines = false;
		}
		
		/// <summary>
		/// Used with custom classic slot machines (usually in custom game tables) to specify that the is a custom amount of paylines
		/// </summary>
		/// <param name='bUse'>
		/// If true, use custom paylines (instead of default slot machine payline amount)
		/// </param>
		public static void UseCustomPaylines (bool bUse)
		{
			bUseCustomPaylines = bUse;
		}
	}
}
