using System;
using UnityEngine;
using System.Text.RegularExpressions;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// PhantomEditableText adds support for basic interaction with KeyDown and MouseClick events. It has properties of both a texture and font.
    /// 
    /// <para>
    /// This class is an enhanced basic phantom text that supports editing the text rather then just being static.
    /// </para>
    /// 
    /// <para>
    /// Using this class is very similar to using the regular PhantomText class. For a complete example on how
    /// to initialize a font and text string see <see cref="PhantomText"/>.
    /// </para>
    /// 
    /// <para>
    /// After initializing a PhantomEditableText the next step is to set its <see cref="ActiveRect"/>, before it can
    /// listen to input events. The following code shows how to do this to our string
    /// described in <see cref="PhantomText"/>:
    /// 
    /// <code>
    /// string s = Phantom.Instance().LoadResourcesText("Common/UI/text_example");
    /// 
    /// PhantomText pText = new PhantomText(pFont);
    /// pText.SetText(s);
    /// pText.SetAnchorPosition(new PhantomPoint(0, 0));
    /// 
    /// PhantomRect rect = new PhantomRect(0.25f, 0.25f, 0.5f, 0.1f);
    /// PhantomEditableText pEditableText = new PhantomEditableText(pFont, 20);
    /// pEditableText.SetText("Empty Text");
    /// pEditableText.SetActiveRect(rect, 0.0f);
    /// </code>
    /// 
    /// We've also provided an example listener method called 'exampleEditableUpdate()'. When a
    /// PhantomEditableText is bound to the active rectangle it listens to event in that area of the
    /// screen. We have to set <see cref="SetFocus"/> to true for our class to respond to events correctly. Below
    /// is the code for exampleListenerUpdate()
    /// 
    /// <code>
    /// public void exampleEditableUpdate()
    /// {
    ///     if(pEditableText.WasTabbedOut())
    ///     {
    ///     }
    ///     else
    ///     {
    ///         if(UnityEngine.Input.GetMouseButtonUp(0))
    ///         {
    ///             PhantomRect rect = pEditableText.GetActiveRect();
    ///             if(rect.Contains(PhantomUtil.GetCurrentMouseCoord()))
    ///             {
    ///                pEditableText.SetFocus(true);
    ///             }
    ///         }
    ///  
    ///         if(pEditableText.HasFocus())
    ///         {
    ///             pEditableText.HandleInput();
    ///         }
    ///     }
    /// }
    /// </code>   
    /// 
    /// </para>
    /// 
    /// <para>
    /// We'll call the listener method at the end of PRESentation's Update(). Note that prUpdate is the update
    /// method that we defined in the <see cref="PhantomText"/> class description, and we let PRESentation
    /// handle drawing for us.
    /// <code>
    /// public override void Update()
    /// {
    ///     base.Update();
    ///     prUpdate();
    ///     if(pEditableText != null)
    ///     {
    ///         exampleEditableUpdate();
    ///     }
    /// }
    /// </code>
    /// </para>
    /// 
    /// <para>
    /// The last thing that needs to be done is to draw the text. This is shown in the example below in the prDraw
    /// method. Note that we give prDraw a higher layer number it will draw after other items that we have drawn this
    /// update cycle.
    /// 
    /// <code>
    /// public override void Draw()
    /// {
    ///     if(pEditableText != null)
    ///     {
    ///         pEditableText.Draw();
    ///     }
    /// }
    /// </code>
    /// </para>
    /// </summary>
    public class PhantomEditableText : PhantomText
    {

        #region VARIABLES
        /// <summary>
        /// Holds the full unmasked string. The drawn text is only the part from
        /// m_iDisplayedSubStringBase on, masked with '*' when password display is on.
        /// </summary>
        protected string currentTextString = string.Empty;

        //whether this text item currently has focus
        protected bool bHasFocus = false;

        /// <summary>
        /// Drawn by the separate m_pCursor text object, so it never becomes part of
        /// currentTextString.
        /// </summary>
        protected char cursorCharacter = '_';

        //The position that the cursor shows in the string
        protected int m_iCursorPosition = 0;

        //the offset of the cursor that can be adjusted
        protected int m_iCursorOffset = 0;

        //time stamp that the cursor should be toggled
        protected float fCursorChangeTime;

        //determines whether the cursor is being shown or not
        protected bool bShowCursor = false;

        //used to determine if only the narrow active rect is allowed to get focus
        protected bool bUseActiveRect = false;

        //the active rect set with SetActiveRect()
        protected PhantomRect rActiveRect;

        //used to determine max length of the string
        protected int maxLength = -1;

        //used to determine if this item just tabbed out or if tab button is being pressed
        protected bool bTabOut = false;

        //set when tab arrives in the typed input, until the tab key is released
        private bool m_bTabPending = false;

        //Allows editing
        protected bool bAllowEditing = true;

        //Whether to draw the bkg
        protected bool m_bDrawBackgColor = false;

        //Backg color
        protected PhantomColor m_cBackgColor;

        //Internal padding
        protected float m_fInternalPadding = 0.5f;

        //Password display
        protected bool m_bPasswordDisplay;

        //width scalar
        protected float m_fWidthScalar = 1.0f;

        //The text cursor is a also a basic text object
        protected PhantomText m_pCursor;

        //last time the debounce was pressed for delete and cursor operations
        protected float m_fLastDebounceTime;

        //max speed of the debounve
        protected float m_fKeyDebounceSpeed;

        //offset in the string that the text box is pointing at now
        protected int m_iDisplayedSubStringBase;

        //whether to allowed manual cursor adjustment
        protected bool m_bAllowManualCursorAdjustment;

        //Whether to restrict to alphanumeric
        protected bool m_bRestrictToAlphaNumeric;

        //Whether to restrict to numeric
        protected bool m_bRestrictToNumeric;

        //Render transform of this item
        protected RenderTransform renderTransform = new RenderTransform();

        //raned render transform of this group
        protected RenderTransform bkgRenderTransform = new RenderTransform();
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Initializes a new instance of the PhantomEditableText class with the supplied information. This controllable by the user
        /// </summary>
        /// <param name="font">The PhantomFont that is used to draw the stringTexture to the screen</param>
        /// <param name="maxChars">The maximum characters this object can hold.</param>
        public PhantomEditableText(PhantomFont font,
                                    int maxChars)
            : base(font)
        {
            // A negative value means no limit. HandleInput only inserts while maxLength < 0 or the
            // length is below it.
            maxLength = maxChars;
            // The base constructor has set the font by now, and the cursor object needs it. With
            // no active rect yet, the cursor is placed from a default rect.
            SetCursorCharacter(cursorCharacter, 0);
        }

        /// <summary>
        /// Initializes a new instance of the PhantomEditableText class with the supplied information. This controllable items holds unlimited amounts of text
        /// </summary>
        /// <param name="font">The PhantomFont that is used to draw the stringTexture to the screen</param>
        public PhantomEditableText(PhantomFont font)
            : base(font)
        {
            // -1 turns off the length check in HandleInput.
            maxLength = -1;
            SetCursorCharacter(cursorCharacter, 0);
        }
        #endregion

        /// <summary>
        /// Sets the cursor string. The '_' character is set by default.
        /// </summary>
        /// <param name="cursor">Cursor character</param>
        /// <param name="iOffset">The offset to adjust where to the cursor is relative to the character</param>
        public void SetCursorCharacter(char cursor, int iOffset)
        {
            cursorCharacter = cursor;
            m_iCursorOffset = iOffset;
            // The cursor object is created once, so later calls only change its glyph, colour and
            // offset.
            if (m_pCursor == null)
            {
                m_pCursor = new PhantomText(GetFont());
                m_pCursor.SetLeftAligned();
                m_pCursor.SetMiddleAligned();
            }

            m_pCursor.SetText(cursorCharacter.ToString());
            m_pCursor.SetColor(GetColor());
            // The offset may have changed, so the cursor is placed again.
            SetCursorPosition();
        }

        /// <summary>
        /// Sets the focus of the object. Want to set it to true for it to behave correctly.
        /// When set to false the object no longer updates itself.  By default this is false.
        /// </summary>
        /// <param name="hasFocus"></param>
        public void SetFocus(bool hasFocus)
        {
            bHasFocus = hasFocus;

            if (bHasFocus == false)
            {
                //stop showing the cursor.
                bShowCursor = false;
            }
            else
            {
                //start showing the cursor.
                bShowCursor = true;
                // The blink period restarts from now, so the cursor stays visible for a full
                // second after focus is gained.
                fCursorChangeTime = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Returns whether this item currently has focus.
        /// </summary>
        /// <returns></returns>
        public bool GetHasFocus()
        {
            return (bHasFocus);
        }

        /// <summary>
        /// Sets our text. Resets some of the functionality in this class.
        /// </summary>
        /// <param name="text"></param>
        public override void SetText(string text) //Only the editbox should be able to forcibly change its text.  Otherwise, this should use SetCurrentText.
        {
            // The scroll and the blink go back to the start and the cursor goes to the end,
            // because the old indices may run past the new string.
            m_iDisplayedSubStringBase = 0;
            currentTextString = text;
            m_iCursorPosition = currentTextString.Length;
            string tempString = currentTextString;
            if (m_bPasswordDisplay)
            {
                // Only the count of '*' is shown. The real text stays in currentTextString.
                tempString = new string('*', currentTextString.Length);
            }

            base.SetText(tempString);
            fCursorChangeTime = PhantomUtil.PhantomGetTimeMS();
            // The cursor is hidden here, so it first shows after UpdateCursor's one-second flip.
            bShowCursor = false;
        }

        /// <summary>
        /// Updates the cursor on this frame. Mainly if it should be shown or not
        /// </summary>
        public void UpdateCursor()
        {
            if (bHasFocus
                && bAllowEditing)
            {
                //flip whether the cursor is showing
                if (PhantomUtil.PhantomGetTimeMS() > (float)fCursorChangeTime + 1000)
                {
                    fCursorChangeTime = PhantomUtil.PhantomGetTimeMS();
                    bShowCursor = !bShowCursor; //Invert the existing flag.
                    SetVisibleText(); //dirty the text and rebuild the string
                }
            }
            else
            {
                // Without focus the visible text is rebuilt every frame, so outside changes to the
                // scroll base or password mode still get drawn.
                SetVisibleText(); //dirty the text and rebuild the string
            }
        }

        /// <summary>
        /// Returns the current string we are editing.
        /// </summary>
        /// <returns></returns>
        public string GetCurrentText()
        {
            return (currentTextString);
        }

        /// <summary>
        /// Handles the input polling of keystrokes and updated this the changes that were made since the last update.
        /// </summary>
        public string HandleInput()
        {
            // Without focus or with editing off, the typed input for the frame is dropped and an
            // empty string is returned.
            if (bHasFocus
                && bAllowEditing)
            {
                if (m_bAllowManualCursorAdjustment)
                {
                    // A click moves the cursor only when it falls inside the active rect, which
                    // mousePress checks.
                    if (UnityEngine.Input.GetMouseButtonDown(0)) //Button is down.
                    {
                        mousePress(0);
                    }

                    HandleSpecialKeys();
                }

                Char character;
                // This may hold several characters from one frame. They are applied in order at
                // the cursor.
                String inList = UnityEngine.Input.inputString;

                for (int iIndex = 0; iIndex < inList.Length; iIndex++)
                {
                    character = inList[iIndex];
                    if (character == "\b"[0])  //if it is a backspace remove an entry from the string
                    {
                        // With manual adjustment on, this deletes the character before the cursor,
                        // and only while the cursor is not at the end. At the end it falls through
                        // to removing the last character, which gives the same result.
                        if (m_bAllowManualCursorAdjustment && currentTextString.Length > m_iCursorPosition) //Use cursor position.
                        {
                            if (m_iCursorPosition > 0)
                            {
                                currentTextString = currentTextString.Remove(m_iCursorPosition - 1, 1);
                                m_iCursorPosition--;
                                SetCursorPosition();
                            }
                        }
                        else if (currentTextString.Length > 0) //Just remove the last character.
                        {
                            currentTextString = currentTextString.Substring(0, currentTextString.Length - 1);
                            // Clamped so the cursor never goes below 0 on an empty string.
                            m_iCursorPosition = Mathf.Max(0, m_iCursorPosition - 1);
                            SetCursorPosition();
                        }
                    }
                    else if (character == "\t"[0]) //tab pressed
                    {
                        // Tab only drops focus here. WasTabbedOut reports it through the key-up
                        // check in Update.
                        m_bTabPending = true;
                        SetFocus(false);
                    }
                    else if ((character == "\n"[0]) || (character == "\r"[0])) //enter / return pressed
                    {
                        // Returns at once, so any characters after enter in the same frame's input
                        // are dropped.
                        return PressEnter();
                    }
                    else //Anything else in the ASCII range.
                    {
                        //only add new characters of the max length is set to something greater than the current
                        //text length in this item or max length is -1
                        if ((maxLength < 0) || (currentTextString.Length < maxLength))
                        {
                            if (m_bRestrictToAlphaNumeric)
                            {
                                Regex rgx = new Regex(@"[^0-9a-zA-Z]");
                                // A zero full width means the font has no glyph, so characters the
                                // font can't draw are never inserted.
                                if (!rgx.IsMatch(character.ToString()) && GetFont().GetCharacterFullWidth(character) > 0) //The character matches the alphabetic and numeric Regex class, and also lies within the bounds of our font.
                                {
                                    currentTextString = currentTextString.Insert(m_iCursorPosition, character.ToString());
                                    m_iCursorPosition++;
                                    SetCursorPosition();
                                }
                            }
                            else if (m_bRestrictToNumeric)
                            {
                                // Digits only, but the alphanumeric flag takes priority when both
                                // are set.
                                Regex rgx = new Regex(@"[^0-9]");

                                if (!rgx.IsMatch(character.ToString()) && GetFont().GetCharacterFullWidth(character) > 0) //The character matches the numeric Regex class, and also lies within the bounds of our font.
                                {
                                    currentTextString = currentTextString.Insert(m_iCursorPosition, character.ToString());
                                    m_iCursorPosition++;
                                    SetCursorPosition();
                                }
                            }
                            else
                            {
                                if ((GetFont().GetCharacterFullWidth(character)) > 0)
                                {
                                    currentTextString = currentTextString.Insert(m_iCursorPosition, character.ToString());
                                    m_iCursorPosition++;
                                    SetCursorPosition();
                                }
                            }
                        }
                    }
                    // Runs after each character, so the display matches the string even when the
                    // text is too short to scroll.
                    SetVisibleText();
                }
            }
            return (string.Empty);
        }

        /// <summary>
        /// Sets the text on the screen
        /// </summary>
        protected void SetVisibleText()
        {
            // Only the scrolled tail is handed to the base class. Text left of the scroll base is
            // never drawn.
            string tempString = currentTextString.Substring(m_iDisplayedSubStringBase);
            if (m_bPasswordDisplay)
            {
                tempString = new string('*', tempString.Length);
            }
            base.SetText(tempString);
        }

        /// <summary>
        /// Updates our rect and performs some basic checks for mouse over, button pressed, and tab.
        /// </summary>
        public override void Update()
        {
            base.Update();
            // GetKeyUp is true for one frame only, so bTabOut lasts just the frame the key is
            // released.
            if ((bHasFocus || m_bTabPending) && UnityEngine.Input.GetKeyUp("tab"))
            {
                bTabOut = true;
                m_bTabPending = false;
            }
            else
            {
                bTabOut = false;
            }

            // A release inside the rect gives focus and a release anywhere else takes it away, so
            // clicking away unfocuses the box.
            if (bUseActiveRect &&
                UnityEngine.Input.GetMouseButtonUp(0))
            {
                if (rActiveRect.Contains(PhantomUtil.GetCurrentMouseCoord()))
                {
                    SetFocus(true);
                }
                else
                {
                    SetFocus(false);
                }
            }

        }

        /// <summary>
        /// Sets whether to restrict to alpha numberic
        /// </summary>
        /// <param name="bRestrict"></param>
        public void SetRestrictToAlphaNumberic(bool bRestrict)
        {
            m_bRestrictToAlphaNumeric = bRestrict;
        }

        /// <summary>
        /// Sets whether to restict to numeric
        /// </summary>
        /// <param name="bRestrict"></param>
        public void SetRestrictToNumeric(bool bRestrict)
        {
            m_bRestrictToNumeric = bRestrict;
        }

        /// <summary>
        /// Sets the active rectangle. Useful for limiting the activity space of a instance of the PhantomEditableText. Also, is highly
        /// recommended to set if you intent to call HasFocus() or WasTabbedOut().
        /// </summary>
        /// <param name="rRect"></param>
        public void SetActiveRect(PhantomRect rRect, float fSpace)
        {
            bUseActiveRect = true;
            rActiveRect = rRect;
            m_fInternalPadding = fSpace;
            // The text is anchored at the left edge plus padding, at the vertical middle of the
            // rect, which matches the cursor's middle alignment.
            SetAnchorPosition(rActiveRect.x + m_fInternalPadding, rActiveRect.y + rActiveRect.h / 2.0f);
            SetMaxTextWidth(rActiveRect.w);
            SetCursorPosition();
        }

        /// <summary>
        /// Returns true if the HasFocus is true.  Does not handle whether mouse has clicked outside of box or click within it.  
        /// </summary>
        /// <returns></returns>
        public bool HasFocus()
        {
            return bHasFocus;
        }

        /// <summary>
        /// Returns whether the tab key has been pressed and we need to handle the tabbed correctly.
        /// </summary>
        /// <returns></returns>
        public bool WasTabbedOut()
        {
            // Reading a tab-out also drops focus, so callers need not do it themselves.
            if (bTabOut == true)
            {
                SetFocus(false);
            }

            return bTabOut;
        }

        /// <summary>
        /// Allows editing
        /// </summary>
        /// <param name="bFlag"></param>
        public void SetAllowEditing(bool bFlag)
        {
            bAllowEditing = bFlag;
        }

        /// <summary>
        /// Sets background color for the editable text
        /// </summary>
        /// <param name="cColor"></param>
        public void SetBackgColor(PhantomColor cColor)
        {
            m_bDrawBackgColor = true;
            m_cBackgColor = cColor;
            bkgRenderTransform.color = (m_cBackgColor);
        }

        /// <summary>
        /// Sets our render transform
        /// </summary>
        /// <param name="rTransIn"></param>
        public void SetRenderTransform(RenderTransform rTransIn)
        {
            renderTransform = rTransIn;
            m_fWidthScalar = rTransIn.globalScale;
        }

        /// <summary>
        /// Draws this item
        /// </summary>
        public void Draw()
        {
            if (m_bDrawBackgColor && bUseActiveRect)
            {
                PhantomTexture.DrawColoredQuad(rActiveRect, bkgRenderTransform);
            }

            // Drawn after the background quad so the text appears over it.
            base.Draw(renderTransform);

            if (bShowCursor)
            {
                m_pCursor.Draw(renderTransform);
            }
        }

        /// <summary>
        /// Sets whether this is password text
        /// </summary>
        /// <param name="bFlag"></param>
        public void SetPasswordDisplay(bool bFlag)
        {
            // Only the flag changes. The masked text shows after the next SetVisibleText or
            // SetText.
            if (m_bPasswordDisplay != bFlag)
            {
                m_bPasswordDisplay = bFlag;
            }
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Calls when mouse is pressed
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected bool mousePress(int id)
        {
            bool bResult = false;
            PhantomPoint mousePoint = PhantomUtil.GetCurrentMouseCoord();
            if (rActiveRect.Contains(mousePoint) && id == 0)
            {
                bResult = true;
                if (m_bAllowManualCursorAdjustment)
                {
                    // The screen-space offset into the rect becomes font pixels, so it can be
                    // compared with glyph widths. For example, 0.1 of screen width at 1000 px per
                    // width is x = 100.
                    m_iCursorPosition = GetCursorPositionForXPosition((int)((mousePoint.x - rActiveRect.x - m_fInternalPadding) * GetFont().GetPixelsPerScreenWidth()));
                    SetCursorPosition();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns the positiom of the cursor for the supplied X position
        /// </summary>
        /// <param name="xPos"></param>
        /// <returns></returns>
        protected int GetCursorPositionForXPosition(int xPos)
        {
            int charWidth = 0;
            int width = 0;
            // The scan starts at the scroll base because x is measured from the first visible
            // character.
            for (int iCurIndex = m_iDisplayedSubStringBase; iCurIndex < currentTextString.Length; iCurIndex++)
            {
                if (m_bPasswordDisplay)
                {
                    charWidth = GetFont().GetCharacterFullWidth('*');
                }
                else
                {
                    charWidth = GetFont().GetCharacterFullWidth(currentTextString[iCurIndex]);
                }
                // The click picks the character whose right edge is past x. For example, with
                // widths of 10 and x = 15, the result is index 1.
                if ((width + charWidth) > xPos)
                {
                    return iCurIndex;
                }
                else
                {
                    width += charWidth;
                }
            }
            // A click past the last glyph puts the cursor at the end.
            return currentTextString.Length;
        }

        /// <summary>
        /// Returns the x position of the cursor
        /// </summary>
        /// <returns></returns>
        protected int GetXPositionForCursorPosition()
        {
            int charWidth = 0;
            int width = 0;
            // The result is the pixel width of the visible characters between the scroll base and
            // the cursor. It is 0 or empty when the cursor is left of the base.
            for (int iCurIndex = 0; iCurIndex < Mathf.Min(m_iCursorPosition, currentTextString.Length) - m_iDisplayedSubStringBase; iCurIndex++)
            {
                if (m_bPasswordDisplay)
                {
                    charWidth = GetFont().GetCharacterFullWidth('*');
                }
                else
                {
                    charWidth = GetFont().GetCharacterFullWidth(currentTextString[m_iDisplayedSubStringBase + iCurIndex]);
                }
                width += charWidth;
            }
            return width;
        }
        /// <summary>
        /// Allows manual cursor adjustment
        /// </summary>
        public void AllowManualCursorAdjustment()
        {
            m_bAllowManualCursorAdjustment = true;
            m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS();
            // Held arrow and delete keys repeat at most once every 200 ms.
            m_fKeyDebounceSpeed = 200f;
        }

        /// <summary>
        /// Sets the cursor position
        /// </summary>
        protected void SetCursorPosition()
        {
            bool bUpdateText = false;
            if (m_bAllowManualCursorAdjustment)
            {
                // When the cursor moves left of the visible start, the view scrolls left so the
                // cursor stays visible.
                if (m_iDisplayedSubStringBase > m_iCursorPosition)
                {
                    m_iDisplayedSubStringBase = m_iCursorPosition;
                }
                int xPos = GetXPositionForCursorPosition() + m_iCursorOffset;
                // Pulls earlier characters back into view while the tail still fits the rect, so
                // deleting doesn't leave empty space on the right. Each character added shifts the
                // cursor x right by its width.
                while (m_iDisplayedSubStringBase > 0 && GetTextWidth(currentTextString.Substring(m_iDisplayedSubStringBase - 1), 0) < rActiveRect.w)
                {
                    if (m_bPasswordDisplay)
                    {
                        xPos += GetFont().GetCharacterFullWidth('*');
                    }
                    else
                    {
                        xPos += GetFont().GetCharacterFullWidth(currentTextString[ m_iDisplayedSubStringBase - 1]);
                    }
                    m_iDisplayedSubStringBase--;
                }
                // When the cursor lands past the right edge, leading characters are dropped from
                // view until it fits.
                if (xPos / GetFont().GetPixelsPerScreenWidth() >= rActiveRect.w)
                {
                    bUpdateText = true;
                    while (xPos / GetFont().GetPixelsPerScreenWidth() >= rActiveRect.w)
                    {
                        if (m_bPasswordDisplay)
                        {
                            xPos -= GetFont().GetCharacterFullWidth('*');
                        }
                        else
                        {
                            xPos -= GetFont().GetCharacterFullWidth(currentTextString[ m_iDisplayedSubStringBase]);
                        }
                        m_iDisplayedSubStringBase++;
                    }
                }
                if (bUpdateText)
                {
                    SetVisibleText();
                }

                // Without manual adjustment the rect must still be set, because the x is relative
                // to rActiveRect.x plus the padding.
                m_pCursor.SetAnchorPosition(rActiveRect.x + m_fInternalPadding + xPos / GetFont().GetPixelsPerScreenWidth(), GetAnchorPosition().y);
            }
            else
            {
                // The scroll base is never changed on this path. The width scalar applies only
                // here, not on the scrolling path above.
                m_pCursor.SetAnchorPosition(rActiveRect.x + m_fInternalPadding + (GetXPositionForCursorPosition() + m_iCursorOffset) * m_fWidthScalar / GetFont().GetPixelsPerScreenWidth(), GetAnchorPosition().y);
            }
        }

        /// <summary>
        /// Sets the color of this item
        /// </summary>
        /// <param name="c"></param>
        public override void SetColor(PhantomColor c)
        {
            base.SetColor(c);
            if (m_pCursor != null)
            {
                m_pCursor.SetColor(c);
            }
        }

        /// <summary>
        /// Sets fade level of this item
        /// </summary>
        /// <param name="fFade"></param>
        public override void SetFadeLevel(float fFade)
        {
            base.SetFadeLevel(fFade);
            if (m_pCursor != null)
            {
                m_pCursor.SetFadeLevel(fFade);
            }
        }

        /// <summary>
        /// Called if left/right/home/end keys are pressed to manipulate the cursor
        /// </summary>
        protected void HandleSpecialKeys()
        {
            // The keys repeat only once the debounce period has passed since the last action.
            bool bDebounceReady = PhantomUtil.PhantomGetTimeMS() - m_fLastDebounceTime > m_fKeyDebounceSpeed;
            if (UnityEngine.Input.GetKey(KeyCode.LeftArrow))
            {
                // While a key is held the cursor stays visible, so it doesn't blink out during
                // movement.
                bShowCursor = true;
                if (bDebounceReady)
                {
                    m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS();
                    if (m_iCursorPosition > 0)
                    {
                        m_iCursorPosition--;
                        SetCursorPosition();
                    }
                }
            }
            else if (UnityEngine.Input.GetKey(KeyCode.RightArrow))
            {
                bShowCursor = true;
                if (bDebounceReady)
                {
                    m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS();
                    if (m_iCursorPosition < currentTextString.Length)
                    {
                        m_iCursorPosition++;
                        SetCursorPosition();
                    }
                }
            }
            else if (UnityEngine.Input.GetKey(KeyCode.Delete))
            {
                bShowCursor = true;
                if (bDebounceReady)
                {
                    m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS();
                    if (currentTextString.Length > m_iCursorPosition)
                    {
                        // Delete removes the character after the cursor. The cursor and view are
                        // left unchanged.
                        currentTextString = currentTextString.Remove(m_iCursorPosition, 1);
                    }
                }
            }
            if (UnityEngine.Input.GetKeyUp(KeyCode.LeftArrow) ||
                UnityEngine.Input.GetKeyUp(KeyCode.RightArrow) ||
                UnityEngine.Input.GetKeyUp(KeyCode.Delete))
            {
                // Rewinding by one period makes the next press act at once, with no wait.
                m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS() - m_fKeyDebounceSpeed;
            }

            // Home and End act on key release and are not debounced.
            if (UnityEngine.Input.GetKeyUp(KeyCode.Home))
            {
                m_iCursorPosition = 0;
                SetCursorPosition();
            }

            if (UnityEngine.Input.GetKeyUp(KeyCode.End))
            {
                m_iCursorPosition = currentTextString.Length;
                SetCursorPosition();
            }
        }


        /// <summary>
        /// Mimics the end key
        /// </summary>
        public void MimicEndKey()
        {
            m_iCursorPosition = currentTextString.Length;
            SetCursorPosition();
        }

        /// <summary>
        /// Returns the text width of this item
        /// </summary>
        /// <param name="sStr"></param>
        /// <param name="fMax"></param>
        /// <returns></returns>
        public override float GetTextWidth(string sStr, float fMax)
        {
            if (m_bPasswordDisplay)
            {
                // In password mode the width is measured on '*', matching what is drawn, then
                // scaled by the render transform's global scale.
                return base.GetTextWidth(new string('*', sStr.Length), fMax) * m_fWidthScalar;
            }
            else
            {
                return base.GetTextWidth(sStr, fMax) * m_fWidthScalar;
            }
        }

        /// <summary>
        /// Returns the maximum number of characters
        /// </summary>
        /// <returns></returns>
        public int GetMaxCharacters()
        {
            return (maxLength);
        }
        /// <summary>
        /// Called when enter has been pressed. Will reset the state of the text box
        /// </summary>
        /// <returns></returns>
        public string PressEnter()
        {
            // Enter moves the cursor and view back to the start, but keeps the text, which is
            // returned to the caller.
            m_iDisplayedSubStringBase = 0;
            m_iCursorPosition = 0;
            SetCursorPosition();
            SetVisibleText();
            return (currentTextString);
        }

        #endregion
    }
}
