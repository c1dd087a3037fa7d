namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	/// <summary>
	/// Reel symbol ids and help page coordinate indices. Ids index shared tables, so each value
	/// must stay unique within its group.
	/// </summary>
	public class NymphsGardenSlotEnums
	{
		// Add symbols here, with a comment specifying it's relevant artwork.
		public const	int		SYMBOL_A = 0;
		public const	int		SYMBOL_B = 1;
		public const	int		SYMBOL_B_M = 2;
        public const    int     SYMBOL_C = 3;
        public const    int     SYMBOL_C_M = 4;
        public const    int     SYMBOL_D = 5;
        public const    int     SYMBOL_E = 6;
        public const    int     SYMBOL_F = 7;
        public const    int     SYMBOL_G = 8;
        public const    int     SYMBOL_H = 9;
        public const    int     SYMBOL_I = 10;
        public const    int     SYMBOL_J = 11;
        public const    int     SYMBOL_K = 12;
        /// <summary>
        /// Bonus is the last regular id, so ids 0 to 13 give NUMBER_OF_REGULAR_SYMBOLS = 14.
        /// </summary>
        public const    int     SYMBOL_BONUS = 13;

        // Jumbo Symbols
        public const    int     SYMBOL_A_TOP = 14;
        /// <summary>
        /// Jumbo halves exist only for A to K, not for B_M or C_M. That gives 11 per half, matching
        /// NUMBER_OF_JUMBO_SYMBOLS.
        /// </summary>
        public const    int     SYMBOL_B_TOP = 15;
        public const    int     SYMBOL_C_TOP = 16;
        public const    int     SYMBOL_D_TOP = 17;
        public const    int     SYMBOL_E_TOP = 18;
        public const    int     SYMBOL_F_TOP = 19;
        public const    int     SYMBOL_G_TOP = 20;
        public const    int     SYMBOL_H_TOP = 21;
        public const    int     SYMBOL_I_TOP = 22;
        public const    int     SYMBOL_J_TOP = 23;
        public const    int     SYMBOL_K_TOP = 24;

        /// <summary>
        /// Each bottom id is its top id plus 11, e.g. SYMBOL_A_TOP 14 gives SYMBOL_A_BOT 25.
        /// </summary>
        public const    int     SYMBOL_A_BOT = 25;
        public const    int     SYMBOL_B_BOT = 26;
        public const    int     SYMBOL_C_BOT = 27;
        public const    int     SYMBOL_D_BOT = 28;
        public const    int     SYMBOL_E_BOT = 29;
        public const    int     SYMBOL_F_BOT = 30;
        public const    int     SYMBOL_G_BOT = 31;
        public const    int     SYMBOL_H_BOT = 32;
        public const    int     SYMBOL_I_BOT = 33;
        public const    int     SYMBOL_J_BOT = 34;
        public const    int     SYMBOL_K_BOT = 35;

        // Tall Jumbo Symbols
        public const    int     SYMBOL_B_TWOTALL_ONE = 36;           // NOTE: In terms of artwork, this is the bottom.
        public const    int     SYMBOL_B_TWOTALL_TWO = 37;           // NOTE: In terms of artwork, this is the top.

        public const    int     SYMBOL_B_THREETALL_ONE   = 38;           // NOTE: In terms of artwork, this is top.
        public const    int     SYMBOL_B_THREETALL_TWO   = 39;           // NOTE: In terms of artwork, this is middle.
        public const    int     SYMBOL_B_THREETALL_THREE = 40;           // NOTE: In terms of artwork, this is bottom.
        

        public const    int     SYMBOL_C_TWOTALL_ONE     = 41;           // NOTE: In terms of artwork, this is the bottom.
        public const    int     SYMBOL_C_TWOTALL_TWO     = 42;           // NOTE: In terms of artwork, this is the top.

        public const    int     SYMBOL_C_THREETALL_ONE   = 43;           // NOTE: In terms of artwork, this is top.
        public const    int     SYMBOL_C_THREETALL_TWO   = 44;           // NOTE: In terms of artwork, this is middle.
        public const    int     SYMBOL_C_THREETALL_THREE = 45;           // NOTE: In terms of artwork, this is bottom.

        /////////////////
        // FREE SPINS
        /////////////////
        public const    int     SYMBOL_COUNT                  = 46;
        /// <summary>
        /// Free spins ids begin at SYMBOL_COUNT and share its value 46. Tables sized by
        /// SYMBOL_COUNT exclude them, so tables holding them need SYMBOL_COUNT_FS.
        /// </summary>
        public const    int     SYMBOL_B_TWOTALL_ONE_FS        = 46;           // NOTE: These for the free spins version of the game.
        public const    int     SYMBOL_B_TWOTALL_TWO_FS        = 47;

        public const    int     SYMBOL_B_THREETALL_ONE_FS      = 48;
        public const    int     SYMBOL_B_THREETALL_TWO_FS      = 49;
        public const    int     SYMBOL_B_THREETALL_THREE_FS    = 50;

        public const    int     SYMBOL_B_ONETALL_FS            = 51;

        /// <summary>
        /// 46 plus the six free spins ids 46 to 51 gives 52.
        /// </summary>
        public const    int     SYMBOL_COUNT_FS               = 52;
        /////////////////
        // FREE SPINS
        /////////////////

		// To be used on reel and in data for jumbo symbols.
		public const	int		NUMBER_OF_JUMBO_SYMBOLS	= 11;
        public const    int     NUMBER_OF_REGULAR_SYMBOLS = 14;

        // To be used on the reel layout.
        public const    int     NUMBER_OF_TALL_SYMBOLS = 10;

        /// <summary>
        /// 57 lies past SYMBOL_COUNT_FS, so it never equals a reel symbol id.
        /// </summary>
        public const    int     BONUS_EXPANDING_WILD = 57;

		/// <summary>
		/// Coordinate indices run unbroken from 0 to 43. The listed order is the index order, not
		/// page order; note Page1Box6 comes after Box5.
		/// </summary>
		public const	int		COORDS_Background = 0;
		public const	int		COORDS_Logo = 1;
		public const	int		COORDS_ReelLayout = 2;
		public const	int		COORDS_OBDERELLogo = 3;
		public const	int		COORDS_Contd = 4;
		public const	int		COORDS_FreeSpinsBonus = 5;
		public const	int		COORDS_Winlines = 6;
		public const	int		COORDS_Continued = 7;
		public const	int		COORDS_WinlinesBlurb = 8;
		public const	int		COORDS_Page6Winlines = 9;
		public const	int		COORDS_Page7Winlines = 10;
		public const	int		COORDS_Page8Winlines = 11;
		public const	int		COORDS_Page9Winlines = 12;
		public const	int		COORDS_WildFeature = 13;
		public const	int		COORDS_Page5Line5 = 14;
		public const	int		COORDS_Page5Line4 = 15;
		public const	int		COORDS_Page5Line3 = 16;
		public const	int		COORDS_Page5Line2 = 17;
		public const	int		COORDS_Page5Line1 = 18;
		public const	int		COORDS_Page4Line5 = 19;
		public const	int		COORDS_Page4Line4 = 20;
		public const	int		COORDS_Page4Line3 = 21;
		public const	int		COORDS_Page3Line4 = 22;
		public const	int		COORDS_Page3Line3 = 23;
		public const	int		COORDS_Page3and4Paragraph2 = 24;
		public const	int		COORDS_Page3and4Paragraph1 = 25;
		public const	int		COORDS_Page3and4Line3 = 26;
		public const	int		COORDS_Page3Line2 = 27;
		public const	int		COORDS_Page3and4Line1 = 28;
		public const	int		COORDS_Page2Box5 = 29;
		public const	int		COORDS_Page2Box4 = 30;
		public const	int		COORDS_Page2Box3 = 31;
		public const	int		COORDS_Page2Box2 = 32;
		public const	int		COORDS_Page2Box1 = 33;
		public const	int		COORDS_Paytable = 34;
		public const	int		COORDS_Page1and2Line3 = 35;
		public const	int		COORDS_Page1and2Line2 = 36;
		public const	int		COORDS_Page1and2Line1 = 37;
		public const	int		COORDS_Page1Box5 = 38;
		public const	int		COORDS_Page1Box6 = 39;
		public const	int		COORDS_Page1Box4 = 40;
		public const	int		COORDS_Page1Box3 = 41;
		public const	int		COORDS_Page1Box2 = 42;
		public const	int		COORDS_Page1Box1 = 43;
		/// <summary>
		/// Must stay one past the highest coordinate index. Adding an entry means raising this
		/// count.
		/// </summary>
		public const	int		COORDS_COUNT = 44;

	} //---- End class: NymphsGardenSlotEnums ----//

} //---- End namespace: RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden ----//
