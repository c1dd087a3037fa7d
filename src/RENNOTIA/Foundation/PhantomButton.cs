/*
 * Turns mouse and key input into hover, pressed and click state for one screen button each frame,
 * and draws the image that matches that state. Update reads the mouse position, tests it against a
 * rectangle or a triangle, and sets the hover and pressed flags. On state changes it also plays
 * the sounds that were set and calls the two delegate handlers. Draw and DrawFaded then choose
 * what to draw from those flags and the enabled flag. They use either up to four separate textures
 * or UV regions of one shared texture. Call Update before drawing in a frame so the picture
 * matches current input, and read WasClicked after Update, since Update clears it first.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class PhantomButton
    {
        // Events //
        public delegate void HandleButtonEvent( ButtonEvent e );
        /// <summary>
        /// Called with a RELEASE event when the bound key is released, or when the left mouse
        /// button is released inside the hover region.
        /// </summary>
        public HandleButtonEvent buttonEventHandler = null;

        public delegate void HandleOnClickEvent( ButtonEvent e );
        /// <summary>
        /// Called on the frame the left mouse button goes down inside the hover region, before any
        /// release; the event it receives carries the RELEASE id as well.
        /// </summary>
        public HandleOnClickEvent onClickEventHandler = null;

        // Constants //
        public enum State
        {
            NORMAL = 0,
            MOUSE_OVER,
            PRESSED,
            DISABLED,
            LAST
        }
        /// <summary>
        /// Equals the number of State members, LAST included.
        /// </summary>
        public const int STATE_ENUM_LENGTH = 5;

        // Class Variables //
        protected PhantomTexture m_Drawable;
        /// <summary>
        /// Hit-test region that Update uses unless the triangle region is switched on. It can
        /// differ from the draw rectangle, and SetMidPosition keeps the offset between their
        /// centres.
        /// </summary>
        protected PhantomRect m_moRect;
        /// <summary>
        /// Where the button is drawn: the UV path draws into this rectangle, while the
        /// separate-texture path draws each texture centred on its centre.
        /// </summary>
        protected PhantomRect m_buttonDrawRect;
        protected PhantomRect m_baseUVRect;
        protected PhantomRect m_MOUVRect;
        protected PhantomRect m_OCUVRect;
        protected PhantomRect m_disabledUVRect;
		/// <summary>
		/// Read only while bDoesUseTriangleMORegion is set through SetUseTriangleMO.
		/// </summary>
		protected PhantomTriangle m_moTriangle;

        protected bool m_bIsBeingMousedOver;	// is the mouse is over this button
        protected bool m_bIsBeingClicked;		// is the button is clicked
        /// <summary>
        /// True only for the Update call in which a click or key release happened, because every
        /// Update clears it first.
        /// </summary>
        protected bool m_bWasClicked;

		protected bool bDoesUseTriangleMORegion;

        // Flags //
        protected bool bEnabled = true;
        protected bool bVisible = true;
        protected bool bAllowMOSounds = true;
        protected bool bUseDisabledUVRect;
        protected bool bUseBaseUVRect;
		/// <summary>
		/// Keeps the enum's default value until SetKeybind is called; a release of this key counts
		/// as a click wherever the mouse is.
		/// </summary>
		protected UnityEngine.KeyCode keyBind;

        // Control Name //
        protected string strControlName = string.Empty;

        // Sounds //
        protected PhantomSample m_pSampleMouseOver;
        protected PhantomSample m_pSamplePressed;
        protected PhantomSample m_pSampleReleased;

        // Flashing //
        protected bool m_bIsFlashing;
        /// <summary>
        /// The three additive flags draw the base texture underneath the hover, pressed or disabled
        /// texture instead of the overlay alone; only the separate-texture path reads them.
        /// </summary>
        protected bool m_bMOAdditive;
        protected bool m_bOCAdditive;
        protected bool m_bDisabledAdditive;

        /// <summary>
        /// Half the flash period, in the same milliseconds as PhantomGetTimeMS: alpha climbs from 0
        /// to 1 over this time and falls back over the same time.
        /// </summary>
        protected float m_fButtonFlashFadeInOutTime;
        /// <summary>
        /// Set by SetButtonFlashing; the flash phase is measured from it, so each call restarts the
        /// flash at alpha 0.
        /// </summary>
        protected float m_fBaseFadeTime;

        // Fade Level
        protected float m_fFadeLevel;

        // Flipping //
        protected bool m_bHorizFlip;
        protected bool m_bVertFlip;

        // Scaling //
        protected float m_fXScale;
        protected float m_fYScale;

        // Separate Textures //
        protected bool m_bUseSeparateTextures;
        protected PhantomTexture m_BaseTexture;
        protected PhantomTexture m_MOTexture;
        protected PhantomTexture m_OCTexture;
        protected PhantomTexture m_DisabledTexture;

        // Color override //
        protected PhantomColor pColorOverride;

		/// <summary>
		/// Sets up the separate-texture path. Any of the four textures may be null, in which case
		/// drawing falls back to another texture or skips that state.
		/// </summary>
		public PhantomButton(PhantomRect moRect,
							 PhantomRect drawRect,
							 PhantomTexture base_Texture,
							 PhantomTexture mo_Texture,
							 PhantomTexture oc_Texture,
							 PhantomTexture disabled_Texture)
        {
            m_bUseSeparateTextures = true;
            m_BaseTexture = base_Texture;
            m_MOTexture = mo_Texture;
            m_OCTexture = oc_Texture;
            m_DisabledTexture = disabled_Texture;

            m_Drawable = null;
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;
            // Full-texture UV rectangles, not read while m_bUseSeparateTextures is true.
            m_baseUVRect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
            m_MOUVRect	= new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
            m_OCUVRect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

            bUseBaseUVRect = false;
            bUseDisabledUVRect = false;

            SetFadeLevel(1.0f);

            m_bIsFlashing = false;
            m_fButtonFlashFadeInOutTime = 0.0f;

            m_fFadeLevel = 1.0f;

            m_bHorizFlip = false;
            m_bVertFlip = false;

            m_fXScale = 1.0f;
            m_fYScale = 1.0f;

            pColorOverride = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
        }

        /// <summary>
        /// Sets up the UV path with one texture and a UV region each for idle, hover and pressed; a
        /// disabled region can be added later with AddDisabledUVRect.
        /// </summary>
        public PhantomButton(PhantomRect moRect,
							 PhantomRect drawRect,
							 PhantomTexture drawable,
							 PhantomRect baseDrawableUVRect,
							 PhantomRect moUVRect,
							 PhantomRect ocUVRect)
        {
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;
            m_baseUVRect = baseDrawableUVRect;
            m_Drawable = drawable;

            m_MOUVRect = moUVRect;
            m_OCUVRect = ocUVRect;

            m_bUseSeparateTextures = false;

            m_bIsBeingMousedOver = false;
            m_bIsBeingClicked = false;
            m_bWasClicked = false;

            // Without this flag the idle state draws nothing in the UV path.
            bUseBaseUVRect = true;

            m_bIsFlashing = false;
            m_fButtonFlashFadeInOutTime = 0.0f;

            m_fFadeLevel = 1.0f;

            m_bHorizFlip = false;
            m_bVertFlip = false;

            m_fXScale = 1.0f;
            m_fYScale = 1.0f;

            pColorOverride = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
        }

        /// <summary>
        /// Like the previous constructor but without an idle region: bUseBaseUVRect keeps its false
        /// default, so only the hover and pressed states draw.
        /// </summary>
        public PhantomButton(PhantomRect moRect,
							 PhantomRect drawRect,
							 PhantomTexture drawable,
							 PhantomRect moUVRect,
							 PhantomRect ocUVRect)
        {
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;
            m_Drawable = drawable;

            m_MOUVRect = moUVRect;
            m_OCUVRect = ocUVRect;

            m_bUseSeparateTextures = false;

            m_bIsBeingMousedOver = false;
            m_bIsBeingClicked = false;
            m_bWasClicked = false;

            m_fFadeLevel = 1.0f;

            m_bHorizFlip = false;
            m_bVertFlip = false;

            m_fXScale = 1.0f;
            m_fYScale = 1.0f;

            pColorOverride = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
        }

        /// <summary>
        /// Sets only the hit and draw rectangles; no texture or UV region is given here.
        /// </summary>
        public PhantomButton( PhantomRect moRect, PhantomRect drawRect )
        {
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;

            m_Drawable = null;

            m_bUseSeparateTextures = false;

            m_bIsBeingMousedOver = false;
            m_bIsBeingClicked = false;
            m_bWasClicked = false;

            m_fFadeLevel = 1.0f;

            m_bHorizFlip = false;
            m_bVertFlip = false;

            m_fXScale = 1.0f;
            m_fYScale = 1.0f;

            pColorOverride = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
        }

        public void SetKeybind( KeyCode newKeyBind )
        {
            keyBind = newKeyBind;
        }

        public void SetControlName( string name )
        {
            strControlName = name;
        }

        public string GetControlName()
        {
            return strControlName;
        }

        /// <summary>
        /// While the button is disabled, the UV path draws this region instead of the state
        /// regions.
        /// </summary>
        public void AddDisabledUVRect( PhantomRect disabledUVRect )
        {
            bUseDisabledUVRect = true;
            m_disabledUVRect = disabledUVRect;
        }

        /// <summary>
        /// Runs once per frame to advance the button state. Example with the mouse in the region:
        /// the press frame sets m_bIsBeingClicked and plays the pressed sound once. Later held
        /// frames keep the flag without replaying the sound. The release frame plays the released
        /// sound and sets m_bWasClicked, and leaves the pressed flag as it was until the next
        /// Update.
        /// </summary>
        public virtual void Update()
        {
            bool bButtonIsInRect = false;

            // Cleared before anything else so that a click reported last frame is not reported
            // again.
            m_bWasClicked = false;

            // A disabled button skips both the key and the mouse tests, so its key binding does
            // nothing either. Its flags are cleared so that Draw shows the idle or disabled image.
            if( bEnabled == false )
            {
                // Reset button state
                //
                m_bIsBeingClicked = false;
                m_bIsBeingMousedOver = false;

                return;
            }

            PhantomPoint coord = PhantomUtil.GetCurrentMouseCoord();

            // Check for a key press
            //
            if( UnityEngine.Input.GetKeyUp( keyBind ) )
            {
                // Handled before the region test, so the bound key clicks the button with the
                // mouse anywhere; the event still carries the current mouse point.
                if( m_pSampleReleased != null )
                    m_pSampleReleased.Play();

                m_bWasClicked = true;

                // Fire button event
                //
                if( buttonEventHandler != null )
                {
                    ButtonEvent e = new ButtonEvent();
                    e.eventID = (int)ButtonEvent.EventID.RELEASE;
                    e.p = coord;
                    e.controlName = strControlName;

                    buttonEventHandler( e );
                }
            }

			// check to see of the mouse is over the button
			if (bDoesUseTriangleMORegion) {
				// The triangle test replaces the rectangle test, and m_moRect is then ignored for
				// hit testing.
				bButtonIsInRect = PhantomUtil.IsPointInTriangle (coord, m_moTriangle);
			} else {
				bButtonIsInRect = PhantomUtil.IsPointInRect( coord, m_moRect );
			}

            if( bButtonIsInRect )
            {
                // Check for a add mouse press event
                //
                if( UnityEngine.Input.GetMouseButtonDown( 0 ) )
                {
                    // Fires only on the frame the press begins inside the region; that same frame
                    // also falls into the held branch below, because the button already counts as
                    // down.
                    if( onClickEventHandler != null )
                    {
                        ButtonEvent e = new ButtonEvent();
                        e.eventID = (int)ButtonEvent.EventID.RELEASE;
                        e.p = coord;
                        e.controlName = strControlName;

                        onClickEventHandler( e );
                    }
                }

                // A release inside the region counts as a click even if the press began outside
                // it. The pressed and hover flags are left unchanged on this frame.
                if( UnityEngine.Input.GetMouseButtonUp(0) )
                {
                    if( m_pSampleReleased != null )
                        m_pSampleReleased.Play();

                    if( bButtonIsInRect )
                    {
                        m_bWasClicked = true;

                        // Fire button event
                        //
                        if( buttonEventHandler != null )
                        {
                            ButtonEvent e = new ButtonEvent();
                            e.eventID = (int)ButtonEvent.EventID.RELEASE;
                            e.p = coord;
                            e.controlName = strControlName;
							
                            buttonEventHandler( e );
                        }
                    }
                }
				else if( UnityEngine.Input.GetMouseButton(0) )
                {
                    // The pressed sound plays only on the change into the pressed state; hover is
                    // cleared so that the pressed image is the one drawn.
                    if( m_pSamplePressed != null && !m_bIsBeingClicked )
                        m_pSamplePressed.Play();

                    m_bIsBeingClicked = true;
                    m_bIsBeingMousedOver = false;
                }
                else
                {
                    // The hover sound plays only on the change into hover and only while
                    // bAllowMOSounds is set; the palette clears that flag to mute buttons behind
                    // one already hovered.
                    if( m_pSampleMouseOver != null && !m_bIsBeingMousedOver && bAllowMOSounds == true )
                        m_pSampleMouseOver.Play();

                    m_bIsBeingClicked = false;
                    m_bIsBeingMousedOver = true;
                }
            }
            else
            {
                // Leaving the region drops both states, so dragging off a held button cancels its
                // pressed look.
                m_bIsBeingClicked = false;
                m_bIsBeingMousedOver = false;
            }
        }

        public virtual void SetAllowMOSounds( bool bAllow )
        {
            bAllowMOSounds = bAllow;
        }

        public virtual void SetEnabled( bool bEnable )
        {
            bEnabled = bEnable;
        }

        public bool GetEnabled()
        {
            return bEnabled;
        }

        public virtual void SetVisible( bool bVisible )
        {
            this.bVisible = bVisible;
        }

        public bool GetVisible()
        {
            return bVisible;
        }

        /// <summary>
        /// The value holds only until the next Update recomputes it; the palette uses this to keep
        /// a single hovered button.
        /// </summary>
        public virtual void SetMousedOver( bool bIsMousedOver )
        {
            m_bIsBeingMousedOver = bIsMousedOver;
        }

        public virtual void ResetButton()
        {
            m_bIsBeingMousedOver = false;
            m_bIsBeingClicked = false;
        }

        /// <summary>
        /// Draws like Draw but takes alpha from the argument and ignores the stored fade level,
        /// flip, scale and flashing. Nothing is drawn while hidden or at an alpha of exactly 0.
        /// </summary>
        public virtual void DrawFaded( float fFadeLevel )
        {
            RenderTransform trans = new RenderTransform();

            trans.color = pColorOverride;
            trans.color.a = fFadeLevel;

            if( bVisible == false || fFadeLevel == 0.0f )
                return;

            if ( m_bUseSeparateTextures == true )
            {
                // A disabled button without a disabled texture falls through to the state
                // branches, which show the idle texture because Update cleared the flags.
                if ( bEnabled == false && m_DisabledTexture != null )
                {
                    if ( m_BaseTexture != null && m_bDisabledAdditive == true )
                        m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), trans );

                    if ( m_DisabledTexture != null )
                        m_DisabledTexture.DrawMid( m_buttonDrawRect.Center(), trans );
                }
                else if ( m_bIsBeingClicked == false && m_bIsBeingMousedOver == false )
                {
                    if ( m_BaseTexture != null )
                        m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), trans );
                }
                else if ( m_bIsBeingClicked == true )
                {
                    // When the pressed texture is null, pressed falls back to the hover texture
                    // and then to the base texture.
                    if ( m_OCTexture != null )
                    {
                        if ( m_BaseTexture != null && m_bOCAdditive == true )
                            m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), trans );

                        m_OCTexture.DrawMid( m_buttonDrawRect.Center(), trans );
                    }
                    else if ( m_MOTexture != null )
                    {
                        m_MOTexture.DrawMid( m_buttonDrawRect.Center(), trans );
                    }
                    else if ( m_BaseTexture != null )
                    {
                        m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), trans );
                    }
                }
                else if ( m_bIsBeingMousedOver == true )
                {
                    if ( m_MOTexture != null )
                    {
                        if ( m_BaseTexture != null && m_bMOAdditive == true )
                            m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), trans );
                        
                        m_MOTexture.DrawMid( m_buttonDrawRect.Center(), trans );
                    }
                    else if ( m_BaseTexture != null )
                    {
                        m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), trans );
                    }
                }
            }
            else
            {
                // Use the UV'd rect method

                if ( bEnabled == false && bUseDisabledUVRect == true )
                {
                    // Taken only when a disabled region was added; otherwise a disabled button
                    // draws its idle region.
                    m_Drawable.Draw( m_buttonDrawRect, m_disabledUVRect, trans );
                }
                else if ( m_bIsBeingClicked == false && m_bIsBeingMousedOver == false )
                {
                    if ( bUseBaseUVRect == true )
                        m_Drawable.Draw( m_buttonDrawRect, m_baseUVRect, trans );
                }
                else if ( m_bIsBeingClicked == true )
                {
                    if ( m_Drawable != null )
                        m_Drawable.Draw( m_buttonDrawRect, m_OCUVRect, trans );
                }
                else if ( m_bIsBeingMousedOver == true && m_Drawable != null )
                    m_Drawable.Draw( m_buttonDrawRect, m_MOUVRect, trans );
            }
        }

        /// <summary>
        /// Builds a transform from the stored colour, fade level, flip and scale, then hands it to
        /// Draw(RenderTransform).
        /// </summary>
        public virtual void Draw()
        {
            RenderTransform trans = new RenderTransform();

            trans.color = pColorOverride;
            trans.color.a = m_fFadeLevel;
            
            trans.horizFlip = m_bHorizFlip;
            trans.vertFlip = m_bVertFlip;
            
            trans.xScale = m_fXScale;
            trans.yScale = m_fYScale;

            Draw( trans );
        }

        /// <summary>
        /// Makes the same state choice as DrawFaded, but uses the caller's transform as given and
        /// adds the flash overlay.
        /// </summary>
        public virtual void Draw( RenderTransform rTrans )
        {
            if( bVisible == false )
                return;

            if( m_bUseSeparateTextures == true )
            {
                if( bEnabled == false && m_DisabledTexture != null )
                {
                    if( m_BaseTexture != null && m_bDisabledAdditive == true )
                        m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );

                    if( m_DisabledTexture != null )
                        m_DisabledTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );
                }
                else
                {
                    if( m_bIsBeingClicked == false && m_bIsBeingMousedOver == false )
                    {
                        if( m_BaseTexture != null )
                        {
                            m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );
                        }
                    }
                    else if( m_bIsBeingClicked == true )
                    {
                        if( m_OCTexture != null )
                        {
                            if( m_BaseTexture != null && m_bOCAdditive == true )
                                m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );

                            m_OCTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );
                        }
                        else if( m_MOTexture != null )
                        {
                            m_MOTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );
                        }
                        else if( m_BaseTexture != null )
                        {
                            m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );
                        }
                    }
                    else if( m_bIsBeingMousedOver == true )
                    {
                        if( m_MOTexture != null )
                        {
                            if( m_BaseTexture != null && m_bMOAdditive == true )
                                m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );

                            m_MOTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );
                        }
                        else if ( m_BaseTexture != null )
                        {
                            m_BaseTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );
                        }
                    }

                    // The flash draws the hover texture once more on top of the current state; it
                    // is reached only when the disabled branch above was not taken.
                    if ( m_bIsFlashing == true )
                    {
                        // Example with a fade time of 500: 1300 ms after SetButtonFlashing the
                        // phase is 1300 % 1000 = 300, giving 0.6 and alpha 0.6. At 1700 ms the
                        // phase is 700, giving 1.4 and alpha 2 - 1.4 = 0.6. Alpha therefore rises
                        // and falls between 0 and 1 every 1000 ms.
                        float flashFade = ( PhantomUtil.PhantomGetTimeMS() - m_fBaseFadeTime )
                                            % ( 2.0f * m_fButtonFlashFadeInOutTime );

                        flashFade = flashFade / m_fButtonFlashFadeInOutTime;

                        // The new alpha is written into rTrans itself, so a caller that reuses the
                        // transform will find its alpha changed after the call.
                        if ( flashFade >= 1 )
                            rTrans.color.a = 2.0f - flashFade;
                        else
                            rTrans.color.a = flashFade;

                        if ( m_MOTexture != null )
                            m_MOTexture.DrawMid( m_buttonDrawRect.Center(), rTrans );
                    }
                }
            }
            else
            {
                // Use the UV'd rect method
                if( bEnabled == false && bUseDisabledUVRect == true )
                {
                    // The caller's transform is passed here, as in the other branches.
                    m_Drawable.Draw( m_buttonDrawRect, m_disabledUVRect, rTrans );
                }
                else if( m_bIsBeingClicked == false && m_bIsBeingMousedOver == false )
                {
                    if( bUseBaseUVRect == true )
                        m_Drawable.Draw( m_buttonDrawRect, m_baseUVRect, rTrans );
                }
                else if( m_bIsBeingClicked == true )
                {
                    if( m_Drawable != null )
                        m_Drawable.Draw( m_buttonDrawRect, m_OCUVRect, rTrans );
                }
                else if( m_bIsBeingMousedOver == true && m_Drawable != null )
                        m_Drawable.Draw( m_buttonDrawRect, m_MOUVRect, rTrans );

                // apply fill fade if we have one to apply
                if ( m_bIsFlashing == true )
                {
                    // Same timing as the separate-texture path. Here the hover UV region is drawn
                    // over whatever state was drawn, including the disabled one.
                    float flashFade = ( PhantomUtil.PhantomGetTimeMS() - m_fBaseFadeTime )
                                        % ( 2.0f * m_fButtonFlashFadeInOutTime );

                    flashFade = flashFade / m_fButtonFlashFadeInOutTime;

                    if ( flashFade >= 1 )
                        rTrans.color.a = 2.0f - flashFade;
                    else
                        rTrans.color.a = flashFade;

                    if ( m_Drawable != null )
                        m_Drawable.Draw( m_buttonDrawRect, m_MOUVRect, rTrans );
                }
            }
        }

        public bool IsBeingMousedOver()
        {
            return m_bIsBeingMousedOver;
        }

        public bool IsBeingClicked()
        {
            return m_bIsBeingClicked;
        }

        /// <summary>
        /// True only right after the Update that saw a click or a key release.
        /// </summary>
        public bool WasClicked()
        {
            return m_bWasClicked;
        }

        /// <summary>
        /// Any sound may be null, because Update checks each one before playing it.
        /// </summary>
        public void SetEventSounds( PhantomSample pressed, PhantomSample released, PhantomSample mouseOver  )
        {
            m_pSamplePressed = pressed;
            m_pSampleReleased = released;
            m_pSampleMouseOver = mouseOver;
        }

        /// <summary>
        /// Uses one rectangle for both hit testing and drawing.
        /// </summary>
        public void SetLocation( PhantomRect drawRect )
        {
            SetLocation( drawRect, drawRect );
        }

        // Additive
        public void SetMOAdditive( bool isAdditive )
        {
            m_bMOAdditive = isAdditive;
        }

        public void SetOCAdditive( bool isAdditive )
        {
            m_bOCAdditive = isAdditive;
        }

        public void SetDisabledAdditive( bool isAdditive )
        {
            m_bDisabledAdditive = isAdditive;
        }

        public void SetAllAdditive( bool isAdditive )
        {
            m_bMOAdditive = isAdditive;
            m_bOCAdditive = isAdditive;
            m_bDisabledAdditive = isAdditive;
        }

        // Options

        public void SetLocation( PhantomRect moRect, PhantomRect drawRect )
        {
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;
        }

        public void SetRotation( float fDraw, float fMO, float fOC )
        {
            // Not implemented
        }

        public void SetColor( PhantomColor newColor )
        {
            pColorOverride = newColor;
        }

        // Flashing
        public void SetButtonFlashing( bool bFlash, float fadeInOutTime )
        {
            m_bIsFlashing = bFlash;
            m_fButtonFlashFadeInOutTime = fadeInOutTime;
            // Resetting the base time restarts the flash at alpha 0 on every call, even when
            // flashing was already on.
            m_fBaseFadeTime = PhantomUtil.PhantomGetTimeMS();
        }

        public bool GetButtonFlashing()
        {
            return m_bIsFlashing;
        }

        // Fading
        public void SetFadeLevel( float fVal )
        {
            // Read only by Draw() without arguments; DrawFaded takes its alpha from its own
            // argument.
            m_fFadeLevel = fVal;
        }

        // Flip

        public void SetHorizontalFlip( bool bFlip )
        {
            m_bHorizFlip = bFlip;
        }

        public void SetVerticalFlip( bool bFlip )
        {
            m_bVertFlip = bFlip;
        }

        // Scale

        public void SetScale( float fScale )
        {
            SetXScale( fScale );
            SetYScale( fScale );
        }

        public void SetXScale( float fScale )
        {
            m_fXScale = fScale;
        }

        public void SetYScale( float fScale )
        {
            m_fYScale = fScale;
        }

        // Position Info
        public PhantomRect GetDrawRect()
        {
            // Returns a new rectangle built from the fields, so changes to it do not move the
            // button.
            return new PhantomRect(m_buttonDrawRect.x, m_buttonDrawRect.y, m_buttonDrawRect.w, m_buttonDrawRect.h);
        }

        public void SetMidPosition( PhantomPoint p )
        {
            // Example: draw rect (0,0,100,50) has centre (50,25) and hit rect (10,10,40,20) has
            // centre (30,20), so the delta is (-20,-5). Moving to p = (200,100) centres the draw
            // rect on (200,100) and the hit rect on (180,95).
            PhantomPoint drawRectMidPoint = new PhantomPoint(m_buttonDrawRect.x + m_buttonDrawRect.w/2,
                                                             m_buttonDrawRect.y + m_buttonDrawRect.h/2);

            PhantomPoint moRectMidPoint = new PhantomPoint(m_moRect.x + m_moRect.w/2,
                                                           m_moRect.y + m_moRect.h/2);
            float deltaX = moRectMidPoint.x - drawRectMidPoint.x;
            float deltaY = moRectMidPoint.y - drawRectMidPoint.y;

            m_buttonDrawRect = new PhantomRect().CreateRectFromCenterCoord(p.x, p.y, m_buttonDrawRect.w, m_buttonDrawRect.h);
            m_moRect = new PhantomRect().CreateRectFromCenterCoord(p.x + deltaX, p.y + deltaY, m_moRect.w, m_moRect.h);
        }

		public void SetUseTriangleMO(bool bValue, PhantomTriangle moTriangle)
		{
			// With bValue false the rectangle test resumes; the triangle is stored either way.
			bDoesUseTriangleMORegion = bValue;
			m_moTriangle = moTriangle;
		}


        /// <summary>
        /// Replaces only the separate-path textures and leaves m_bUseSeparateTextures as it is, so
        /// these textures are drawn only when that path was selected at construction.
        /// </summary>
        public void SetButtonTextures( PhantomTexture pBaseTexture, PhantomTexture pMOTexture, PhantomTexture pOCTexture, PhantomTexture pDisabledTexture )
        {
            m_BaseTexture = pBaseTexture;
            m_MOTexture = pMOTexture;
            m_OCTexture = pOCTexture;
            m_DisabledTexture = pDisabledTexture;
        }

    }
}
