namespace RENNOTIA.Foundation.Slot
{
	public partial class SlotUtilityFunctions
	{
		#region Shared layout state

		/// <summary>
		/// Offset added to the symbol positions of most layouts (SetSymbolOffset).
		/// </summary>
		private static PhantomPoint symbolOffset = new PhantomPoint(0.0f, 0.0f);

		/// <summary>
		/// Colours of the payout odds text in the dream world and the real world.
		/// </summary>
		private static PhantomColor dreamWorldOddsColor = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
		private static PhantomColor realWorldOddsColor = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);

		/// <summary>
		/// Changed whenever a custom table sets new paylines, so cached payline names are rebuilt.
		/// </summary>
		private static int iUniquePaylineStructureIdentifier = 0;

		// Custom classic layout (OBDEREL_CLASSIC_GENERIC), set by the game through the
		// SetCustomClassic* functions.
		private static PhantomPoint ppCCTopLeftSymbolMid = new PhantomPoint(0.0f, 0.0f);
		private static float fCCDistanceBetweenReels = 0.0f;
		private static float fCCSymbolHeight = 0.0f;
		private static float fCCSymbolWidth = 0.0f;
		private static float fCCPayboxHeight = 0.0f;
		private static float fCCPayboxWidth = 0.0f;
		private static float fCCReelPlateHeight = 5.0f / 6.0f;
		private static float fCCReelPlateWidth = 5.0f / 8.0f;
		private static int iCCRowCount = 0;
		private static int iCCReelCount = 0;
		private static PhantomRect rectCCClipRect = new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
		private static bool bUseCustomPaylines = false;
		private static PaylineShape[] obderelCustomClassicPaylineShapes = null;
		private static PhantomColor[] obderelCustomClassicPaylineColors = null;

