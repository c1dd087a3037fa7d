//! @file SnowMaidenSlotEnums.cs
//! 
//! @defgroup SnowMaidenSlotEnums SnowMaidenSlotEnums
//! @{

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden
{
	//! SnowMaidenSlotEnums
	public class SnowMaidenSlotEnums
	{

//! REEL_SET_MAIN
public const int REEL_SET_MAIN = 0; 
//! REEL_SET_FREE
public const int REEL_SET_FREE = 1; 
//! NUM_REELS
public const int NUM_REELS = 5; 
//! NUM_ROWS
public const int NUM_ROWS = 4; 
//! FIRST_VISIBLE_SYMBOL
public const int FIRST_VISIBLE_SYMBOL = 1; 
//! LAST_VISIBLE_SYMBOL
public const int LAST_VISIBLE_SYMBOL = 2; 
//! PICK_BLUE
public const int PICK_BLUE = 0; 
//! PICK_PURPLE
public const int PICK_PURPLE = 1; 
//! PICK_RED
public const int PICK_RED = 2; 
//! PICK_ORANGE
public const int PICK_ORANGE = 3; 
//! BONUS_FOAK
public const int BONUS_FOAK = 0; 
//! BONUS_PICKEM
public const int BONUS_PICKEM = 1; 
//! BONUS_FREESPINS
public const int BONUS_FREESPINS = 2; 
//! BONUS_MEGA_WILDS
public const int BONUS_MEGA_WILDS = 3; 
//! BONUS_RETRIGGER
public const int BONUS_RETRIGGER = 4; 
//! BONUS_TRANSOUT
public const int BONUS_TRANSOUT = 5; 
//! SYMBOL_WILD_TALL1
public const int SYMBOL_WILD_TALL1 = 0; 
//! SYMBOL_WILD_TALL2
public const int SYMBOL_WILD_TALL2 = 1; 
//! SYMBOL_WILD_TALL3
public const int SYMBOL_WILD_TALL3 = 2; 
//! SYMBOL_WILD_TALL4
public const int SYMBOL_WILD_TALL4 = 3; 
//! SYMBOL_A
public const int SYMBOL_A = 4; 
//! SYMBOL_B
public const int SYMBOL_B = 5; 
//! SYMBOL_C
public const int SYMBOL_C = 6; 
//! SYMBOL_D
public const int SYMBOL_D = 7; 
//! SYMBOL_E
public const int SYMBOL_E = 8; 
//! SYMBOL_F
public const int SYMBOL_F = 9; 
//! SYMBOL_G
public const int SYMBOL_G = 10; 
//! SYMBOL_H
public const int SYMBOL_H = 11; 
//! SYMBOL_I
public const int SYMBOL_I = 12; 
//! SYMBOL_J
public const int SYMBOL_J = 13; 
//! SYMBOL_BONUS
public const int SYMBOL_BONUS = 14; 
//! SYMBOL_COUNT
public const int SYMBOL_COUNT = 15; 
//! SYMBOL_CLUMP
public const int SYMBOL_CLUMP = -1; 
//! AE_COMP_THREE_WIDE
public const int AE_COMP_THREE_WIDE = 0; 
//! AE_COMP_FOUR_WIDE
public const int AE_COMP_FOUR_WIDE = 1; 
//! AE_COMP_FIVE_WIDE
public const int AE_COMP_FIVE_WIDE = 2; 
//! FS_SCENARIO_6SPINS_5X
public const int FS_SCENARIO_6SPINS_5X = 0; 
//! FS_SCENARIO_10SPINS_3X
public const int FS_SCENARIO_10SPINS_3X = 1; 
//! FS_SCENARIO_15SPINS_2X
public const int FS_SCENARIO_15SPINS_2X = 2; 
//! FS_SCENARIO_30SPINS_1X
public const int FS_SCENARIO_30SPINS_1X = 3; 
//! FS_SCENARIO_COUNT
public const int FS_SCENARIO_COUNT = 4; 
//! LAYERS_BSSymAnims_BSSymA_Attach_SymASnowSparklesEFX
public const int LAYERS_BSSymAnims_BSSymA_Attach_SymASnowSparklesEFX = 7; 
//! LAYERS_BSSymAnims_BSSymB_Attach_SymSparklesEFX
public const int LAYERS_BSSymAnims_BSSymB_Attach_SymSparklesEFX = 2; 
//! LAYERS_BSSymAnims_BSSymB_Attach_SymBParticleEFX
public const int LAYERS_BSSymAnims_BSSymB_Attach_SymBParticleEFX = 15; 
//! LAYERS_BSSymAnims_BSSymC_Attach_SymSparklesEFX
public const int LAYERS_BSSymAnims_BSSymC_Attach_SymSparklesEFX = 4; 
//! LAYERS_BSSymAnims_BSSymC_Attach_HarpSparklesEFX
public const int LAYERS_BSSymAnims_BSSymC_Attach_HarpSparklesEFX = 12; 
//! LAYERS_BSSymAnims_BSSymD_Attach_SymSparklesEFX
public const int LAYERS_BSSymAnims_BSSymD_Attach_SymSparklesEFX = 4; 
//! LAYERS_BSSymAnims_BSSymD_Attach_SymDSparkleEFX
public const int LAYERS_BSSymAnims_BSSymD_Attach_SymDSparkleEFX = 20; 
//! LAYERS_BSSymAnims_BSSymE_Attach_SymSparklesEFX
public const int LAYERS_BSSymAnims_BSSymE_Attach_SymSparklesEFX = 4; 
//! LAYERS_BSSymAnims_BSSymE_Attach_BlackholeSparklesEFX
public const int LAYERS_BSSymAnims_BSSymE_Attach_BlackholeSparklesEFX = 23; 
//! LAYERS_SymFJ_BASE_AND_FREE_Attach_BurstAdd
public const int LAYERS_SymFJ_BASE_AND_FREE_Attach_BurstAdd = 0; 
//! LAYERS_SymFJ_BASE_AND_FREE_Attach_RoyalSymCirclesEFX
public const int LAYERS_SymFJ_BASE_AND_FREE_Attach_RoyalSymCirclesEFX = 1; 
//! LAYERS_SymFJ_BASE_AND_FREE_Attach_AceBodyAdd
public const int LAYERS_SymFJ_BASE_AND_FREE_Attach_AceBodyAdd = 2; 
//! LAYERS_SymFJ_BASE_AND_FREE_Attach_AceOutlineAdd
public const int LAYERS_SymFJ_BASE_AND_FREE_Attach_AceOutlineAdd = 5; 
//! LAYERS_SymFJ_BASE_AND_FREE_Attach_RoyalSymEFX
public const int LAYERS_SymFJ_BASE_AND_FREE_Attach_RoyalSymEFX = 6; 
//! LAYERS_BSSymAnims_BSSymBns_Attach_BnsSparksEFX
public const int LAYERS_BSSymAnims_BSSymBns_Attach_BnsSparksEFX = 10; 
//! LAYERS_BSWildAnims_BSWildBigTrigger_Attach_BSWildBigTriggerEFX
public const int LAYERS_BSWildAnims_BSWildBigTrigger_Attach_BSWildBigTriggerEFX = 0; 
//! LAYERS_BSWildAnims_BSWildMidHit_Attach_BSWildMidHitEFX
public const int LAYERS_BSWildAnims_BSWildMidHit_Attach_BSWildMidHitEFX = 16; 
//! LAYERS_BSWildAnims_BSWildSmallOpen_Attach_BSWildSmallOpenEFX
public const int LAYERS_BSWildAnims_BSWildSmallOpen_Attach_BSWildSmallOpenEFX = 14; 
//! LAYERS_BSWildAnims_BSWildSmallClose_Attach_BSWildSmallCloseEFX
public const int LAYERS_BSWildAnims_BSWildSmallClose_Attach_BSWildSmallCloseEFX = 15; 
//! LAYERS_FiveOfAKind_FiveOfAKind_Attach_KindEFX
public const int LAYERS_FiveOfAKind_FiveOfAKind_Attach_KindEFX = 0; 
//! LAYERS_TallyAnim_Tally_Attach_TallySparklersEFX
public const int LAYERS_TallyAnim_Tally_Attach_TallySparklersEFX = 6; 
//! LAYERS_TallyAnim_Tally_Attach_TallySnowEFX
public const int LAYERS_TallyAnim_Tally_Attach_TallySnowEFX = 15; 
//! LAYERS_Retrigger_Retrigger_Attach_RetriggerEFX
public const int LAYERS_Retrigger_Retrigger_Attach_RetriggerEFX = 1; 
//! LAYERS_PickEm_PickAnimsPickBlue_Attach_PickHeartAdd
public const int LAYERS_PickEm_PickAnimsPickBlue_Attach_PickHeartAdd = 21; 
//! LAYERS_PickEm_PickAnimsPickBlue_Attach_SparkleAdd4
public const int LAYERS_PickEm_PickAnimsPickBlue_Attach_SparkleAdd4 = 28; 
//! LAYERS_PickEm_PickAnimsPickBlue_Attach_SparkleAdd3
public const int LAYERS_PickEm_PickAnimsPickBlue_Attach_SparkleAdd3 = 29; 
//! LAYERS_PickEm_PickAnimsPickBlue_Attach_SparkleAdd2
public const int LAYERS_PickEm_PickAnimsPickBlue_Attach_SparkleAdd2 = 30; 
//! LAYERS_PickEm_PickAnimsPickBlue_Attach_SparkleAdd1
public const int LAYERS_PickEm_PickAnimsPickBlue_Attach_SparkleAdd1 = 31; 
//! LAYERS_PickEm_PickAnimsPickBlue_Attach_PickHeartGlow
public const int LAYERS_PickEm_PickAnimsPickBlue_Attach_PickHeartGlow = 33; 
//! LAYERS_PickEm_PickAnimsPickBlue_Attach_PickMultipliedAdd
public const int LAYERS_PickEm_PickAnimsPickBlue_Attach_PickMultipliedAdd = 34; 
//! LAYERS_PickEm_PickAnimsPickBlue_Attach_PickEmSparkleEFX
public const int LAYERS_PickEm_PickAnimsPickBlue_Attach_PickEmSparkleEFX = 40; 
//! LAYERS_PickEm_PickAnimsPickRed_Attach_PickHeartAdd
public const int LAYERS_PickEm_PickAnimsPickRed_Attach_PickHeartAdd = 22; 
//! LAYERS_PickEm_PickAnimsPickRed_Attach_SparkleAdd4
public const int LAYERS_PickEm_PickAnimsPickRed_Attach_SparkleAdd4 = 29; 
//! LAYERS_PickEm_PickAnimsPickRed_Attach_SparkleAdd3
public const int LAYERS_PickEm_PickAnimsPickRed_Attach_SparkleAdd3 = 30; 
//! LAYERS_PickEm_PickAnimsPickRed_Attach_SparkleAdd2
public const int LAYERS_PickEm_PickAnimsPickRed_Attach_SparkleAdd2 = 31; 
//! LAYERS_PickEm_PickAnimsPickRed_Attach_SparkleAdd1
public const int LAYERS_PickEm_PickAnimsPickRed_Attach_SparkleAdd1 = 32; 
//! LAYERS_PickEm_PickAnimsPickRed_Attach_PickHeartGlow
public const int LAYERS_PickEm_PickAnimsPickRed_Attach_PickHeartGlow = 34; 
//! LAYERS_PickEm_PickAnimsPickRed_Attach_PickMultipliedAdd
public const int LAYERS_PickEm_PickAnimsPickRed_Attach_PickMultipliedAdd = 35; 
//! LAYERS_PickEm_PickAnimsPickRed_Attach_PickEmSparkleEFX
public const int LAYERS_PickEm_PickAnimsPickRed_Attach_PickEmSparkleEFX = 41; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartAdd4
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartAdd4 = 5; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd16
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd16 = 12; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd15
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd15 = 13; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd14
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd14 = 14; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd13
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd13 = 15; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartGlow4
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartGlow4 = 17; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickMultipliedAdd4
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickMultipliedAdd4 = 18; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartAdd3
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartAdd3 = 24; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd12
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd12 = 31; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd11
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd11 = 32; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd10
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd10 = 33; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd9
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd9 = 34; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartGlow3
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartGlow3 = 36; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickMultipliedAdd3
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickMultipliedAdd3 = 37; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartAdd2
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartAdd2 = 43; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd8
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd8 = 50; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd7
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd7 = 51; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd6
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd6 = 52; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd5
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd5 = 53; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartGlow2
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartGlow2 = 55; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickMultipliedAdd2
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickMultipliedAdd2 = 56; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartAdd1
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartAdd1 = 62; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd4
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd4 = 69; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd3
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd3 = 70; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd2
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd2 = 71; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd1
public const int LAYERS_PickEm_PickAnimsIdle_Attach_SparkleAdd1 = 72; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartGlow1
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickHeartGlow1 = 74; 
//! LAYERS_PickEm_PickAnimsIdle_Attach_PickMultipliedAdd1
public const int LAYERS_PickEm_PickAnimsIdle_Attach_PickMultipliedAdd1 = 75; 
//! COORDS_CenterCoord
public const int COORDS_CenterCoord = 0; 
//! COORDS_Reel1
public const int COORDS_Reel1 = 1; 
//! COORDS_Reel2
public const int COORDS_Reel2 = 2; 
//! COORDS_Reel3
public const int COORDS_Reel3 = 3; 
//! COORDS_Reel4
public const int COORDS_Reel4 = 4; 
//! COORDS_Reel5
public const int COORDS_Reel5 = 5; 
//! COORDS_PickEmClickRectBlue
public const int COORDS_PickEmClickRectBlue = 6; 
//! COORDS_PickEmClickRectPurplecopy
public const int COORDS_PickEmClickRectPurplecopy = 7; 
//! COORDS_PickEmClickRectRed
public const int COORDS_PickEmClickRectRed = 8; 
//! COORDS_PickEmClickRectOrange
public const int COORDS_PickEmClickRectOrange = 9; 
//! COORDS_SampleSymbolSize
public const int COORDS_SampleSymbolSize = 10; 
//! COORDS_PaylineFontRect
public const int COORDS_PaylineFontRect = 11; 
//! COORDS_TallyFontRect
public const int COORDS_TallyFontRect = 12; 
//! COORDS_BigWinTallyFontRect
public const int COORDS_BigWinTallyFontRect = 13; 
//! COORDS_FSWildRect
public const int COORDS_FSWildRect = 14; 
//! COORDS_BSWildRect
public const int COORDS_BSWildRect = 15; 
//! COORDS_COUNT
public const int COORDS_COUNT = 16; 
	}
}
//! @}
