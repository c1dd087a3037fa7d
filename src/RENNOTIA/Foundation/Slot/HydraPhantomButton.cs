/*
 * Lays out clickable buttons that poll the mouse and a key binding every frame through
 * PhantomUtil, and groups them into a palette that can make its buttons flash to prompt the user.
 * Each HydraPhantomButton.Update turns the current input into moused-over, held, and clicked
 * flags, plays the matching sound, and calls its handlers. Draw then reads those flags to choose
 * which texture to draw. A HydraPhantomButtonPalette owns an ordered list of buttons and forwards
 * Update, Draw, and fade calls to each one. Its own Update starts the flash overlay on its buttons
 * after 750 ms with no child moused over, and stops it once one is.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/*
	! \brief The HydraPhantomButton is a placeholder for Button functionality. */
	public class HydraPhantomButton
	{
		// Methods
		public delegate void HandleButtonEvent(ButtonEvent e);
		public delegate void HandleOnClickEvent(ButtonEvent e);
		
		/// <summary>
		/// Any texture may be null, and Draw skips null ones. The offset from the draw midpoint to
		/// the centre of the mouse-over rect is stored here so that SetLocationUsingOffset can
		/// later move both together.
		/// </summary>
		public HydraPhantomButton(PhantomRect moRect, PhantomPoint midPoint, 
		                          PhantomTexture base_Texture, PhantomTexture mo_Texture, 
		                          PhantomTexture oc_Texture, PhantomTexture disabled_Texture)
		{
			m_BaseTexture = base_Texture;
			m_MOTexture = mo_Texture;
			m_OCTexture = oc_Texture;
			m_DisabledTexture = disabled_Texture;
			
			m_moRect = moRect;
			
			m_buttonMidPosition = midPoint;
			
			m_Point_MidPositionToMORect_Offset = new PhantomPoint();
			m_Point_MidPositionToMORect_Offset.x = moRect.Center().x - midPoint.x;
			m_Point_MidPositionToMORect_Offset.y = moRect.Center().y - midPoint.y;
			
			SetFadeLevel(1.0f);
			
			m_bIsFlashing = false;
			m_fButtonFlashFadeInOutTime = 0.0f;
			
			m_RenderTransform = new RenderTransform();
		}
		
		/// <summary>
		/// Builds a button with no textures. It still detects input and fires events, but draws
		/// nothing until SetButtonTextures is called.
		/// </summary>
		public HydraPhantomButton(PhantomRect moRect, PhantomPoint midPoint) : this(moRect, midPoint, null, null, null, null)
		{
		}
		
		public void SetRenderTransform(RenderTransform rTrans)
		{
			m_RenderTransform = rTrans;
		}
		
		public void SetKeybind(uint newKeyBind)
		{
			keyBind = newKeyBind;
		}
		
		public void SetControlName(string name)
		{
			strControlName = name;
		}
		
		public string GetControlName()
		{
			return strControlName;
		}
		
		public void SetEventID(int eventID)
		{
			iEventId = eventID;
		}
		
		public int GetEventID()
		{
			return iEventId;
		}
		
		/// <summary>
		/// Call once per frame before WasClicked, IsBeingClicked or IsBeingMousedOver are read,
		/// because this is the only place those flags are set. A disabled button clears its hover
		/// and held flags and handles no input at all.
		/// </summary>
		public virtual void Update()
		{
			bool bTestMORect = false;
			
			// WasClicked is true only during the frame in which a release happens, so it is
			// cleared at the start of every frame.
			m_bWasClicked = false;
			
			if(bEnabled == false)
			{
				m_bIsBeingClicked = false;
				m_bIsBeingMousedOver = false;
				return;
			}	
			
			PhantomPoint clickCoord = PhantomUtil.GetCurrentMouseCoord();
			// Releasing the bound key counts as a click no matter where the mouse is. The event
			// still carries the current mouse position as its point.
			if(PhantomUtil.GetKeyReleased() == keyBind)
			{	
				if( m_pSampleReleased != null )
				{
					m_pSampleReleased.Play();	
				}
				
				//events here too, since they may be key bound to buttons
				m_bWasClicked = true;
				if(buttonEventHandler != null)
				{
					ButtonEvent newButtonEvent = new ButtonEvent();
					newButtonEvent.eventID = iEventId;
					newButtonEvent.p = clickCoord;
					newButtonEvent.controlName = strControlName;
					buttonEventHandler(newButtonEvent);	
				}
			}	
			// mouse over event
			if(bDoesUseTriangleMORegion == true)
			{	
				bTestMORect = PhantomUtil.IsPointInTriangle(clickCoord, m_moTriangle);
			}
			else
			{	
				bTestMORect = PhantomUtil.IsPointInRect(clickCoord, m_moRect);
			}
			
			if (bTestMORect == true)
			{
				//Check for button down
				if(PhantomUtil.IsMouseButtonDown() == true)
				{
					if(onClickEventHandler != null)
					{
						ButtonEvent newButtonEvent = new ButtonEvent();
						newButtonEvent.eventID = iEventId;
						newButtonEvent.p = clickCoord;
						newButtonEvent.controlName = strControlName;
						onClickEventHandler(newButtonEvent);
					}
				}
				
				// A release over the button completes a click and ends the held state. The release
				// sample plays and buttonEventHandler fires, just as for the key binding.
				if(PhantomUtil.IsMouseButtonUp() == true)
				{
					if(m_pSampleReleased != null)
					{
						m_pSampleReleased.Play();
					}
					
					m_bWasClicked = true;
					m_bIsBeingClicked = false ;
					
					if(buttonEventHandler != null)
					{
						ButtonEvent newButtonEvent = new ButtonEvent();
						newButtonEvent.eventID = iEventId;
						newButtonEvent.p = clickCoord;
						newButtonEvent.controlName = strControlName;
						buttonEventHandler(newButtonEvent);
					}
				}
				// Mouse over
				else if(PhantomUtil.IsMouseButtonDown() == true)
				{
					
					// The pressed sample plays only on the frame the held state begins, because
					// m_bIsBeingClicked is still false from the frame before. Holding the button
					// down does not replay it.
					if((m_pSamplePressed != null) && 
					   m_bIsBeingClicked == false)	// If not clicked last frame and clicked this frame
						{
						m_pSamplePressed.Play();
					}
					
					m_bIsBeingClicked = true ;					
					m_bIsBeingMousedOver = false ;
				}
				else
				{
					// The mouse-over sample is likewise played only when hovering begins. It plays
					// again after a press, because the press clears m_bIsBeingMousedOver.
					if((m_pSampleMouseOver != null) && 
					   m_bIsBeingMousedOver == false)	// If not moused over last frame and moused over this frame
						{
						m_pSampleMouseOver.Play();
					}
					
					m_bIsBeingMousedOver = true ;
				}
			}
			else
			{
				// When the pointer is outside the hit area, both flags are cleared. A press
				// dragged off the button therefore ends without a click.
				m_bIsBeingClicked = false ;
				m_bIsBeingMousedOver = false ;
			}
		}
		
		public virtual void SetEnabled(bool bEnable)
		{
			bEnabled = bEnable;
		}	
		
		public bool GetEnabled()
		{
			return bEnabled;
		}
		
		public virtual void SetVisible(bool bVisible)
		{
			this.bVisible = bVisible;
		}	
		
		public bool GetVisible()
		{
			return bVisible;
		}
		
		/// <summary>
		/// Clears hover and held state so the next Draw shows the base texture. It leaves
		/// WasClicked alone.
		/// </summary>
		public virtual void ResetButton()
		{
			m_bIsBeingMousedOver = false;
			m_bIsBeingClicked = false;
		}
		
		public virtual void Draw()
		{
			if(bVisible == false)
				return;
			
			// The disabled look is used only when a disabled texture exists. Without one, a
			// disabled button falls through to the else branch, where Update has already cleared
			// its flags, so it draws the base texture.
			if(bEnabled == false && m_DisabledTexture != null)
			{
				if(m_BaseTexture != null && m_bDisabledAdditive == true)		// If base texture exists and this state is treated as Additive
				{
					m_BaseTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);
				}
				
				if(m_DisabledTexture != null)
				{
					m_DisabledTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);	// Draw state normally
				}
			}
			else
			{
				if(m_bIsBeingClicked == false &&
				   m_bIsBeingMousedOver == false)
				{
					if(m_BaseTexture != null)
					{	
						m_BaseTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);
					}
				}
				
				else if(m_bIsBeingClicked == true)
				{
					// For a held button, the first texture present is drawn, in this order: the
					// click texture, the mouse-over texture, then the base texture. Only the click
					// texture honours the additive flag.
					if(m_OCTexture != null)
					{
						if(m_BaseTexture != null && m_bOCAdditive == true)		// If base texture exists and this state is treated as Additive
						{
							m_BaseTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);
						}
						
						m_OCTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);	// Draw state normally
					}
					
					else if(m_MOTexture != null)
					{
						m_MOTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);
					}
					
					else if(m_BaseTexture != null)
					{
						m_BaseTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);
					}
				}
				
				else if(m_bIsBeingMousedOver == true)
				{
					if(m_MOTexture != null)			// Use MO texture if the MO state is defined in the palette
					{
						if(m_BaseTexture != null && m_bMOAdditive == true)		// If base texture exists and this state is treated as Additive
						{
							m_BaseTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);
						}
						
						m_MOTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);	// Draw state normally
					}
					
					else if(m_BaseTexture != null)
					{
						m_BaseTexture.DrawMid(m_buttonMidPosition, m_RenderTransform);
					}
				}
				
				// The flash overlay draws the mouse-over texture on top of whatever state was
				// drawn, with an alpha that rises from 0 to 1 and falls back over 2 *
				// m_fButtonFlashFadeInOutTime. With a fade time of 500 ms: at 1200 ms elapsed,
				// 1200 % 1000 = 200 and 200 / 500 = 0.4, so alpha is 0.4. At 1700 ms, the value is
				// 1.4, so alpha is 2 - 1.4 = 0.6.
				if(m_bIsFlashing == true)	// Add mouse-over texture on an fading in and out cycle
				{
					// % operator is valid for float values. (2f * m_fButtonFlashFadeInOutTime) represents a full fade-in & out cycle.
					// Subtract base time to ensure increasing animation time
					float fPercentage = (PhantomUtil.PhantomGetTimeMS() - m_fBaseFadeTime) % (2.0f * m_fButtonFlashFadeInOutTime) / m_fButtonFlashFadeInOutTime;
					float fSavedAlpha = m_RenderTransform.color.a;
					
					if(fPercentage >= 1.0f)
					{
						// This writes into the shared m_RenderTransform; the previous alpha is
						// put back after the flash overlay is drawn.
						m_RenderTransform.color.a = 2.0f - fPercentage;
					}
					else
					{
						m_RenderTransform.color.a = fPercentage;
					}
					
					if(m_MOTexture != null)		// No flash candidate, return without drawing :)
					{
						m_MOTexture.DrawMid(m_buttonMidPosition,m_RenderTransform);
					}
					
					// The alpha is put back because m_RenderTransform may be the same object that
					// the palette gives to every child.
					m_RenderTransform.color.a = fSavedAlpha;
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
		
		public bool WasClicked()
		{
			return m_bWasClicked;
		}
		
		/// <summary>
		/// Any of the three samples may be null, and Update skips playing a null one.
		/// </summary>
		public void SetEventSounds(PhantomSample pressed, PhantomSample released, PhantomSample mouseOver)
		{
			m_pSamplePressed = pressed;
			m_pSampleReleased = released;
			m_pSampleMouseOver = mouseOver;
		}
		
		/// <summary>
		/// Recomputes the offset from the new rect's centre to the current midpoint, so that a
		/// later SetLocationUsingOffset keeps this rect's placement.
		/// </summary>
		public void SetMORect(PhantomRect moRect)
		{
			m_moRect = moRect;
			
			m_Point_MidPositionToMORect_Offset.x = moRect.Center().x - m_buttonMidPosition.x;
			m_Point_MidPositionToMORect_Offset.y = moRect.Center().y - m_buttonMidPosition.y;
		}
		
		/// <summary>
		/// Moves only the draw point. The hit rect stays where it is, and the stored offset is
		/// recalculated from it.
		/// </summary>
		public void SetMidPosition(PhantomPoint drawMidPoint)
		{
			m_buttonMidPosition = drawMidPoint;
			
			m_Point_MidPositionToMORect_Offset.x = m_moRect.Center().x - m_buttonMidPosition.x;
			m_Point_MidPositionToMORect_Offset.y = m_moRect.Center().y - m_buttonMidPosition.y;
		}
		
		/// <summary>
		/// Moves the draw point and writes the rect's x and y so that its centre keeps the stored
		/// offset. Example: offset (10, 0), rect 40 by 20, new midpoint (200, 50). That gives x =
		/// 200 + 10 - 20 = 190 and y = 50 + 0 - 10 = 40.
		/// </summary>
		public void SetLocationUsingOffset(PhantomPoint drawMidPoint)
		{
			m_buttonMidPosition = drawMidPoint;
			
			m_moRect.x = m_buttonMidPosition.x + m_Point_MidPositionToMORect_Offset.x - m_moRect.w * 0.5f;
			m_moRect.y = m_buttonMidPosition.y + m_Point_MidPositionToMORect_Offset.y - m_moRect.h * 0.5f;
		}
		
		/// <summary>
		/// When set, Draw paints the base texture underneath the mouse-over texture instead of
		/// drawing the mouse-over texture alone.
		/// </summary>
		public void SetMOAdditive(bool isAdditive)
		{
			m_bMOAdditive = isAdditive;
		}
		
		public void SetOCAdditive(bool isAdditive)
		{
			m_bOCAdditive = isAdditive;
		}
		
		public void SetDisabledAdditive(bool isAdditive)
		{
			m_bDisabledAdditive = isAdditive;
		}
		
		public void SetAllAdditive(bool isAdditive)
		{
			m_bMOAdditive = isAdditive;
			m_bOCAdditive = isAdditive;
			m_bDisabledAdditive = isAdditive;
		}
		
		public void SetColor(PhantomColor newColor)
		{
			m_RenderTransform.color = newColor;
		}
		
		/// <summary>
		/// Resets the cycle start to now, so every call begins the flash at alpha 0. The palette
		/// uses this to start and stop the prompt.
		/// </summary>
		public void SetButtonFlashing(bool bFlash, float fadeInOutTime)
		{
			m_bIsFlashing = bFlash;
			m_fButtonFlashFadeInOutTime = fadeInOutTime;
			m_fBaseFadeTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public bool GetButtonFlashing()
		{
			return m_bIsFlashing;
		}
		
		/// <summary>
		/// Sets the alpha of the render transform. The flash overlay changes this alpha temporarily
		/// and then restores it.
		/// </summary>
		public void SetFadeLevel(float fVal)
		{
			m_RenderTransform.color.a = fVal;
		}
		
		public void SetHorizontalFlip(bool bFlip)
		{
			m_RenderTransform.horizFlip = bFlip;
		}
		
		public void SetVerticalFlip(bool bFlip)
		{
			m_RenderTransform.vertFlip = bFlip;
		}
		
		public void SetScale(float fScale)
		{
			m_RenderTransform.globalScale = fScale;
		}
		
		public void SetXScale(float fScale)
		{
			m_RenderTransform.xScale = fScale;
		}
		
		public void SetYScale(float fScale)
		{
			m_RenderTransform.yScale = fScale;
		}
		
		/// <summary>
		/// Returns a new point with the midpoint's coordinates, not the stored point object itself.
		/// </summary>
		public PhantomPoint GetDrawMidPosition()
		{
			return new PhantomPoint(m_buttonMidPosition.x, m_buttonMidPosition.y);
		}
		
		public void SetUseTriangleMO(bool bValue, PhantomTriangle moTriangle)
		{
			bDoesUseTriangleMORegion = bValue;
			m_moTriangle = moTriangle;
		}
		
		public void SetButtonTextures(PhantomTexture pBaseTexture, PhantomTexture pMOTexture, PhantomTexture pOCTexture, PhantomTexture pDisabledTexture)
		{
			m_BaseTexture = pBaseTexture;
			m_MOTexture = pMOTexture;
			m_OCTexture = pOCTexture;
			m_DisabledTexture = pDisabledTexture;
		}

		// Events
		public 	HandleButtonEvent buttonEventHandler;
		public 	HandleOnClickEvent onClickEventHandler;
		
		// Datamembers
		protected PhantomRect m_moRect;		
		protected PhantomPoint m_buttonMidPosition;
		/// <summary>
		/// The centre of the mouse-over rect minus the draw midpoint. It is kept up to date by the
		/// constructor, SetMORect and SetMidPosition.
		/// </summary>
		protected PhantomPoint m_Point_MidPositionToMORect_Offset;		

		protected PhantomTriangle m_moTriangle;
		protected bool bEnabled = true;
		protected bool bVisible = true;
		
		protected bool m_bIsBeingMousedOver;
		protected bool m_bIsBeingClicked;
		protected bool m_bWasClicked;
		
		protected uint keyBind;
		
		protected PhantomSample m_pSampleMouseOver;
		protected PhantomSample m_pSamplePressed;
		protected PhantomSample m_pSampleReleased;
		
		protected bool m_bIsFlashing;
		protected bool m_bMOAdditive;
		protected bool m_bOCAdditive;
		protected bool m_bDisabledAdditive;
		
		protected float m_fButtonFlashFadeInOutTime;
		protected float m_fBaseFadeTime;				// The time at which fading began
		
		protected bool bDoesUseTriangleMORegion;
		
		protected string strControlName = string.Empty;
		
		protected RenderTransform m_RenderTransform = new RenderTransform();
		
		protected PhantomTexture m_BaseTexture; 		//!< The default texture
		protected PhantomTexture m_MOTexture; 			//!< The texture drawn over m_BaseTexture when the mouse is over the button
		protected PhantomTexture m_OCTexture; 			//!< The texture drawn over m_BaseTexture when the button is clicked
		protected PhantomTexture m_DisabledTexture; 	//!< The texture drawn over m_BaseTexture when the button is disabled
	
		/// <summary>
		/// Starts at -1 until SetEventID is called, and is copied into each ButtonEvent.
		/// </summary>
		private int iEventId = -1;						
	}
	
	/*
	! \brief The HydraPhantomButtonPalette is a placeholder for ButtonPalette functionality. */
	public class HydraPhantomButtonPalette
	{
		// Methods
		public HydraPhantomButtonPalette()
		{	
			m_bVisible = false;
			m_bActive = false;	
			m_bFlashesForPrompt = false;
			m_bFlashingMouseOversForPrompt = false;
			m_fPromptFadeInOutTime = 500.0f;	// In ms; how long to fade in and out
			m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();	// Initialize timer
			
			// Child order is the order used by Update and Draw, and it is the index that
			// SetChildActive and the other index-based calls take.
			m_children = new PhantomArrayList<HydraPhantomButton>();	// Vector of HydraPhantomButton Children
			m_children.Clear();
		}
		
		
		/// <summary>
		/// Adding to the front shifts the index of every existing child by one, so indices used
		/// with SetChildActive or SetChildButtonEventHandler change.
		/// </summary>
		public void AddButton(HydraPhantomButton pChild, bool bAddToFront)
		{	
			if (bAddToFront == true)
			{
				m_children.PushFront(pChild);	
			}
			else
			{
				m_children.PushBack(pChild);	
			}					
		}
		
		public void RemoveButton(HydraPhantomButton pChild)
		{	
			m_children.Remove(pChild);	
		}
		
		/// <summary>
		/// iChildID is a position in the list, not the value set by SetEventID.
		/// </summary>
		public void SetChildButtonEventHandler(int iChildID, HydraPhantomButton.HandleButtonEvent handler)
		{
			m_children.At(iChildID).buttonEventHandler = handler;						
		}
		
		public void SetChildActive(int pChild, bool bActive)
		{
			m_children[pChild].SetEnabled(bActive);
		}
		
		public bool GetChildActive(int iChildID)
		{
			return m_children.At(iChildID).GetEnabled();
		}
		
		public void RemoveAllChildren()
		{	
			// Walks the list from the back, removing each child by value through Remove.
			for(int i= m_children.Size()-1; i>=0; --i)
			{			
				m_children.Remove(m_children[i]);			
			}	
		}
		
		/// <summary>
		/// A non-null transform replaces every child's render transform with this one object. After
		/// that, SetColor, SetFadeLevel or flip calls made through any child affect all of them.
		/// Nothing is drawn while the palette is hidden.
		/// </summary>
		public void Draw(RenderTransform transform)
		{
			for(int i = 0; i < m_children.Size(); ++i)
			{
				if(m_bVisible == true)
				{
					if(transform != null)
						m_children[i].SetRenderTransform(transform);
					
					m_children[i].Draw();
				}
			}
		}		
		
		/// <summary>
		/// Children receive input only while the palette is active. An inactive palette leaves
		/// their last hover and held flags as they were. The prompt logic then runs as a small
		/// state machine. While flashing, any mouse-over stops it. While idle and visible, flashing
		/// starts once more than 750 ms have passed without a child being moused over, and each
		/// frame with a mouse-over restarts that wait.
		/// </summary>
		public void Update()
		{
			if(m_bActive == true)
			{
				for(int i = 0; i < m_children.Size(); ++i)
				{
					m_children[i].Update();
				}
			}
			
			if((m_bFlashesForPrompt == true) && (m_bActive == true))	// Valid candidate for prompt flash
			{
				if(m_bFlashingMouseOversForPrompt == true)	// Flashing
				{
					if(IsAChildMousedOver() == true)	// A child is moused over
					{
						StopFlashing();	// No flashing anymore, leave the ButtonPalette in its MO state
					}
				}
				else if(m_bVisible == true)	// Not flashing yet and is visible
				{
					if(IsAChildMousedOver() == false)	// No child is moused over.. (NOTE: Fading will not commence until 0.75 seconds have passed with NO mouse-overs)
					{
						if(PhantomUtil.PhantomGetTimeMS() - m_fLastChildMouseOverTime > 750.0f)		// Sufficient time has passed since a valid mouse-over
						{
							StartFlashing();
						}
					}
					else
					{
						m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();		// Child is moused-over, reset 0.75-second timer
					}
				}
			}
			else if(m_bFlashesForPrompt == true && m_bActive == false && m_bFlashingMouseOversForPrompt == true)
			{
				StopFlashing();
			}
		}		
		
		/// <summary>
		/// Enabling only arms the 750 ms idle timer, and flashing begins later in Update. Disabling
		/// stops any current flash right away.
		/// </summary>
		public void SetFlashesForPrompt(bool bFlashes, float fFadeInOutTime)
		{
			m_bFlashesForPrompt = bFlashes;
			m_fPromptFadeInOutTime = fFadeInOutTime;
			
			if(bFlashes == true)
			{
				m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();		// Enable mouse-over candidacy
			}
			else
			{
				// Turning the prompt off also clears the current flash on every child.
				m_bFlashingMouseOversForPrompt = false;
				
				for(int i = 0; i < m_children.Size(); ++i)
				{
					m_children[i].SetButtonFlashing(m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime);
				}
			}
		}
		
		/// <summary>
		/// Only children that are enabled at this moment start flashing. A child enabled later
		/// stays still until the next StartFlashing.
		/// </summary>
		public void StartFlashing()
		{
			m_bFlashingMouseOversForPrompt = true;
			
			for(int i = 0; i < m_children.Size(); ++i)
			{
				if(m_children[i].GetEnabled() == true)
					m_children[i].SetButtonFlashing(m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime);
			}
		}
		
		/// <summary>
		/// Stops every child, enabled or not, and restarts the idle timer. Another full 750 ms
		/// without a mouse-over is needed before flashing resumes.
		/// </summary>
		public void StopFlashing()
		{
			m_bFlashingMouseOversForPrompt = false;
			
			for(int i = 0; i < m_children.Size(); ++i)
			{
				m_children[i].SetButtonFlashing(m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime);
			}
			
			m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		/// <summary>
		/// Always false while the palette is hidden, even if a child's flag is still set. The loop
		/// stops at the first child found moused over.
		/// </summary>
		public bool IsAChildMousedOver()		// Returns TRUE if at least 1 child is mousedOver
		{
			int i;
			bool bObjectMouseOver = false;
			
			for(i = 0; (bObjectMouseOver == false && i < m_children.Size()); ++i)
			{
				if(m_bVisible == true && (m_children[i].IsBeingMousedOver() == true))
				{
					bObjectMouseOver = true;
				}
			}
			
			return bObjectMouseOver;
		}
		
		/// <summary>
		/// Uses the same visibility rule and early stop as IsAChildMousedOver, but checks the held
		/// flag that Update sets while the mouse button is down over a child.
		/// </summary>
		public bool IsAChildBeingClicked()		// Returns TRUE if at least 1 child is clicked (mouse-down)
		{
			int i;
			bool bObjectMouseOver = false;
			
			for(i = 0; (bObjectMouseOver == false && i < m_children.Size()); ++i)
			{
				if(m_bVisible == true && (m_children[i].IsBeingClicked() == true))
				{
					bObjectMouseOver = true;
				}
			}
			
			return bObjectMouseOver;
		}
		
		public void ResetButtons()
		{
			for(int i=0; i < m_children.Size(); ++i)
			{
				m_children[i].ResetButton();
			}
		}
		
		/// <summary>
		/// Overwrites the alpha of every child. If Draw was given a shared transform, this sets the
		/// same value several times on one object.
		/// </summary>
		public void SetFadeLevel(float fVal)
		{
			for(int i = 0; i < m_children.Size(); ++i)
			{
				m_children[i].SetFadeLevel(fVal);
			}
		}
		
		/// <summary>
		/// Controls whether Update forwards input to the children and runs the prompt logic.
		/// Drawing depends only on SetVisible.
		/// </summary>
		public void SetActive(bool bVal)
		{
			m_bActive = bVal;
		}
		
		public bool GetActive()
		{
			return m_bActive;
		}
		
		public void SetVisible(bool bVal)
		{
			m_bVisible = bVal;
		}
		
		public bool GetVisible()
		{
			return m_bVisible;
		}
		
		// somewhat utility functions.
		public void SetAllChildrenActive(bool bActive)
		{
			for(int i = 0; i < m_children.Size(); ++i)
			{
				SetChildActive(i, bActive);
			}	
		}
		
		public int GetNumberOfChildren()
		{					
			return m_children.Size();			
		}
		
		// Data Members
		protected bool m_bVisible;
		protected bool m_bActive;
		protected bool m_bFlashesForPrompt;
		protected bool m_bFlashingMouseOversForPrompt;
		protected float m_fPromptFadeInOutTime;
		/// <summary>
		/// Time in milliseconds from PhantomGetTimeMS of the last frame a child was moused over.
		/// The constructor, SetFlashesForPrompt(true) and StopFlashing also reset it.
		/// </summary>
		protected float m_fLastChildMouseOverTime;
		
		protected PhantomArrayList<HydraPhantomButton> m_children;
	}
}