		private static readonly PhantomColor WHITE = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);

		#endregion

		#region Rows and reels

		/// <summary>
		/// Visible rows of a layout: the custom classic count, 4 for the five-by-four, colossal
		/// (main area) and money-burst layouts, 5 for the hex layout, otherwise 3.
		/// </summary>
		public static int GetSlotRowCount(SlotTypes slotType)
		{
			switch(slotType)
			{
				case SlotTypes.OBDEREL_CLASSIC_GENERIC:
					return iCCRowCount > 0 ? iCCRowCount : 3;
				case SlotTypes.OBDEREL_5X4:
				case SlotTypes.OBDEREL_5X4_HHSR:
				case SlotTypes.OBDEREL_5X4_HHSR_CANVAS:
				case SlotTypes.OBDEREL_5X4_LF:
				case SlotTypes.OBDEREL_5X4_WIDE_CASE:
				case SlotTypes.OBDEREL_5X4_WIDE_CASE_SS:
				case SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4:
				case SlotTypes.PHANTOM_5X4:
				case SlotTypes.PHANTOM_PLUS_5X4:
				case SlotTypes.UNITY_5X4:
				case SlotTypes.OBDEREL_COLOSSAL_REELS:
				case SlotTypes.OBDEREL_COLOSSAL_KISS:
				case SlotTypes.OBDEREL_MONEYBURST_WIDE:
				case SlotTypes.OBDEREL_MONEYBURST_NARROW:
					return 4;
				case SlotTypes.PHANTOM_HEX:
					return 5;
				default:
					return 3;
			}
		}

		/// <summary>
		/// Rows of the colossal reel of the colossal layouts (it runs to row 12); other layouts have
		/// no colossal reel and give their normal row count.
		/// </summary>
		public static int GetColossalSlotRowCount(SlotTypes slotType)
		{
			if(slotType == SlotTypes.OBDEREL_COLOSSAL_REELS || slotType == SlotTypes.OBDEREL_COLOSSAL_KISS)
			{
				return 12;
			}
			return GetSlotRowCount(slotType);
		}

		/// <summary>
		/// How many strip positions a stopping reel scrolls onto its stop: the rows in view plus
		/// one, so the landing symbols come in from above the window.
		/// </summary>
		public static int GetSlotAdjustCount(SlotTypes slotType)
		{
			return GetSlotRowCount(slotType) + 1;
		}

		#endregion

		#region Reel plate

		private static bool IsFullScreenLayout(SlotTypes slotType)
		{
			return slotType == SlotTypes.UNKNOWN || slotType == SlotTypes.PHANTOM_5X3 || slotType == SlotTypes.PHANTOM_5X4 || slotType == SlotTypes.PHANTOM_HEX
				|| slotType == SlotTypes.PHANTOM_PLUS_5X3 || slotType == SlotTypes.PHANTOM_PLUS_5X4 || slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF
				|| slotType == SlotTypes.UNITY_5X3 || slotType == SlotTypes.UNITY_5X4 || slotType == SlotTypes.ADVENTURE5_5X3;
		}

		private static bool IsGPlusDeluxeLayout(SlotTypes slotType)
		{
			return slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS
				|| slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU || slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4;
		}

		/// <summary>
		/// Centre of the reel plate, as a fraction of the screen. The plate is centred on the reel
		/// window: the Phantom, Unity and Adventure layouts fill their 4:3 screen, the custom classic
		/// plate sits on its clip rect, the G+ Deluxe layouts (whose symbols are placed from this
		/// centre) share the five-by-three window's centre, and every other layout uses the centre
		/// of its reel clip rect.
		/// </summary>
		public static PhantomPoint GetReelPlateMidCoord(SlotTypes slotType)
		{
			if(IsFullScreenLayout(slotType))
			{
				return new PhantomPoint(0.5f, 0.5f);
			}

			PhantomRect window;
			if(IsGPlusDeluxeLayout(slotType))
			{
				window = GetSlotReelsClipRect(SlotTypes.OBDEREL_5X3);
			}
			else
			{
				window = GetSlotReelsClipRect(slotType);
			}

			if(window.w <= 0.0f || window.h <= 0.0f)
			{
				return new PhantomPoint(0.5f, 0.5f);
			}
			return window.Center();
		}

		/// <summary>
		/// Width of the reel plate drawing, as a fraction of the screen: the whole screen for the
		/// Phantom, Unity and Adventure layouts, the custom width for the custom classic layout,
		/// and the 4:3 frame (800 of 1280 pixels) of the 16:9 OBDEREL layouts.
		/// </summary>
		public static float GetReelPlateDrawWidth(SlotTypes slotType)
		{
			if(IsFullScreenLayout(slotType))
			{
				return 1.0f;
			}
			if(slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC)
			{
				return fCCReelPlateWidth;
			}
			return 5.0f / 8.0f;
		}

		/// <summary>
		/// Height of the reel plate drawing, as a fraction of the screen (600 of 720 pixels for
		/// the OBDEREL layouts).
		/// </summary>
		public static float GetReelPlateDrawHeight(SlotTypes slotType)
		{
			if(IsFullScreenLayout(slotType))
			{
				return 1.0f;
			}
			if(slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC)
			{
				return fCCReelPlateHeight;
			}
			return 5.0f / 6.0f;
		}

		#endregion

		#region Paylines

		/// <summary>
		/// True when the layout has a shape for this payline. Only the custom classic paylines a
		/// game sets (SetCustomClassicPaylineShapes) exist; the fixed payline tables of the other
		/// layouts are not in this project.
		/// </summary>
		public static bool HasPaylineShape(int payline, SlotTypes slotType)
		{
			if(!(bUseCustomPaylines || slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC))
			{
				return false;
			}
			return obderelCustomClassicPaylineShapes != null && payline >= 0 && payline < obderelCustomClassicPaylineShapes.Length && obderelCustomClassicPaylineShapes[payline] != null;
		}

		/// <summary>
		/// Rows of a payline, one per reel, counted from 1. Where the layout has no shape for it
		/// (see HasPaylineShape) the middle row stands in, so drawing code always gets a line;
		/// nothing is paid on it.
		/// </summary>
		public static PaylineShape GetPaylineShape(int payline, SlotTypes slotType)
		{
			if(HasPaylineShape(payline, slotType))
			{
				return obderelCustomClassicPaylineShapes[payline];
			}
			int middle = (GetSlotRowCount(slotType) + 1) / 2;
			return new PaylineShape(middle, middle, middle, middle, middle);
		}

		/// <summary>
		/// Colour of a payline: the custom classic colour where the game set one, white otherwise.
		/// </summary>
		public static PhantomColor GetPaylineColor(int payline, SlotTypes slotType, int numberOfLines)
		{
			if((bUseCustomPaylines || slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC) && obderelCustomClassicPaylineColors != null && payline >= 0 && payline < obderelCustomClassicPaylineColors.Length)
			{
				return obderelCustomClassicPaylineColors[payline];
			}
			return WHITE;
		}

		public static PhantomColor GetBonusPayboxColor(SlotTypes slotType)
		{
			return WHITE;
		}

		public static PhantomColor GetScatterPayboxColor(SlotTypes slotType)
		{
			return WHITE;
		}

		#endregion

		#region OBDEREL case buttons

		// The OBDEREL case button geometry of the layouts is not in this project, so every
		// layout gets empty rects, as the other button-rect functions give unlisted layouts: the
		// buttons are not drawn or touched, and their key binds still work.

		public static void GetOBDERELCollectButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect, SlotTypes slotType)
		{
			GetEmptyButtonRects(out caseRect, out sunkenCaseRect, out uvRect, out moUVRect);
		}

		public static void GetOBDERELCreditsPerLineMinusButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect, SlotTypes slotType)
		{
			GetEmptyButtonRects(out caseRect, out sunkenCaseRect, out uvRect, out moUVRect);
		}

		public static void GetOBDERELCreditsPerLinePlusButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect, SlotTypes slotType)
		{
			GetEmptyButtonRects(out caseRect, out sunkenCaseRect, out uvRect, out moUVRect);
		}

		public static void GetOBDERELLinesPlayedMinusButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect, SlotTypes slotType)
		{
			GetEmptyButtonRects(out caseRect, out sunkenCaseRect, out uvRect, out moUVRect);
		}

		public static void GetOBDERELLinesPlayedPlusButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect, SlotTypes slotType)
		{
			GetEmptyButtonRects(out caseRect, out sunkenCaseRect, out uvRect, out moUVRect);
		}

		public static void GetOBDERELMaxBetButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect, out PhantomRect disabledUVRect, SlotTypes slotType)
		{
			GetEmptyButtonRects(out caseRect, out sunkenCaseRect, out uvRect, out moUVRect);
			disabledUVRect = new PhantomRect();
		}

		public static void GetOBDERELPlayButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect, out PhantomRect disabledUVRect, SlotTypes slotType)
		{
			GetEmptyButtonRects(out caseRect, out sunkenCaseRect, out uvRect, out moUVRect);
			disabledUVRect = new PhantomRect();
		}

		public static void GetOBDERELRepeatBetButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect, out PhantomRect disabledUVRect, SlotTypes slotType)
		{
			GetEmptyButtonRects(out caseRect, out sunkenCaseRect, out uvRect, out moUVRect);
			disabledUVRect = new PhantomRect();
		}

		private static void GetEmptyButtonRects(out PhantomRect caseRect, out PhantomRect sunkenCaseRect, out PhantomRect uvRect, out PhantomRect moUVRect)
		{
			caseRect = new PhantomRect();
			sunkenCaseRect = new PhantomRect();
			uvRect = new PhantomRect();
			moUVRect = new PhantomRect();
		}

		#endregion
	}
}
