//=============================================================================
namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// Button state codes run from 0 to 3, and COUNT (4) is one past the last state.
/// </summary>
public class ButtonStatesEnum
{
    public const int BASE = 0;
    public const int MOUSED_OVER = 1;
    public const int ON_CLICKED = 2;
    public const int DISABLED = 3;
    public const int COUNT = 4;
}
}
//=============================================================================
