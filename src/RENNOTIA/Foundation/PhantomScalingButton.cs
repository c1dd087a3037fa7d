using UnityEngine;

namespace RENNOTIA.Foundation
{
	//
	// PhantomScalingButton
	//
	// This creates a button that scales up when mousing over/clicking on the button.
	// The scaling rate is controlled by the MO scaling variable.
	// It is recommended that the user only use the default disabled UVRect
	public class PhantomScalingButton : PhantomButton
	{
		protected float	m_fStartMOScaleTime;
        protected float m_fDisabledFadeModifier = 0.25f;
        protected float m_fScaleRate = 150.0f;
        protected float m_fMOScale = 1.15f;
        protected float m_fStartMOScaleLevel = 1.0f;
        protected float m_fEndMOScaleLevel = 1.0f;
        protected float m_fScaleDuration = 100.0f;

		// Constructor for PhantomScalingButton with specified base UVRect
		public PhantomScalingButton( PhantomRect moRect, PhantomRect drawRect, PhantomTexture drawable, PhantomRect baseDrawableUVRect, PhantomRect moUVRect, PhantomRect ocUVRect )
			: base( moRect, drawRect, drawable, baseDrawableUVRect, moUVRect, ocUVRect )
		{
		}
		
		// Constructor for PhantomScalingButton without specified base UVRect
		public PhantomScalingButton( PhantomRect moRect, PhantomRect drawRect, PhantomTexture drawable, PhantomRect moUVRect, PhantomRect ocUVRect )
			: base( moRect, drawRect, drawable,moUVRect, ocUVRect )
		{
		}
		
		// Constructor for PhantomScalingButton without specified drawable, base UVRect
		public PhantomScalingButton( PhantomRect moRect, PhantomRect drawRect ) : base( moRect, drawRect )
		{

		}

        //SetDisabledModifer
        //@Description: This function lets you set what the fade level of the button 
        //will be when drawn and disabled. This number is a modifer to the current level.
        //@Param - fModifer: the level to fade the button when draw and disabled.
        public void SetDisabledModifier(float fModifier)
        {
            this.m_fDisabledFadeModifier = fModifier;
        }

        //SetMOScaleValue
        //@Description: This function lets you set what the scale the MO button will be at.
        //@Param - fMOScaleValue: value on which to scale the button
        public void SetMOScaleValue(float fMOScaleValue)
        {
            this.m_fMOScale = fMOScaleValue;
        }

		// GetCurrentMOScale
		//
		// GetCurrentMOScale will get the current mouse over screen button scaling.
		protected float GetCurrentMOScale()
		{
            // A zero duration, such as when a transition starts at its own end level, snaps
            // straight to the end and avoids a divide by zero.
            if (this.m_fScaleDuration <= 0.0f)
            {
                return this.m_fEndMOScaleLevel;
            }

		    // The ratio goes from 0 to 1 over the duration. It is not clamped below, so a start
		    // time later than now would extrapolate back past the start level.
		    float fRatio = (PhantomUtil.PhantomGetTimeMS() - this.m_fStartMOScaleTime) / this.m_fScaleDuration;
            
            //clamp it to 1
            if (fRatio > 1.0f)
            {
                fRatio = 1.0f;
            }

            // get the current scale
            // (endValue - startValue) = range. times it by the ratio, then add the startValue.. gives us our answer.
            return fRatio * (this.m_fEndMOScaleLevel - this.m_fStartMOScaleLevel) + this.m_fStartMOScaleLevel;
		}

        //ScaleButton
        //@Description: Starts the process of transitioning the button's size
        //over to our target end size.
        //@Param - fEndScale: end size of the button scaling.
        protected void ScaleButton( float fEndScale )
        {
            // A scale of exactly 1 makes every transition a no-op, and it also guards the division
            // by (m_fMOScale - 1) below.
            if (this.m_fMOScale == 1.0f)
            {
                // No need to scale there is... no scaling.
                return;
            }

            // Current scale is where we are now.
            this.m_fStartMOScaleLevel = this.GetCurrentMOScale();
            // We are going to the target scale.
            this.m_fEndMOScaleLevel = fEndScale;
            // Starting at this time.
            this.m_fStartMOScaleTime = PhantomUtil.PhantomGetTimeMS();

            // Find out how long it should take to get to our scale.

            // How long is the scale we're travelling?
            float fScaleRange = (this.m_fEndMOScaleLevel - this.m_fStartMOScaleLevel);
            // What's the percent
            float fPercentOfMOScale = fScaleRange / (this.m_fMOScale - 1.0f);

            // Make sure we get a positive ration.
            if (fPercentOfMOScale < 0.0f)
            {
                fPercentOfMOScale = -fPercentOfMOScale;
            }

            // Duration is proportional to the fraction of the full hover range still to travel.
            // With scale 1.15 and rate 150, going from 1.0 to 1.15 takes 150 ms, and reversing at
            // 1.075 takes 75 ms, so speed stays constant.
            this.m_fScaleDuration = (fPercentOfMOScale * this.m_fScaleRate);
        }

