using UnityEngine;
using System;
using System.Text;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A window that can be dragged, dropped, and resized that displays output for debugging.
	/// </summary>
    // The DebugOutputWindow will display appended debug information to a movable window for easy
    // viewing during testing/debugging.  Note that it can handle different sizes of window and buffer sizes,
    // but they are currently fixed at the top of the file, and do not change if screen coordinates do.
    public static class DebugOutputWindow
    {
        //////////////////////////////////////////////
        // Helpers / Types
        //////////////////////////////////////////////

        // Common constants
        const int MAX_BUFFER_LINES = 999;
        /// <summary>
        /// CX is the left margin, CY the y position of the toggle row, and CHEIGHT the height of
        /// one control row.
        /// </summary>
        const int CX = 5, CY = 25, CHEIGHT = 23;
        static Vector2 m_scrollPosition = Vector2.zero;

        //////////////////////////////////////////////
        // A LOT OF FIELDS
        //////////////////////////////////////////////

        // Top corner of screen, length/width of screen and window size
        private static int sh, sw, wh, ww;
        // The actual Rect for the window (made to take up half of screen)
        private static Rect rectMainWindow;
        // Rectangle for the Main GUI window
        private static Rect rectInitialWin;
        // Clear button rect, Close button rect
        private static Rect rectClearButton, rectHideButton;
        // Text size toggle
        private static Rect rectTextSizeToggle;
        // Scroll box rect, zone rect, outputs rect, and end label rect
        private static Rect rectScrollBoxPlacement, rectScrollBoxArea, rectSvOutputLabel, rectSvEndLabel;
        // Whether to display large text or small text
        private static bool m_toggleShowLargeText;
        // The current output content, number of lines in buffer
        private static StringBuilder m_outputBuilder;
        private static bool m_visible = false;
        /// <summary>
        /// Clear resets this to 0, so after a clear numbering starts at 000 and a thousand lines
        /// fit before the limit.
        /// </summary>
        private static int m_lineNumber = 1;


        //////////////////////////////////////////////
        // Inherited Members 
        //////////////////////////////////////////////

        // Called when you call Init
        public static void Init()
        {
            // Initialize sizes
            sh = Screen.height;
            sw = Screen.width;
            wh = sh - 10;
            // The window takes the right half of the screen and almost its whole height; these
            // sizes are fixed at Init and are not updated when the screen changes.
            ww = sw / 2;

            // Initialize rect
            rectMainWindow = new Rect(sw / 2, 0, ww, wh);
            // Hide button
            rectHideButton = new Rect(CX, 0, ww / 4, CHEIGHT);
            // Clear button 
            rectClearButton = new Rect((ww * .75f), 0, (ww / 4) - CX, CHEIGHT);
            // Text size toggle
            rectTextSizeToggle = new Rect(CX, CY, ww - CX, CHEIGHT);
            // Scroll Box Placement (on mainWIndow)
            rectScrollBoxPlacement = new Rect(CX, 62.5f, ww - CX, wh * .85f);
            // Area of scrollbox (for scrolling) and output text
            rectScrollBoxArea = new Rect(0, 0, (ww * 1.5f), wh * 5);
            // The content is larger than the placement so the scroll view can scroll; the end
            // label sits just below the output label.
            rectSvOutputLabel = new Rect(0, 0, (ww * 1.5f), wh * 4.9f);
            // End of buffer label
            rectSvEndLabel = new Rect(0, rectSvOutputLabel.height, rectSvOutputLabel.width, CHEIGHT);
            // Toggle output size
            m_toggleShowLargeText = false;
            // Init must run before AppendLine, Append or Draw, since the builder is created here.
            Clear();
        }

        // Called when you call DeInit
        public static void DeInit()
        {
        }

        // Called when you call Update
        public static void Update()
        {
        }

        // Creates the Debug Output Window
        public static void HandleMainGuiWindow(int windowID)
        {
            // Label style
            GUIStyle labelStyle = new GUIStyle("Label");
            // Styles are rebuilt on every OnGUI pass so the text size toggle takes effect on the
            // next frame.
            labelStyle.alignment = TextAnchor.MiddleCenter;
            // Toggle style
            GUIStyle toggleStyle = new GUIStyle(GUI.skin.toggle);
            toggleStyle.fontSize = 18;
            // Font style 
            GUIStyle defaultFontStyle = new GUIStyle();
            defaultFontStyle.normal.textColor = Color.white;
            if (m_toggleShowLargeText)
                defaultFontStyle.fontSize = 18;

            // Buttons for Hiding and Clearing the Buffer
            if (GUI.Button(rectHideButton, "HIDE"))
            {
                m_visible = false;
            }
            if (GUI.Button(rectClearButton, "Clear"))
            {
                Clear();
            }
            // Toggle Text Size
            m_toggleShowLargeText = GUI.Toggle(rectTextSizeToggle, m_toggleShowLargeText, "Show Large Text", toggleStyle);

            // Start ScrollView (the ScrollBox is like a zone needed for the ScrollView)
            m_scrollPosition = GUI.BeginScrollView(rectScrollBoxPlacement, m_scrollPosition, rectScrollBoxArea);
            // Displays the output text
            string outputContent = m_outputBuilder.ToString();
            GUI.Label(rectSvOutputLabel, outputContent, defaultFontStyle);
            // End of buffer label
            GUI.Label(rectSvEndLabel, " -- End-Of-Buffer -- ", labelStyle);
            // End of ScrollView
            GUI.EndScrollView();

            // Makes the window draggable
            GUI.DragWindow();
        }

        // Draw's the Debug Output Window
        public static void Draw()
        {
            if (m_visible)
            {
                // Displays the Debug Output Window and associates it with the above method.
                rectMainWindow = GUI.Window(44, rectMainWindow, HandleMainGuiWindow, "DEBUG/TEST OUTPUT");
            }
        }

        //////////////////////////////////////////////
        // Fancy/Different Output Methods
        //////////////////////////////////////////////

        // Appends a line to the output and increments line number
        public static void AppendLine(string text)
        {
            // Lines beyond the limit are dropped silently; Append is not limited by this check.
            if (m_lineNumber <= MAX_BUFFER_LINES)
            {
                // D3 pads to three digits, e.g. 7 shows as "007".
                m_outputBuilder.AppendLine(m_lineNumber.ToString("D3") + ": " + text);
                m_lineNumber++;
            }
        }

        // Appends text to the output
        public static void Append(string text)
        {
            m_outputBuilder.Append(text);
        }

        // Clears the buffer and resets all content/lines
        public static void Clear()
        {
            m_outputBuilder = new StringBuilder();
            m_lineNumber = 0;
        }

        //////////////////////////////////////////////
        // Getters/Setters 
        //////////////////////////////////////////////

        // Sets the visibilty of the window
        public static void SetVisible(bool visible)
        {
            m_visible = visible;
        }
        // Returns the status of visibility (Typical Getter syntax/convention)
        public static bool IsVisible()
        {
            return m_visible;
        }

    }; // DebugOutputWindow


}

// End of file
