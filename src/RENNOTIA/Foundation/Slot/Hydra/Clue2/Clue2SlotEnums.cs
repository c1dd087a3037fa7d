/*
 * Defines the integer codes the slot game shares for symbols, bonus steps, reel sets, pick-em
 * states and modes, special events, animation layer slots and screen reference coordinates.
 * Everything is a public const int on one class, so nothing is computed at run time and no state
 * is held. Values are grouped by a preceding comment or a name prefix, and every COUNT entry
 * equals the number of entries in its group before it. Different groups reuse the same numbers, so
 * an int on its own does not say which group it came from; the caller's context decides that.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{

    /// <summary>
    /// Because C# inlines const values into each assembly that reads them, renumbering an entry
    /// here only takes effect elsewhere once those users are rebuilt. Being plain ints rather than
    /// an enum, the compiler also does not stop a value from one group being passed where another
    /// group is expected.
    /// </summary>
    public class Clue2SlotEnums
    {
        //Virtual symbols
        public const int SYMBOL_JACKPOT = 0;
        public const int SYMBOL_WILD = 1;
        public const int SYMBOL_WHITE = 2;
        public const int SYMBOL_PEACOCK = 3;
        public const int SYMBOL_GREEN = 4;
        public const int SYMBOL_KNIFE = 5;
        public const int SYMBOL_WRENCH = 6;
        public const int SYMBOL_PIPE = 7;
        public const int SYMBOL_ACE = 8;
        public const int SYMBOL_KING = 9;
        public const int SYMBOL_QUEEN = 10;
        public const int SYMBOL_JACK = 11;
        public const int SYMBOL_CONSERVATORY = 12;
        /// <summary>
        /// The three MIX_ entries keep the order of SYMBOL_WHITE, SYMBOL_PEACOCK and SYMBOL_GREEN,
        /// each 19 above its plain form, e.g. SYMBOL_MIX_PEACOCK 22 = SYMBOL_PEACOCK 3 + 19.
        /// </summary>
        public const int SYMBOL_BILLIARDS = 13;
        public const int SYMBOL_LIBRARY = 14;
        public const int SYMBOL_KITCHEN = 15;
        /// <summary>
        /// The _PROG entries are the four card symbols shifted by 16 in the same order: SYMBOL_ACE
        /// 8 + 16 = 24 through SYMBOL_JACK 11 + 16 = 27. Inserting a symbol anywhere between 11 and
        /// 24 changes that offset.
        /// </summary>
        public const int SYMBOL_DINING = 16;
        public const int SYMBOL_DETECTIVE = 17;
        public const int SYMBOL_FREESPINS = 18;
        public const int SYMBOL_FOLDER = 19;
        public const int SYMBOL_WILD_CUE_BALL = 20;
        public const int SYMBOL_MIX_WHITE = 21;
        public const int SYMBOL_MIX_PEACOCK = 22;
        public const int SYMBOL_MIX_GREEN = 23;
        public const int SYMBOL_ACE_PROG = 24;
        public const int SYMBOL_KING_PROG = 25;
        public const int SYMBOL_QUEEN_PROG = 26;
        public const int SYMBOL_JACK_PROG = 27;
        public const int SYMBOL_COUNT = 28;
        /// <summary>
        /// The free-spin prize types sit in the symbol section but form their own two-value set,
        /// numerically equal to SYMBOL_JACKPOT and SYMBOL_WILD.
        /// </summary>
        public const int FS_PRIZE_TYPE_CREDITS = 0;
        public const int FS_PRIZE_TYPE_ADVANCE_TO_ROOM = 1;
        //Bonus Setups
        public const int BONUS_SINGLE_SPINS_TRANS_IN = 100;
        public const int BONUS_INDIVIDUAL_REELSET_TRANS_IN = 101;
        /// <summary>
        /// The five room spins follow REELSET_* order, so BONUS_*_SPIN = 101 + that room's reel
        /// set, e.g. BONUS_KITCHEN_SPIN 105 = 101 + REELSET_KITCHEN 4.
        /// </summary>
        public const int BONUS_CONSERVATORY_SPIN = 102;
        public const int BONUS_BILLIARDS_SPIN = 103;
        public const int BONUS_LIBRARY_SPIN = 104;
        public const int BONUS_KITCHEN_SPIN = 105;
        public const int BONUS_DINING_ROOM_SPIN = 106;
        public const int BONUS_DETECTIVE_PICKEM = 107;
        public const int BONUS_FREE_SPINS = 108;
        public const int BONUS_SINGLE_SPINS_TRANS_OUT = 109;
        public const int BONUS_INDIVIDUAL_REELSET_TRANS_OUT = 110;
        /// <summary>
        /// BILLIARD_SHOT and the three WILDS ids follow ADVANCE_* order as 111 + the advance value,
        /// e.g. BONUS_KITCHEN_WILDS 113 = 111 + ADVANCE_KITCHEN 2.
        /// </summary>
        public const int BONUS_BILLIARD_SHOT = 111;
        public const int BONUS_LIBRARY_WILDS = 112;
        public const int BONUS_KITCHEN_WILDS = 113;
        public const int BONUS_DINING_ROOM_WILDS = 114;
        public const int BONUS_PROGRESSIVE_PAYOUT = 115;
        /// <summary>
        /// The free-spins block from 130 to 136 is contiguous; ids appended after 136 stay clear of
        /// the 100 block.
        /// </summary>
        public const int BONUS_FREE_SPINS_TRANS_IN = 130;
        public const int BONUS_FREE_SPINS_REEL_SHIFT = 131;
        public const int BONUS_FREESPINS_PICKEM = 132;
        public const int BONUS_FREE_SPINS_TRANS_OUT = 133;
        public const int BONUS_CHEAT_ROOM = 134;
        public const int BONUS_WAIT_FOR_ANIMATION = 135;
        public const int BONUS_SHOW_JACKPOT_BANNER = 136;
        //ReelSets
        public const int REELSET_BASE = 0;
        public const int REELSET_CONSERVATORY = 1;
        public const int REELSET_BILLIARDS = 2;
        public const int REELSET_LIBRARY = 3;
        public const int REELSET_KITCHEN = 4;
        public const int REELSET_DININGROOM = 5;
        public const int REELSET_COUNT = 6;
        //FreeSpin Pick States
        public const int FSPICK_STATE_INVALID = -1;
        public const int FSPICK_STATE_INTRO = 0;
        public const int FSPICK_STATE_WAIT_FOR_PICK = 1;
        public const int FSPICK_STATE_REVEAL_PICK = 2;
        public const int FSPICK_STATE_REVEAL_UNPICKED = 3;
        public const int FSPICK_STATE_ENDGAME = 4;
        //Pick-em Modes
        public const int DET_PICKEM_MASTER_AWARD_MOD = 5;
        public const int DET_PICKEM_MULTIPLIER_MOD = 6;
        public const int DET_PICKEM_END_OF_GAME_MOD = 18;
        public const int DET_PICKEM_MULTIPLIER_VAL = 2;
        /// <summary>
        /// These two modes are ordered opposite to FS_PRIZE_TYPE_*: advancing to a room is 0 here
        /// but 1 there, and credits are 1 here but 0 there, so a value from one set cannot stand in
        /// for the other without mapping.
        /// </summary>
        public const int FS_PICKEM_ADVANCE_TO_ROOM_MOD = 0;
        public const int FS_PICKEM_CREDIT_AWARD_MOD = 1;
        //Special Events
        public const int SPECIAL_EVENT_CHANGE_INFOTEXT = 98754;
        public const int SPECIAL_EVENT_FREESPINS_PROGRESSED = 98753;
        public const int SPECIAL_EVENT_CELEBRATION_STARTED = 98752;
        /// <summary>
        /// ADVANCE_* counts the rooms from 0 without the conservatory, so each is two below its
        /// REELSET_* match, e.g. ADVANCE_LIBRARY 1 against REELSET_LIBRARY 3.
        /// ADVANCE_DININGROOM_CREDITS 4 has no reel set of its own; 4 + 2 would land on
        /// REELSET_COUNT.
        /// </summary>
        public const int ADVANCE_BILLIARDS = 0;
        public const int ADVANCE_LIBRARY = 1;
        public const int ADVANCE_KITCHEN = 2;
        public const int ADVANCE_DININGROOM = 3;
        public const int ADVANCE_DININGROOM_CREDITS = 4;
        //GenericEventScreen Masks
        public const int LAYERS_MagGlassIntroWin_Comp_1_MagGlassPlain = 0;
        public const int LAYERS_MagGlassIntroWin_Comp_1_BlackCloud = 1;
        public const int LAYERS_MagGlassIntroWin_Comp_1_WinText = 2;
        public const int LAYERS_MagGlassIntroWin_Comp_1_Attach_WinMeterFontRect = 3;
        public const int LAYERS_MagGlassIntroWin_Comp_1_COUNT = 4;
        public const int LAYERS_FGLandingAnim_BilliardSymbol_Attach_RoomSymbolInverted = 0;
        public const int LAYERS_FGLandingAnim_BilliardSymbol_Attach_Glow = 1;
        public const int LAYERS_FGLandingAnim_BilliardSymbol_QuestionMarkLandGlow = 2;
        public const int LAYERS_FGLandingAnim_BilliardSymbol_Attach_QuestionMark = 3;
        public const int LAYERS_FGLandingAnim_BilliardSymbol_COUNT = 4;
        public const int LAYERS_FREESPINS_ADVANCE_FreeGamesFolder = 0;
        public const int LAYERS_FREESPINS_ADVANCE_Attach_FGFolderOpeningAnim01 = 1;
        public const int LAYERS_FREESPINS_ADVANCE_Attach_FGFolderOpeningAnim02 = 2;
        public const int LAYERS_FREESPINS_ADVANCE_COUNT = 3;
        /// <summary>
        /// This unprefixed group has the same four names and values 0 to 3 as the first four
        /// entries of LAYERS_FGWildPickOpeningAnim_FREESPINS_ADVANCE_CREDITS_, which adds two font
        /// rects at 4 and 5.
        /// </summary>
        public const int LAYERS_FolderStart = 0;
        public const int LAYERS_OpenFolderBottom = 1;
        public const int LAYERS_OpenFolderTop = 2;
        public const int LAYERS_Attach_RoomCard = 3;
        public const int LAYERS_COUNT = 4;
        public const int LAYERS_JackpotTransIn_Comp_1_JackpotMeterMiddle = 0;
        public const int LAYERS_JackpotTransIn_Comp_1_JackpotMeterBottom = 1;
        public const int LAYERS_JackpotTransIn_Comp_1_JackpotMeterTop = 2;
        public const int LAYERS_JackpotTransIn_Comp_1_Attach_JackpotFontRect = 3;
        public const int LAYERS_JackpotTransIn_Comp_1_COUNT = 4;
        //Reference Coords
        public const int COORDS_ReelPlate = 0;
        public const int COORDS_Reel1 = 1;
        public const int COORDS_Reel2 = 2;
        public const int COORDS_Reel3 = 3;
        public const int COORDS_Reel4 = 4;
        public const int COORDS_Reel5 = 5;
        public const int COORDS_SymbolSize = 6;
        public const int COORDS_HelpPageBkg = 7;
        public const int COORDS_Pg01Line02 = 8;
        public const int COORDS_Pg01Paylines = 9;
        public const int COORDS_Pg01Line01 = 10;
        public const int COORDS_Pg02Line02 = 11;
        public const int COORDS_Pg02Paylines = 12;
        public const int COORDS_Pg03Line04 = 13;
        public const int COORDS_Pg03Line03 = 14;
        public const int COORDS_Pg03Line02 = 15;
        public const int COORDS_Pg03Line01 = 16;
        public const int COORDS_Pg03Headline = 17;
        public const int COORDS_Pg04Line05 = 18;
        public const int COORDS_Pg04Line04 = 19;
        public const int COORDS_Pg04Line03 = 20;
        public const int COORDS_Pg04Paylines = 21;
        public const int COORDS_Pg04Line02 = 22;
        public const int COORDS_Pg04Line01 = 23;
        public const int COORDS_Pg05Line02 = 24;
        public const int COORDS_Pg05Line01 = 25;
        public const int COORDS_Pg06Line04 = 26;
        public const int COORDS_Pg06Line03 = 27;
        public const int COORDS_Pg06Line02 = 28;
        public const int COORDS_Pg06Line01 = 29;
        public const int COORDS_Pg06Headline = 30;
        public const int COORDS_Pg07Line05 = 31;
        public const int COORDS_Pg07Line04 = 32;
        public const int COORDS_Pg07Line03 = 33;
        public const int COORDS_Pg07Line02 = 34;
        public const int COORDS_Pg07Line01 = 35;
        public const int COORDS_Pg07Headline = 36;
        public const int COORDS_Pg08Line06 = 37;
        public const int COORDS_Pg08Line05 = 38;
        public const int COORDS_Pg08Line04 = 39;
        public const int COORDS_Pg08Line03 = 40;
        public const int COORDS_Pg08Line02 = 41;
        public const int COORDS_Pg08Line01 = 42;
        public const int COORDS_Pg09Line02 = 43;
        public const int COORDS_Pg09WinLines = 44;
        public const int COORDS_Pg09Line01 = 45;
        public const int COORDS_Pg09Headline = 46;
        public const int COORDS_Pg01Headline = 47;
        public const int COORDS_ClueLogoOnAllPages = 48;
        /// <summary>
        /// The feature reel coordinates come in five blocks of seven starting at 49, 56, 63, 70 and
        /// 77: centre, reels 5 down to 1, then the infotext. Reel N of a block is start + 6 - N,
        /// e.g. COORDS_FeatureReel2_Right = 70 + 6 - 2 = 74.
        /// </summary>
        public const int COORDS_FeatureReelsCenter = 49;
        public const int COORDS_FeatureReel5 = 50;
        public const int COORDS_FeatureReel4 = 51;
        public const int COORDS_FeatureReel3 = 52;
        public const int COORDS_FeatureReel2 = 53;
        public const int COORDS_FeatureReel1 = 54;
        public const int COORDS_FreeGameInfotext = 55;
        public const int COORDS_FeatureReelsCenter_Left = 56;
        public const int COORDS_FeatureReel5_Left = 57;
        public const int COORDS_FeatureReel4_Left = 58;
        public const int COORDS_FeatureReel3_Left = 59;
        public const int COORDS_FeatureReel2_Left = 60;
        public const int COORDS_FeatureReel1_Left = 61;
        public const int COORDS_FreeGameInfotext_Left = 62;
        public const int COORDS_FeatureReelsCenter_LeftOffScreen = 63;
        public const int COORDS_FeatureReel5_LeftOffScreen = 64;
        public const int COORDS_FeatureReel4_LeftOffScreen = 65;
        public const int COORDS_FeatureReel3_LeftOffScreen = 66;
        public const int COORDS_FeatureReel2_LeftOffScreen = 67;
        public const int COORDS_FeatureReel1_LeftOffScreen = 68;
        public const int COORDS_FreeGameInfotext_LeftOffScreen = 69;
        public const int COORDS_FeatureReelsCenter_Right = 70;
        public const int COORDS_FeatureReel5_Right = 71;
        public const int COORDS_FeatureReel4_Right = 72;
        public const int COORDS_FeatureReel3_Right = 73;
        public const int COORDS_FeatureReel2_Right = 74;
        public const int COORDS_FeatureReel1_Right = 75;
        public const int COORDS_FreeGameInfotext_Right = 76;
        public const int COORDS_FeatureReelsCenter_RightOffScreen = 77;
        public const int COORDS_FeatureReel5_RightOffScreen = 78;
        public const int COORDS_FeatureReel4_RightOffScreen = 79;
        public const int COORDS_FeatureReel3_RightOffScreen = 80;
        public const int COORDS_FeatureReel2_RightOffScreen = 81;
        public const int COORDS_FeatureReel1_RightOffScreen = 82;
        public const int COORDS_FreeGameInfotext_RightOffScreen = 83;
        /// <summary>
        /// Bottle coordinates also run from reel 5 downwards, so reel N is 89 - N, e.g.
        /// COORDS_DiningRoomBottleReel1 = 88.
        /// </summary>
        public const int COORDS_DiningRoomBottleReel5 = 84;
        public const int COORDS_DiningRoomBottleReel4 = 85;
        public const int COORDS_DiningRoomBottleReel3 = 86;
        public const int COORDS_DiningRoomBottleReel2 = 87;
        public const int COORDS_DiningRoomBottleReel1 = 88;
        public const int COORDS_SpaceAllowanceForMeterFontRect = 89;
        public const int COORDS_ExtraPicksInfotext = 90;
        public const int COORDS_CardPicksRemainingInfotext = 91;
        public const int COORDS_CardPicksRemainingFontRect = 92;
        /// <summary>
        /// Pick cards form three rows of six letters a to f from 93; row r at letter position l (a
        /// = 0) is 93 + 6(r - 1) + l, e.g. COORDS_PickCard2c = 93 + 6 + 2 = 101.
        /// </summary>
        public const int COORDS_PickCard1a = 93;
        public const int COORDS_PickCard1b = 94;
        public const int COORDS_PickCard1c = 95;
        public const int COORDS_PickCard1d = 96;
        public const int COORDS_PickCard1e = 97;
        public const int COORDS_PickCard1f = 98;
        public const int COORDS_PickCard2a = 99;
        public const int COORDS_PickCard2b = 100;
        public const int COORDS_PickCard2c = 101;
        public const int COORDS_PickCard2d = 102;
        public const int COORDS_PickCard2e = 103;
        public const int COORDS_PickCard2f = 104;
        public const int COORDS_PickCard3a = 105;
        public const int COORDS_PickCard3b = 106;
        public const int COORDS_PickCard3c = 107;
        public const int COORDS_PickCard3d = 108;
        public const int COORDS_PickCard3e = 109;
        public const int COORDS_PickCard3f = 110;
        /// <summary>
        /// The five folder colours take 111 to 115; the ids after them up to 125 are single
        /// placements.
        /// </summary>
        public const int COORDS_YellowFolder = 111;
        public const int COORDS_BlueFolder = 112;
        public const int COORDS_PurpleFolder = 113;
        public const int COORDS_GreenFolder = 114;
        public const int COORDS_RedFolder = 115;
        public const int COORDS_CaseSolvedCongrats = 116;
        public const int COORDS_ThreeExtraPicksText = 117;
        /// <summary>
        /// These font rect coordinate ids are a separate number space from the LAYERS_ entries with
        /// similar names below, so a COORDS id and a LAYERS index are never interchangeable.
        /// </summary>
        public const int COORDS_WinMeterFontRect = 118;
        public const int COORDS_MultiplierMeterFontRect = 119;
        public const int COORDS_MultiplierMeterFontRect2 = 120;
        public const int COORDS_JackpotFontRect = 121;
        public const int COORDS_CardWinMeterFontRectGold = 122;
        public const int COORDS_CardWinMeterFontRectGray = 123;
        public const int COORDS_WildPickemClickRectLeft = 124;
        public const int COORDS_WildPickemClickRectRight = 125;
        public const int COORDS_COUNT = 126;
        //Small Case Folder Reference
        public const int PICKEM_MUSTARD = 0;
        public const int PICKEM_DININGROOM = 1;
        public const int PICKEM_CANDLESTICK = 2;
        public const int PICKEM_PEACOCK = 3;
        public const int PICKEM_KITCHEN = 4;
        public const int PICKEM_WRENCH = 5;
        public const int PICKEM_PLUM = 6;
        public const int PICKEM_LIBRARY = 7;
        public const int PICKEM_KNIFE = 8;
        public const int PICKEM_GREEN = 9;
        public const int PICKEM_BILLIARDROOM = 10;
        public const int PICKEM_POISON = 11;
        public const int PICKEM_SCARLET = 12;
        public const int PICKEM_CONSERVATORY = 13;
        public const int PICKEM_ROPE = 14;
        public const int PICKEM_SUPERSLEUTH1 = 15;
        public const int PICKEM_SUPERSLEUTH2 = 16;
        public const int PICKEM_MASTERSLOTDETECTIVE = 17;
        public const int PICKEM_COUNT = 18;
        //Small Case Folder Anim State
        public const int PICKEM_STATE_DEFAULT = 0;
        public const int PICKEM_STATE_INTRO_IN = 1;
        public const int PICKEM_STATE_INTRO_OUT = 2;
        public const int PICKEM_STATE_WAITING = 3;
        public const int PICKEM_STATE_ANIMATING_PICK = 4;
        public const int PICKEM_STATE_CASE_SOLVED_IN = 5;
        public const int PICKEM_STATE_CASE_SOLVED_OUT = 6;
        public const int PICKEM_STATE_LAST_CHANCE_IN = 7;
        public const int PICKEM_STATE_LAST_CHANCE_OUT = 8;
        public const int PICKEM_STATE_OUTRO_IN = 9;
        public const int PICKEM_STATE_OUTRO_OUT = 10;
        //CardSetUpTemplate
        public const int LAYERS_CardGraphicPlacement_CardSetUpTemplate_Attach_BlankCard = 0;
        public const int LAYERS_CardGraphicPlacement_CardSetUpTemplate_Attach_GreyFontRect = 1;
        public const int LAYERS_CardGraphicPlacement_CardSetUpTemplate_Attach_GoldFontRect = 2;
        public const int LAYERS_CardGraphicPlacement_CardSetUpTemplate_Attach_CardTitle = 3;
        public const int LAYERS_CardGraphicPlacement_CardSetUpTemplate_Attach_CardIMG = 4;
        public const int LAYERS_CardGraphicPlacement_CardSetUpTemplate_COUNT = 5;
        public const int LAYERS_FGWildPickOpeningAnim_FREESPINS_ADVANCE_CREDITS_FolderStart = 0;
        public const int LAYERS_FGWildPickOpeningAnim_FREESPINS_ADVANCE_CREDITS_OpenFolderBottom = 1;
        public const int LAYERS_FGWildPickOpeningAnim_FREESPINS_ADVANCE_CREDITS_OpenFolderTop = 2;
        public const int LAYERS_FGWildPickOpeningAnim_FREESPINS_ADVANCE_CREDITS_Attach_RoomCard = 3;
        public const int LAYERS_FGWildPickOpeningAnim_FREESPINS_ADVANCE_CREDITS_Attach_AWFontRectGrey = 4;
        public const int LAYERS_FGWildPickOpeningAnim_FREESPINS_ADVANCE_CREDITS_Attach_AWFontRectGold = 5;
        public const int LAYERS_FGWildPickOpeningAnim_FREESPINS_ADVANCE_CREDITS_COUNT = 6;
        public const int LAYERS_CardReg_PickCardGlow = 0;
        public const int LAYERS_CardReg_ = 1;
        public const int LAYERS_CardReg_CardReg = 2;
        public const int LAYERS_CardReg_COUNT = 3;
        public const int LAYERS_LastChanceMagGlass_Comp_1_MagGlassPlain = 0;
        public const int LAYERS_LastChanceMagGlass_Comp_1_LastChanceMag = 1;
        public const int LAYERS_LastChanceMagGlass_Comp_1_COUNT = 2;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_Folder = 0;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_FolderName = 1;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_PickCardLit_01 = 2;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_PickCardLit_02 = 3;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_PickCardLit_03 = 4;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_CardGraphicPlacementAECompData_01 = 5;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_CardGraphicPlacementAECompData_02 = 6;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_CardGraphicPlacementAECompData_03 = 7;
        /// <summary>
        /// The dim overlays are listed 03, 02, 01 at 8, 9, 10, the reverse of the lit cards and
        /// card placements at 2 to 7, so DimOverlay_0k = 11 - k instead of following their
        /// ascending pattern.
        /// </summary>
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_DimOverlay_03 = 8;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_DimOverlay_02 = 9;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_Attach_DimOverlay_01 = 10;
        public const int LAYERS_SmallCaseFoldersPlacement_FolderReference_COUNT = 11;
        public const int LAYERS_CaseSolvedPlacement_CaseSolvedWorking_LargeFolderGlow = 0;
        public const int LAYERS_CaseSolvedPlacement_CaseSolvedWorking_Attach_ColorFolder = 1;
        public const int LAYERS_CaseSolvedPlacement_CaseSolvedWorking_Attach_Foldername = 2;
        /// <summary>
        /// SolvedColor_01 to _03 take 3 to 5 in ascending order, between the folder name at 2 and
        /// the text at 6.
        /// </summary>
        public const int LAYERS_CaseSolvedPlacement_CaseSolvedWorking_Attach_SolvedColor_01 = 3;
        public const int LAYERS_CaseSolvedPlacement_CaseSolvedWorking_Attach_SolvedColor_02 = 4;
        public const int LAYERS_CaseSolvedPlacement_CaseSolvedWorking_Attach_SolvedColor_03 = 5;
        public const int LAYERS_CaseSolvedPlacement_CaseSolvedWorking_CaseSolvedText = 6;
        public const int LAYERS_CaseSolvedPlacement_CaseSolvedWorking_COUNT = 7;
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_MagGlassPlain = 0;
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_BlackCloud = 1;
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_Attach_WinMeterFontRect = 2;
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_Attach_FreeSpinsWinMeterFontRect = 3;
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_Attach_WinMeterMultiplierFontRect = 4;
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_Attach_WinMeterMultiplierFontRect2 = 5;
        /// <summary>
        /// BonusAwardedText02 comes before BonusAwardedText01, at 6 and 7, so the suffix number
        /// does not match layer order.
        /// </summary>
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_BonusAwardedText02 = 6;
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_BonusAwardedText01 = 7;
        public const int LAYERS_MagGlassIntroBonusAwarded_Comp_1_COUNT = 8;
    }
}
