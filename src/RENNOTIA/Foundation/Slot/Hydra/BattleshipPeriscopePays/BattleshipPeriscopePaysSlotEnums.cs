/*
 * Holds integer identifiers for the slot's reel sets, bonus states and substates, symbols, layout
 * coordinate slots and animation layers, all as compile-time constants. Nothing here holds state
 * or runs logic, and other code reads these values by name. Each group that counts up from zero
 * ends in a count constant one past its last index, which fits an array length or loop bound. C#
 * const values are copied into calling code at compile time, so changing a number means rebuilding
 * every caller that uses it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BattleshipPeriscopePays
{
    using UnityEngine;

    /// <summary>
    /// The class has no instance fields or methods. Its constants are reached through the type
    /// name, so no attached instance is needed to read them.
    /// </summary>
    public class BattleshipPeriscopePaysSlotEnums : MonoBehaviour
    {
         /// <summary>
         /// Reel set indices are 0 and 1, and REELSET_Count is one past the last. A new reel set
         /// would take index 2 and raise the count to 3.
         /// </summary>
         public const int REELSET_Base = 0;
 public const int REELSET_Free = 1;
 public const int REELSET_Count = 2; 
 public const int NUMBER_OF_SYMBOLS_NEEDED_TO_TRIGGER_FREE_SPINS = 3; 
 public const int MAX_NUMBER_OF_ADDED_WILDS = 12; 
 /// <summary>
 /// Bonus ids form a block from 100 to 105 with no count constant. Turning one into a zero-based
 /// index means subtracting BONUS_TransIn, so BONUS_SonarWild becomes 105 - 100 = 5.
 /// </summary>
 public const int BONUS_TransIn = 100;                 
 public const int BONUS_ClickToContinue = 101;         
 public const int BONUS_FreeSpins = 102;               
 public const int BONUS_TallyTransOut = 103;           
 public const int BONUS_Retrigger = 104;               
 public const int BONUS_SonarWild = 105;               
 /// <summary>
 /// SUBSTATE_Invalid is -1, outside every other substate value, so it can stand for no substate.
 /// </summary>
 public const int SUBSTATE_Invalid = -1; 
 /// <summary>
 /// Substate values are neither contiguous nor ordered and have no count, so they cannot index an
 /// array directly. A new substate needs a value not already used in this group.
 /// </summary>
 public const int SUBSTATE_TallyIntro = 456; 
 public const int SUBSTATE_TallyCountup = 789; 
 public const int SUBSTATE_TallyTransOut = 987;        

 /// <summary>
 /// The sonar wild substates follow the same unordered pattern as the tally substates above.
 /// </summary>
 public const int SUBSTATE_SonarWildIntro = 643;       
 public const int SUBSTATE_SonarWildAddWilds = 7536;   
 /// <summary>
 /// Symbol ids run contiguously from 0 to 11. SYMBOL_Wild at 0 and SYMBOL_Bonus at 11 bracket the
 /// ten lettered symbols at 1 through 10.
 /// </summary>
 public const int SYMBOL_Wild = 0;      
 public const int SYMBOL_H1 = 1;        
 public const int SYMBOL_H2 = 2;        
 public const int SYMBOL_M1 = 3;        
 public const int SYMBOL_M2 = 4;        
 public const int SYMBOL_M3 = 5;        
 public const int SYMBOL_L1 = 6;        
 public const int SYMBOL_L2 = 7;        
 public const int SYMBOL_L3 = 8;        
 public const int SYMBOL_L4 = 9;        
 public const int SYMBOL_L5 = 10; 
 public const int SYMBOL_Bonus = 11;
 /// <summary>
 /// SYMBOL_Count equals SYMBOL_Bonus + 1. Inserting a symbol means shifting the later ids and
 /// raising this count so it stays one past the last id.
 /// </summary>
 public const int SYMBOL_Count = 12; 
 public const int COORDS_Background = 0;          
 /// <summary>
 /// Reel coordinate slots run in reverse, so reel n sits at index 6 - n. For example, Reel5 maps to
 /// 1 and Reel2 maps to 4.
 /// </summary>
 public const int COORDS_Reel5 = 1;               
 public const int COORDS_Reel4 = 2;               
 public const int COORDS_Reel3 = 3;               
 public const int COORDS_Reel2 = 4;               
 public const int COORDS_Reel1 = 5;               
 public const int COORDS_Symbol = 6;              
 public const int COORDS_TallyFont_FontRect = 7;  
 public const int COORDS_TouchtoStartClip = 8;    
 /// <summary>
 /// COORDS_COUNT is COORDS_TouchtoStartClip + 1, which gives 9 slots numbered 0 to 8.
 /// </summary>
 public const int COORDS_COUNT = 9;
 /// <summary>
 /// Transition layer indices run contiguously from 0 to 25. Each numbered suffix such as _2 or _15
 /// is a separate layer with its own index.
 /// </summary>
 public const int LAYERS_Animations_TransitionFull_TransBackground = 0;      
 public const int LAYERS_Animations_TransitionFull_TransLevelThree = 1;      
 public const int LAYERS_Animations_TransitionFull_TransLevelThree_2 = 2;    
 public const int LAYERS_Animations_TransitionFull_TransLevelTwo = 3;        
 public const int LAYERS_Animations_TransitionFull_TransLevelTwo_2 = 4;      
 public const int LAYERS_Animations_TransitionFull_TransLevelOne = 5;        
 public const int LAYERS_Animations_TransitionFull_TransLevelOne_2 = 6;      
 public const int LAYERS_Animations_TransitionFull_TransLight = 7;           
 public const int LAYERS_Animations_TransitionFull_TransLight_2 = 8;         
 public const int LAYERS_Animations_TransitionFull_TransLight_3 = 9;         
 public const int LAYERS_Animations_TransitionFull_TransLight_4 = 10;        
 public const int LAYERS_Animations_TransitionFull_TransLight_5 = 11;        
 public const int LAYERS_Animations_TransitionFull_TransLight_6 = 12;        
 public const int LAYERS_Animations_TransitionFull_TransLight_7 = 13;        
 public const int LAYERS_Animations_TransitionFull_TransLight_8 = 14;        
 public const int LAYERS_Animations_TransitionFull_TransLight_9 = 15;        
 public const int LAYERS_Animations_TransitionFull_TransLight_10 = 16;       
 public const int LAYERS_Animations_TransitionFull_TransLight_11 = 17;       
 public const int LAYERS_Animations_TransitionFull_TransLight_12 = 18;       
 public const int LAYERS_Animations_TransitionFull_TransLight_13 = 19;       
 public const int LAYERS_Animations_TransitionFull_TransLight_14 = 20;       
 public const int LAYERS_Animations_TransitionFull_TransLight_15 = 21;       
 public const int LAYERS_Animations_TransitionFull_ATTACH_TransBubblesEFX_1 = 22; 
 public const int LAYERS_Animations_TransitionFull_ATTACH_TransBubblesEFX_2 = 23; 
 public const int LAYERS_Animations_TransitionFull_TransMissleEnd = 24;      
 public const int LAYERS_Animations_TransitionFull_TransMissile = 25;        
 /// <summary>
 /// The COUNT of 26 is TransMissile + 1, so adding a layer means raising this value.
 /// </summary>
 public const int LAYERS_Animations_TransitionFull_COUNT = 26;
 /// <summary>
 /// Wild trigger layer indices restart at 0, so an index means something only together with this
 /// group. The numbered suffixes are interleaved, not grouped: WildExplode_1 to _4 sit at 8 to 11
 /// but WildExplode_5 sits at 14. The index therefore cannot be worked out from the suffix.
 /// </summary>
 public const int LAYERS_SymbolAnims_WildTrigger_WildBG = 0;                 
 public const int LAYERS_SymbolAnims_WildTrigger_WildBarrelBack = 1;         
 public const int LAYERS_SymbolAnims_WildTrigger_ATTACH_WildBubblesefx_1 = 2; 
 public const int LAYERS_SymbolAnims_WildTrigger_WildBarrelLeft = 3;         
 public const int LAYERS_SymbolAnims_WildTrigger_ATTACH_WildBubblesefx_2 = 4; 
 public const int LAYERS_SymbolAnims_WildTrigger_WildDots_1 = 5;             
 public const int LAYERS_SymbolAnims_WildTrigger_WildPostExplode_1 = 6;      
 public const int LAYERS_SymbolAnims_WildTrigger_WildPostExplode_2 = 7;      
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_1 = 8;          
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_2 = 9;          
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_3 = 10;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_4 = 11;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildPostExplode_3 = 12;     
 public const int LAYERS_SymbolAnims_WildTrigger_WildPostExplode_4 = 13;     
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_5 = 14;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_6 = 15;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_7 = 16;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_8 = 17;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_9 = 18;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildPostExplode_5 = 19;     
 public const int LAYERS_SymbolAnims_WildTrigger_WildPostExplode_6 = 20;     
 public const int LAYERS_SymbolAnims_WildTrigger_WildExplode_10 = 21;        
 public const int LAYERS_SymbolAnims_WildTrigger_WildSubmarine_1 = 22;       
 public const int LAYERS_SymbolAnims_WildTrigger_WildSubmarineGlow = 23;     
 public const int LAYERS_SymbolAnims_WildTrigger_WildDots_2 = 24;            
 public const int LAYERS_SymbolAnims_WildTrigger_WildSubmarine_2 = 25;       
 public const int LAYERS_SymbolAnims_WildTrigger_WildBarrelFront = 26;       
 public const int LAYERS_SymbolAnims_WildTrigger_WildBarrelFrontGlow = 27;   
 public const int LAYERS_SymbolAnims_WildTrigger_ATTACH_WildBubblesefx_3 = 28; 
 public const int LAYERS_SymbolAnims_WildTrigger_WildBGLight_1 = 29;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildBGLight_2 = 30;         
 public const int LAYERS_SymbolAnims_WildTrigger_Whitesquare = 31;           
 public const int LAYERS_SymbolAnims_WildTrigger_WildTextGlow = 32;          
 public const int LAYERS_SymbolAnims_WildTrigger_WildText = 33;              
 public const int LAYERS_SymbolAnims_WildTrigger_WildTextSweep = 34;         
 public const int LAYERS_SymbolAnims_WildTrigger_WildMelt = 35;              
 public const int LAYERS_SymbolAnims_WildTrigger_WildFrame = 36;             
 /// <summary>
 /// COUNT is WildFrame + 1, which gives 37. Inserting a layer means renumbering every later entry
 /// and this count.
 /// </summary>
 public const int LAYERS_SymbolAnims_WildTrigger_COUNT = 37;
    }
}
