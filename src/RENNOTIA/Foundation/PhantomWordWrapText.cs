using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Lays text out as one sprite per line inside a rectangle. An invisible anchor sprite carries
    /// position, scale and fade, and the line sprites are placed relative to it on each Update.
    /// </summary>
    public class PhantomWordWrapText
    {
        private bool bNeedToReRenderText;
		
        private int iTextOrientation;
        private int iPixelLineHeight;

        private string m_strText;
        private PhantomRect m_TextArea_Rect;
        private PhantomColor m_Color;
        private PhantomFont pFont;

        //acts as a place holder for the rect position, do not draw
        private PhantomSprite pRectPosition_Sprite;
        private PhantomArrayList<PhantomSprite> m_TextList;

        // set to true if the user indicated this object should be carried over to the next scene
        // (this information is carried over the the lines of text as they are created
        private bool keepObjectsBetweenScenes;

        public PhantomWordWrapText(PhantomFont font, PhantomRect textRect)
        {
            m_TextList = new PhantomArrayList<PhantomSprite>();
            m_TextList.Clear();

            // The rect's x and y are recomputed from the anchor's mid position on every Update, so
            // only its width and height persist as given.
            m_TextArea_Rect = textRect;	//will hold the x and y that will be used as a mid pos

            m_strText = string.Empty;
            pFont = font;
            m_Color = new PhantomColor();
            // Line spacing in font pixels. It is divided by the font's pixels per screen height
            // and multiplied by scale wherever lines are stacked.
            iPixelLineHeight = pFont.GetMaxCharacterHeight();
            bNeedToReRenderText = false;

            // Orientation is a bit mask. GetBasePoint tests each flag separately, so later flags
            // overwrite earlier ones.
            iTextOrientation = PhantomText.PHANTOM_TEXT_ALIGN_LEFT | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE;
            //do this last since it uses the member variables
            pRectPosition_Sprite = new PhantomSprite(string.Empty, pFont);
            pRectPosition_Sprite.SetMidPosition(m_TextArea_Rect.Center());
        }

        public void SetFont(PhantomFont font)
        {
            // Marks the text for re-layout; the existing lines keep the old font until the next
            // SetText measures and builds them with this one.
            bNeedToReRenderText = true;
            pFont = font;
            pRectPosition_Sprite.SetFont(font);
        }

        public void setRect(PhantomRect textRect)
        {
            m_TextArea_Rect = textRect;
            pRectPosition_Sprite.SetMidPosition(m_TextArea_Rect.Center());
        }

        public PhantomRect getRect()
        {
            return m_TextArea_Rect;
        }

        public void Update()
        {
            pRectPosition_Sprite.Update();

            // The anchor may have moved through queued actions, so the rect is re-centred on it
            // before the lines are placed.
            m_TextArea_Rect.x = pRectPosition_Sprite.GetMidPosition().x - (m_TextArea_Rect.w / 2.0f);
            m_TextArea_Rect.y = pRectPosition_Sprite.GetMidPosition().y - (m_TextArea_Rect.h / 2.0f);

            PhantomPoint posNew = GetBasePoint();
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].SetMidPosition(posNew);
                // Each line sits one scaled line height below the previous one. For example, 32 px
                // at 640 px per screen height and scale 1 gives a step of 0.05.
                posNew.y += (iPixelLineHeight / pFont.GetPixelsPerScreenHeight()) * GetScale();
                m_TextList[i].Update();
            }
        }

        public void Draw()
        {
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].Draw();
            }
        }

        /// <summary>
        /// Queue a dummy item into the action queue.
        /// Useful for creating wait periods between actions.
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="duration"></param>
        public void QueueDummyAction(float startTime, float duration)
        {
            pRectPosition_Sprite.QueueDummyAction(startTime, duration);
        }

        public bool ActionsComplete()
        {
            for (int i = 0; i < m_TextList.Count; i++)
            {
                if (!m_TextList[i].ActionsComplete())
                {
                    return false;
                }
            }
            // Lines are checked first, but the text counts as complete only when the anchor's own
            // queue (moves, waits) is done too.
            return pRectPosition_Sprite.ActionsComplete();
        }

        public void KeepTextObjectBetweenScenes()
        {
            // Pass it along to the lines of text we've already created
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].KeepTextObjectBetweenScenes();
            }

            // NOTE: New lines of text will keep themselves in the case that we're marked to keep
            // things between scenes (So that classes that incorporate word wrap text don't
            // have to do extra work to ensure the word wrap is managed correctly).
            pRectPosition_Sprite.KeepTextObjectBetweenScenes();
            // The flag makes lines created by later SetText calls keep themselves too.
            keepObjectsBetweenScenes = true;
        }

        /// <summary>
        /// Splits the text at spaces, tabs and newlines so that each line's measured width stays
        /// under the rect width, then rebuilds every line sprite. Lines from the previous call are
        /// dropped.
        /// </summary>
        public void SetText(string strText)
        {
	        //---------------------------------------------------------//
	        int i;
	        bool first = true;

            int lines = 1;
            int lineStart = 0;

            PhantomArrayList<float> lineWidthArray = new PhantomArrayList<float>();
            PhantomArrayList<string> pStringsPerLine = new PhantomArrayList<string>();

            //dont do work if we don't need to
	        if (strText == m_strText && bNeedToReRenderText == false)
	        {
		        return;
	        }
	        m_strText = strText;

            // Width of one space in screen units at the current scale. The same units are used for
            // the rect width.
            float fWordWidthToAdd = GetScale() * (pFont.GetCharacterFullWidth(' ') / pFont.GetPixelsPerScreenWidth());

            lineWidthArray.Add(0);

            //Hack to fix Base & Average beat counter, basically replace the tab character with spaces instead (4 = length of tab indent)
            //Sounds like it works in the word wrap already but probably not ... we're using 'GetNextWord(...)' which isn't using a word wrap
            //for some reason... 
            while (m_strText.Contains("\t"))
            {
                // Tabs become four spaces before measuring, so the tab case in the switch below
                // does not run on this text.
                m_strText = m_strText.Insert(m_strText.IndexOf("\t"), "    ");
                m_strText = m_strText.Remove(m_strText.IndexOf("\t"), 1);
            }

            for (i = 0; i < m_strText.Length; i++)
            {
                switch (m_strText[i])
                {
                    case ' ':
				        //only do a wrap if the length is greater than zero (we don't want empty spaces trying to do wordwraps)
                        if ((lineWidthArray[lines - 1] + fWordWidthToAdd) >= m_TextArea_Rect.w &&
                            lineWidthArray[lines-1] != 0)
                        {
                            // The current line is closed before the space, and the space itself is
                            // skipped by starting the next line one past it.
                            pStringsPerLine.Add(m_strText.Substring(lineStart, i - lineStart));
                            lineStart = i + 1;

                            lines++;
                            lineWidthArray.Add(0);
                        }

                        // The space is added to the new line after a wrap. This is the reason the
                        // later trim is needed.
                        lineWidthArray[lines-1] += fWordWidthToAdd;
				        first = true;
                        break;
                    case '\t': //yeah I don't know why it wasn't using 'GetNextWord(...)' which checks for \t (probably just something silly) :(
                        lineWidthArray[lines - 1] += fWordWidthToAdd * 4;//4 = length of tab indent
                        first = true;
                        break;
			        case '\n':
				        pStringsPerLine.Add(m_strText.Substring(lineStart, i - lineStart));
				        lineStart = i + 1;
				
				        lines ++;
                        lineWidthArray.Add(0);
                        first = true;
                        break;
			        default:
				        //might be beginning of the string ...
				        int n = i;
                        float fCurWordWidth = 0;
						
				        // Measures the word up to the next separator. If it overflows a non-empty
				        // line mid-scan, the scan restarts at the word start on a new line.
				        while (n < m_strText.Length && m_strText[n] != ' ' && m_strText[n] != '\t' && m_strText[n] != '\n')
				        {
                            fCurWordWidth += GetScale() * (pFont.GetCharacterFullWidth(m_strText[n]) / pFont.GetPixelsPerScreenWidth());
					        n ++;

                            // The check for a width of 0 means a word wider than the whole rect on
                            // an empty line is never split. It overflows instead.
                            if ((lineWidthArray[lines-1] + fCurWordWidth) >= m_TextArea_Rect.w && lineWidthArray[lines-1] != 0)
					        {
						        //backtrack and see if we need to break the word also ... might as well, we already look ahead
						        //might have been a large wordlet dviations do it more gracefully
						        n = i;
                                fCurWordWidth = 0;
						        pStringsPerLine.Add(m_strText.Substring(lineStart, n - lineStart));
						        lineStart = n;
						
						        lines++;
                                lineWidthArray.Add(0);
						        break;
					        }
				        }
				
				        if (first)
				        {
                            if ((lineWidthArray[lines-1] + fCurWordWidth) >= m_TextArea_Rect.w && lineWidthArray[lines-1] != 0)
					        {
						        pStringsPerLine.Add(m_strText.Substring(lineStart, n - lineStart));
						        lineStart = n;
						
						        lines++;
                                lineWidthArray.Add(0);
					        }
					        first = false;
				        }
				
				        // Skips the loop past the measured word, and the for increment lands on
				        // the separator.
				        i = n-1; 

                        lineWidthArray[lines-1] += fCurWordWidth;
				        break;
		        }//switch
		
	        }
            // The remaining text always becomes the last line, so an empty string still yields one
            // empty line.
            pStringsPerLine.Add(m_strText.Substring(lineStart, m_strText.Length - lineStart));
	
	        PhantomPoint posNew = GetBasePoint();
            m_TextList.Clear();

            for (i = 0; i < pStringsPerLine.Count; i++)
	        {
                // Lines starting with four spaces, such as those from an indent or a tab, keep
                // their leading whitespace. All other lines are trimmed.
                if (pStringsPerLine[i].Length < 4 ||
                    pStringsPerLine[i][0] != ' ' ||
                    pStringsPerLine[i][1] != ' ' ||
                    pStringsPerLine[i][2] != ' ' ||
                    pStringsPerLine[i][3] != ' ')
                {
                    pStringsPerLine[i] = pStringsPerLine[i].Trim();//trim weird newlines (NOTE: If you NEED the space, you can put parens around the string eg in the thank you text)
                }

                m_TextList.Add(new PhantomSprite(pStringsPerLine[i], pFont));
		        m_TextList[i].SetMidPosition(posNew);
		        m_TextList[i].SetColor(m_Color);
		        m_TextList[i].SetTextOrientation(iTextOrientation);
		        // New lines take fade and scale from the anchor, so re-layout keeps the current
		        // animation state.
		        m_TextList[i].SetFadeLevel(GetFadeLevel());
                m_TextList[i].SetScale(GetScale());
                posNew.y +=  (iPixelLineHeight / pFont.GetPixelsPerScreenHeight()) * GetScale();

                if (keepObjectsBetweenScenes)
                {
                    m_TextList[i].KeepTextObjectBetweenScenes();
                }
	        }
	
            // WE NEED TO DO THIS, IN ORDER FOR THE PARENT OBJECT TO RECOGNIZE, SET, AND MANIPULATE TEXTAREA.RECT PROPERLY!!!
            Update();
	
	        // The Update call repositions every line, including vertical centring by line count.
	        bNeedToReRenderText = false;
        }

        public string GetText()
        {
            return m_strText;
        }

        public void SetTextOrientation(int val)
        {
            if (val != iTextOrientation)
            {
                iTextOrientation = val;
                // Forces the next SetText to re-layout even when the text is unchanged, because
                // alignment changes the base point.
                bNeedToReRenderText = true;
                for (int i = 0; i < m_TextList.Count; i++)
                {
                    m_TextList[i].SetTextOrientation(iTextOrientation);
                }
            }
            
        }

        public void SetColor(PhantomColor color)
        {
            if (!color.Equals(m_Color))
            {
                bNeedToReRenderText = true;
                m_Color = color;
                for (int i = 0; i < m_TextList.Count; i++)
                {
                    m_TextList[i].SetColor(m_Color);
                }
            }
        }

        public void ClearActionsQueue()
        {
            pRectPosition_Sprite.ClearActionsQueue();
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].ClearActionsQueue();
            }
        }

        public void QueueFade(float fWhen, float fStartFade, float fEndFade, float fDuration)
        {
            pRectPosition_Sprite.QueueFade(fWhen, fStartFade, fEndFade, fDuration);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].QueueFade(fWhen, fStartFade, fEndFade, fDuration);
            }
        }

        public void QueueFade(float fWhen, float fEndFade, float fDuration)
        {
            pRectPosition_Sprite.QueueFade(fWhen, fEndFade, fDuration);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].QueueFade(fWhen, fEndFade, fDuration);
            }
        }

        public void QueueMove(float fWhen, PhantomPoint start, PhantomPoint end, float fDuration)
        {
            // Only the anchor moves. The lines follow it through Update.
            pRectPosition_Sprite.QueueMove(fWhen, start, end, fDuration);
        }

        /// <summary>
        /// Queue a move for this button. Durationn is determined by the speed and distance the item must travel.
        /// This is useful for keeping animations of different items at realistic speeds.
        /// Example: Moving an enemy from one cell to adjacent cell, moving from past the edge to the center of a UI element, etc.
        /// Returns the time taken by this action
        /// </summary>
        /// <param name="fWhen"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="speed"></param>
        public float QueueMoveAtSpeed(float fWhen, PhantomPoint start, PhantomPoint end, float speed)
        {
            // Let the rect sprite determine what the duration should be (It should be the same for sprites and text)
            return pRectPosition_Sprite.QueueMoveAtSpeed(fWhen, start, end, speed);
        }

        /// <summary>
        /// Scale the sprite out by going between the two scales passed in. Scale is percentage from 0.0f to 1.0f.
        /// fStartScale: When to scale from
        /// fEndScale: What percentage to scale to (from fStartScale)
        /// fDuration: How long to complete scaling
        /// </summary>
        /// <param name="startScale"></param>
        /// <param name="endScale"></param>
        /// <param name="duration"></param>
        public void QueueScale(float startTime, float startScale, float endScale, float duration)
        {
            pRectPosition_Sprite.QueueScale(startTime, startScale, endScale, duration);

            // Scale out the text
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].QueueScale(startTime, startScale, endScale, duration);
            }
        }

        public void QueueVisible(float startTime, bool bVisible)
        {
            pRectPosition_Sprite.QueueVisible(startTime, bVisible);

            // Hide/Show text
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].QueueVisible(startTime, bVisible);
            }
        }

        public void SetMidPosition(PhantomPoint p)
        {
            SetMidPosition(p.x, p.y);
        }

        public void SetMidPosition(float x, float y)
        {
            pRectPosition_Sprite.SetMidPosition(x, y);
        }

        public void SetFadeLevel(float fFade)
        {
            pRectPosition_Sprite.SetFadeLevel(fFade);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].SetFadeLevel(fFade);
            }
        }

        public void SetVisible(bool visible)
        {
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].SetVisible(visible);
            }
        }

        public void SetLineHeight(int pixels)
        {
            iPixelLineHeight = pixels;
            bNeedToReRenderText = true;
        }

        /// <summary>
        /// Set a percentage to scale the text by. 0 = Not shown, 1 = 100%. Can go over 100% to scale larger.
        /// </summary>
        /// <param name="scale"></param>
        public void SetScale(float scale)
        {
            pRectPosition_Sprite.SetScale(scale);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].SetScale(scale);
            }
        }

        /// <summary>
        /// Get the scale being used by this object
        /// </summary>
        /// <returns></returns>
        public float GetScale()
        {
            return pRectPosition_Sprite.GetScale();
        }

        public float GetFadeLevel()
        {
            return pRectPosition_Sprite.GetFadeLevel();
        }

        public PhantomPoint GetMidPosition()
        {
            return pRectPosition_Sprite.GetMidPosition();
        }
        
        /// <summary>
        /// Gives the first line's mid point. Middle and bottom alignment subtract the total text
        /// height, so with more lines the first one starts higher.
        /// </summary>
        private PhantomPoint GetBasePoint()
        {
            PhantomPoint pt = new PhantomPoint(m_TextArea_Rect.x, m_TextArea_Rect.y);
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_LEFT) != 0)
            {
                pt.Init(m_TextArea_Rect.x, m_TextArea_Rect.y);
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_CENTER) != 0)
            {
                pt.x = m_TextArea_Rect.Center().x;
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_RIGHT) != 0)
            {
                pt.x = m_TextArea_Rect.x + m_TextArea_Rect.w;
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_TOP) != 0)
            {
                pt.y = m_TextArea_Rect.y;

                //default...no additioonal info needed
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE) != 0)
            {
                //need to see how many lines there are
                pt.y = m_TextArea_Rect.Center().y - (GetTextHeight() / 2.0f);
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_BOTTOM) != 0)
            {
                //we need to know how many lines there are
                pt.y = (m_TextArea_Rect.y + m_TextArea_Rect.h) - GetTextHeight();
            }

            return pt;
        }

        private float GetTextHeight()
        {
            float textHeight = 0;
            for (int i = 0; i < m_TextList.Count; i++)
            {
                textHeight += iPixelLineHeight * GetScale();
            }

            // The total is lines × line height × scale in font pixels, converted to screen units.
            // It is 0 when there are no lines.
            return textHeight / pFont.GetPixelsPerScreenHeight();
        }

        /// <summary>
        /// A special function to queue fading in of different lines of text to appear to fade in a fun way line by line.
        /// </summary>
        /// <param name="fStartFade"></param>
        /// <param name="fEndFade"></param>
        /// <param name="fDuration"></param>
        public void QueueLineByLineFade(float fWhen, float fStartFade, float fEndFade, float fLineDuration, float fNextLineDelay, bool bStartFromBottom)
        {
            float fCurrentTime = fWhen;
            if (bStartFromBottom)
            {
                for (int i = m_TextList.Count - 1; i >= 0; i--)
                {
                    m_TextList[i].QueueFade(fCurrentTime, fStartFade, fEndFade, fLineDuration);
                    fCurrentTime += fNextLineDelay;
                }
            }
            else
            {
                for (int i = 0; i < m_TextList.Count; i++)
                {
                    m_TextList[i].QueueFade(fCurrentTime, fStartFade, fEndFade, fLineDuration);
                    fCurrentTime += fNextLineDelay;
                }
            }
        }
    }
}