		// Update will update any button events. Should be called whenever a button needs to be updated
		//(called inside of game loop)
		public override void Update ()
		{
            // The click flag holds for a single Update only, so callers must read it in the same
            // frame.
            m_bWasClicked = false;
            // A disabled button is reset every frame, which also scales it back to normal size.
            if( !bEnabled )
            {
                ResetButton();
                return;
            }

		    PhantomPoint mouseCoords = PhantomUtil.GetCurrentMouseCoord();
		    // The bound key fires a click wherever the mouse is. A key release and a mouse release
		    // in the same frame both raise an event and play the release sound twice.
		    if( Input.GetKeyUp( keyBind ) )
		    {
                if( m_pSampleReleased != null )
                {
                    m_pSampleReleased.Play();
                }
                m_bWasClicked = true;
		        if( buttonEventHandler != null )
		        {
		            ButtonEvent newEvent = new ButtonEvent();
		            newEvent.eventID = 0;
                    newEvent.p = mouseCoords;
                    newEvent.controlName = strControlName;
		            buttonEventHandler(newEvent);
		        }
		    }

		    // If the mouse is over the button click area,
		    if( PhantomUtil.IsPointInRect( mouseCoords, m_moRect ) )
		    {
		        // Check if the button was clicked
		        if( Input.GetMouseButtonUp( 0 ) )
		        {
                    if (this.m_pSampleReleased != null)
                    {
                        this.m_pSampleReleased.Play();
                    }
		            if( PhantomUtil.IsPointInRect( mouseCoords, m_moRect ) )
		            {
                        m_bWasClicked = true;
    		            if( buttonEventHandler != null )
		                {
		                    ButtonEvent newEvent = new ButtonEvent();
		                    newEvent.eventID = 0;
                            newEvent.p = mouseCoords;
		                    newEvent.controlName = strControlName;
		                    buttonEventHandler(newEvent);
		                }
                    }
		        }
		        else // The button wasn't lifted over the button, but it's still over the button
                if (Input.GetMouseButton(0))
                {
                    // The pressed sound plays only on the frame the press begins, not on every
                    // held frame.
                    if (this.m_pSamplePressed != null && !this.m_bIsBeingClicked)
                    {
                        this.m_pSamplePressed.Play();
                    }

                    this.m_bIsBeingClicked = true;
                    this.m_bIsBeingMousedOver = false;
                    
                    // use the scale
                    this.ScaleButton(m_fMOScale);
		        }
		        else
		        {
                    // The hover sound plays only on entering the hover state, including when the
                    // button is released after a press.
                    if (this.m_pSampleMouseOver != null && !this.m_bIsBeingMousedOver)
                    {
                        this.m_pSampleMouseOver.Play();
                    }

		            this.m_bIsBeingClicked = false;
                    this.m_bIsBeingMousedOver = true;

                    // use the scale
                    this.ScaleButton(m_fMOScale);
		        }
		    }
		    else    // Mouse was moved off button area
		    {
		        this.m_bIsBeingClicked = false;
                this.m_bIsBeingMousedOver = false;
                
                // no scale
                this.ScaleButton(1.0f);
			}
		}
		
		// SetEnabled will enable/disable any button on the screen
		public override void SetEnabled( bool bEnable )
		{
			base.SetEnabled( bEnable );
		}
        
        //SetMousedOver
        //@Desc: Sets the button to the mousedover state. - PhantomScalingButton will use the scale/non scale values 
        //once this is set
        //@Param - bIsMousedOver: True if it will be considered mousedover, else false.
        public override void SetMousedOver(bool bIsMousedOver)
        {
            // The state is captured before the base call so that only an actual change starts a
            // scale transition.
            bool bWasAndIsMousedOver = this.IsBeingMousedOver();

            base.SetMousedOver(bIsMousedOver);

            // Check to see if the value has changed
            if (bWasAndIsMousedOver != this.IsBeingMousedOver())
            {
                if (bWasAndIsMousedOver)
                {
                    // Something changed, the button was mousedover but isn't
                    // need to normalize the button
                    this.ScaleButton(1.0f);
                }
                else
                {
                    // Something changed, the button was not mousedover and is now
                    // need to scale the button
                    this.ScaleButton(m_fMOScale);
                }
            }

        }

