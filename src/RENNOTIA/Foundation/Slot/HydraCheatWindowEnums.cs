/*
 * Defines three separate sets of integer index constants: cheat windows and toggles, buttons, and
 * layout rectangles. Each set is numbered from zero with no gaps and ends with a COUNT that is one
 * past its last index, so adding an entry means renumbering the entries after it and raising that
 * COUNT.
 */
namespace RENNOTIA.Foundation.Slot
{
  /// <summary>
  /// HydraCheatWindow enums.
  /// </summary>
  public class HydraCheatWindowEnums
  {
    public const int CHEAT_BaseWindow = 0;
    public const int CHEAT_HistoryWindow = 1;
    public const int CHEAT_ShowReelStopToggle = 2;
    public const int CHEAT_FreeSpinPauseToggle = 3;
    public const int CHEAT_RepeatLastSpin = 4;
    public const int CHEAT_CheatPickem = 5;
    /// <summary>
    /// The BUTTON and RECT sets reuse the same numbers, so an index only has meaning within its own
    /// set.
    /// </summary>
    public const int CHEAT_COUNT = 6;

    public const int BUTTON_RepeatLastSpin = 0;
    public const int BUTTON_ShowReelStops = 1;
    public const int BUTTON_FreeSpinPause = 2;
    public const int BUTTON_ShowSpinHistory = 3;
    public const int BUTTON_EnableSpinHistory = 4;
    public const int BUTTON_StartFreeSpins = 5;
    public const int BUTTON_CheatPickem = 6;
    /// <summary>
    /// Seven buttons, indices 0 through 6.
    /// </summary>
    public const int BUTTON_COUNT = 7;

    public const int RECT_ButtonUpperLeft = 0;
    public const int RECT_ButtonUpperRight = 1;
    public const int RECT_WindowMid = 2;
    public const int RECT_HistoryWindowMid = 3;
    public const int RECT_HistoryTextLineOne = 4;
    public const int RECT_ActivateWindowButton = 5;
    public const int RECT_HideCheatsButton = 6;
    public const int RECT_SlotCheatUpperLeft = 7;
    public const int RECT_SlotCheatUpperRight = 8;
    public const int RECT_ButtonDistance = 9;
    public const int RECT_HistoryDistance = 10;
    public const int RECT_PickemWindoMid = 11;
    public const int RECT_PickemNavButton = 12;
    public const int RECT_PickemPickButton = 13;
    /// <summary>
    /// Fourteen rectangles, indices 0 through 13.
    /// </summary>
    public const int RECT_COUNT = 14;
  }
}
