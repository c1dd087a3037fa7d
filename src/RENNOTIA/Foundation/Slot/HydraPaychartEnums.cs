/*
 * Holds integer constants for paychart draw layers, navigation button indices and the open/close
 * state sequence.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartEnums
    {

        public const int LAYER_BACKGROUND = 0;
        public const int LAYER_PRE_BUTTON = 1;
        public const int LAYER_TOP = 2;

        public const int BUTTON_NAVIGATION_PREVIOUS = 0;
        public const int BUTTON_NAVIGATION_RETURN_TO_GAME = 1;
        public const int BUTTON_NAVIGATION_NEXT = 2;
        public const int BUTTON_NAVIGATION_DASH = 3;
        /// <summary>
        /// Equals the number of navigation indices 0 to 3, so it can size an array of buttons.
        /// </summary>
        public const int BUTTON_NAVIGATION_COUNT = 4;

        /// <summary>
        /// The values run in order from initial through opening and opened to closing and closed.
        /// </summary>
        public const int STATE_PAY_CHARTS_INITIAL = 0;
        public const int STATE_PAY_CHARTS_OPENING = 1;
        public const int STATE_PAY_CHARTS_OPENED = 2;
        public const int STATE_PAY_CHARTS_CLOSING = 3;
        public const int STATE_PAY_CHARTS_CLOSED = 4;

    }
}