        //ResetButton
        //@Description: Resets the button, unclicking it, unmousingover it.
        public override void ResetButton()
        {
            // The base reset and rescale happen only when the button is in a hovered or clicked
            // state. An idle button keeps whatever transition it has.
            if (this.IsBeingMousedOver() || this.IsBeingClicked())
            {
                base.ResetButton();

                // Normalize the button size
                // Sure this is outside of the base call, because in the base
                // it checks for mousedover, clicked, but if we're resetting
                // we want to normalize the button always.
                this.ScaleButton(1.0f);
            }
        }

		//DrawFaded
		//
		// DrawFaded will draw the button using the DrawFaded function for a gradual fade
		public override void DrawFaded( float fFadeLevel )
		{
            RenderTransform transform = new RenderTransform();
            transform.color.a = fFadeLevel;

            // Set the fade level, if the button is not enabled, fade it by the disabled modifier
            if (!bEnabled)
            {
                // The disabled modifier multiplies the passed fade. With fade 1 and the default
                // 0.25, alpha is 0.25. A disabled button is drawn without hover scaling.
                transform.color.a = transform.color.a * m_fDisabledFadeModifier;
            }
            else
            {
                transform.globalScale = this.GetCurrentMOScale();
            }

			// Hidden or fully transparent buttons are skipped after alpha is computed, so a zero
			// disabled modifier hides a disabled button.
			if( !this.bVisible || transform.color.a == 0.0f )
			{
				return;
			}
			
			if( !bEnabled && bUseDisabledUVRect )
			{
                m_Drawable.Draw( m_buttonDrawRect, m_disabledUVRect, transform );
			}
			else if( !m_bIsBeingClicked && !m_bIsBeingMousedOver )
            {
                if (bUseBaseUVRect)
                {
                    m_Drawable.Draw( m_buttonDrawRect, m_baseUVRect, transform );
                }
			}
			else if( m_bIsBeingClicked )
			{
				if( m_Drawable != null )
				{
					m_Drawable.Draw( m_buttonDrawRect, m_OCUVRect, transform );
				}
			}
			else if( m_bIsBeingMousedOver )
			{
				if( m_Drawable != null )
				{
					m_Drawable.Draw( m_buttonDrawRect, m_MOUVRect, transform );
				}
			}
		}
		
		// Draw will draw the button using the PhantomDraw::Draw function
		public override void Draw()
		{
            RenderTransform transform = new RenderTransform();
            transform.color.a = m_fFadeLevel;

            // Set the fade level, if the button is not enabled, fade it by the disabled modifier
            if (!bEnabled)
            {
                transform.color.a = transform.color.a * m_fDisabledFadeModifier;
            }
            else
            {
                transform.globalScale = this.GetCurrentMOScale();
            }

			if( !this.bVisible || transform.color.a == 0.0f )
			{
				return;
			}
			
			if( !bEnabled && bUseDisabledUVRect )
			{
                // Like the other branches, this one passes the transform, so the faded alpha is
                // given to the draw call.
                m_Drawable.Draw(m_buttonDrawRect, m_disabledUVRect, transform);
			}
            else if (!m_bIsBeingClicked && !m_bIsBeingMousedOver)
            {
                if (bUseBaseUVRect)
                {
                    m_Drawable.Draw(m_buttonDrawRect, m_baseUVRect, transform );
                }
			}
			else if( m_bIsBeingClicked )
			{
				if( m_Drawable != null )
				{
                    m_Drawable.Draw( m_buttonDrawRect, m_OCUVRect, transform );
				}
			}
			else if( m_bIsBeingMousedOver )
			{
				if( m_Drawable != null )
				{
                    m_Drawable.Draw( m_buttonDrawRect, m_MOUVRect, transform );
				}
			}
			
			if( m_bIsFlashing )
			{
				// This is a triangle wave with period 2T. The remainder divided by T runs from 0
				// to 2, so alpha rises 0 to 1 and then falls back to 0. With T = 500, at 750 ms
				// alpha is 0.5 and falling.
				float fIntensityDiff = ( PhantomUtil.PhantomGetTimeMS() - m_fBaseFadeTime ) % ( 2 * m_fButtonFlashFadeInOutTime ) / m_fButtonFlashFadeInOutTime;
				if( fIntensityDiff >= 1.0 )
				{
                    transform.color.a = 2.0f - fIntensityDiff;
				}
				else
				{
                    transform.color.a = fIntensityDiff;
				}
                // The flash overlay is drawn on top of whatever state image was drawn above, using
                // the hover UV rect.
                m_Drawable.Draw( m_buttonDrawRect, m_MOUVRect, transform );
			}
		}
	}
}
