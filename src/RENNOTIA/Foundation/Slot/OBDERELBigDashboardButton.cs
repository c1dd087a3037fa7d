/*
 * Implements a clickable dashboard button that can also be bound to a key, drawn from regions of
 * one atlas texture. Update should run each frame: it fires the release event and sounds, tracks
 * when hover and press begin, and advances the hover animation frame that Draw later reads. Draw
 * picks the face from the enabled flag, the live mouse position and the left mouse button. It then
 * overlays the label and, except on Android and iPhone players, the animation frame.
 * SetMidPosition rebuilds the hit rectangle and the draw rectangles from the centre point, and
 * SetButtonSize goes through it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
public class OBDERELBigDashboardButton {     
	public delegate void HandleButtonEvent(ButtonEvent e);

	/// <summary>
	/// Starts false because the constructor never sets it, so a new button ignores input and draws
	/// its disabled face until SetEnabled(true) is called.
	/// </summary>
	protected bool	bEnabled;

	//info for drawing
	protected PhantomTexture	atlasTexture;
	/// <summary>
	/// Base and mouse-over regions start identical, so hovering changes nothing visible until the
	/// four-argument SetButtonRects supplies a separate mouse-over region.
	/// </summary>
	protected PhantomRect		baseUVRect		= new PhantomRect(2f/1024f, 300f/1024f, 86f/1024f, 87f/1024f);
	protected PhantomRect		moUVRect		= new PhantomRect(2f/1024f, 300f/1024f, 86f/1024f, 87f/1024f);
	protected PhantomRect		disabledUVRect	= new PhantomRect(91f/1024f, 300f/1024f, 86f/1024f, 87f/1024f);
	protected PhantomRect		ocUVRect		= new PhantomRect(180f/1024f, 300f/1024f, 86f/1024f, 87f/1024f);
	protected PhantomPoint		midPoint;
	protected PhantomPoint		buttonSize		= new PhantomPoint(43f/640f, 58f/480f);
	/// <summary>
	/// Hit area used by Update, Draw, IsBeingClicked and isMousedOver; SetMidPosition gives it a
	/// fixed size centred on midPoint, independent of buttonSize.
	/// </summary>
	protected PhantomRect		moRect;
	
	protected PhantomRect		drawRect;
	protected PhantomRect		buttonLabelDrawRect;
	protected PhantomRect		buttonLabelUVRect;
	
	protected PhantomRect		animDrawRect;
	protected bool				bDoAnimations;
	protected bool				bDrawButtonLabel;
	
	protected float				lastUpdateTime;
	/// <summary>
	/// Index into animUVRects; Update keeps it in 0..19, matching the array's twenty entries, and
	/// Draw indexes with it directly.
	/// </summary>
	protected int				currentAnimFrame;
	/// <summary>
	/// Previous-frame flags that let Update detect the first hovered frame and the first pressed
	/// frame.
	/// </summary>
	protected bool				bMousingOverLastFrame;
	protected bool				bMouseDownLastFrame;
	protected bool				bVisible = true;

	protected KeyCode			keyBind;

	protected static PhantomRect[]		animUVRects =
	{
		new PhantomRect(1f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(88f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(175f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(262f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(349f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(436f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(523f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(610f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(697f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(784f/1024f,	388f/1024f, 86f/1024f, 87f/1024f),
		
		new PhantomRect(1f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(88f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(175f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(262f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(349f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(436f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(523f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(610f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(697f/1024f,	476f/1024f, 86f/1024f, 87f/1024f),
		new PhantomRect(784f/1024f,	476f/1024f, 86f/1024f, 87f/1024f)
	};

	/// <summary>
	/// Each sound is optional; a null sample is skipped where it would play.
	/// </summary>
	private PhantomSample m_pSampleMouseOver = null;
	private PhantomSample m_pSamplePressed = null;
	private PhantomSample m_pSampleReleased = null;

	//our button event handler
	public HandleButtonEvent buttonEventHandler;

	public OBDERELBigDashboardButton(PhantomTexture atlasTexture,  PhantomPoint midPos, PhantomRect labelDrawRect, PhantomRect labelUVRect)
	{
		this.atlasTexture			= atlasTexture;
		this.buttonLabelUVRect		= labelUVRect;
		this.buttonLabelDrawRect	= labelDrawRect;
		// Runs after the label rects are stored because SetMidPosition re-centres the label draw
		// rect on midPos, keeping only the width and height of labelDrawRect and discarding its x
		// and y.
		SetMidPosition(midPos);

		bDoAnimations		= true;
		bDrawButtonLabel	= true;
		lastUpdateTime		= PhantomUtil.PhantomGetTimeMS();
		currentAnimFrame	= 0;
		bMousingOverLastFrame = false;
	}

	public void SetKeybind(KeyCode newKeyBind)
	{
		keyBind = newKeyBind;
	}

	public void Update()
	{
		// A disabled or hidden button neither fires events nor animates, and the previous-frame
		// flags stay as they were until it is shown and enabled again.
		if(bEnabled == false || bVisible == false)
			return;
	
		PhantomPoint pMouseCoord = PhantomUtil.GetCurrentMouseCoord();
		bool bMouseOverThisFrame = PhantomUtil.IsPointInRect(pMouseCoord,moRect);
		bool bMouseDown = bMouseOverThisFrame && Input.GetMouseButton(0);

		// A release is either the left button going up over moRect or the bound key going up
		// anywhere; both send eventID 0 with the current mouse position, even for a key release
		// away from the button.
		if((Input.GetMouseButtonUp(0) && bMouseOverThisFrame) || Input.GetKeyUp(keyBind))
		{
			if(m_pSampleReleased != null)
				m_pSampleReleased.Play();

			if(buttonEventHandler != null)
			{
				ButtonEvent newEvent = new ButtonEvent();
				newEvent.eventID = 0;
				newEvent.p = pMouseCoord;
				buttonEventHandler(newEvent);
				
			}	
		}
		// On the first hovered frame, play the mouse-over sound and restart the animation so each
		// hover begins at frame 0.
		if(bMouseOverThisFrame && !bMousingOverLastFrame)
		{
			if(m_pSampleMouseOver != null)
				m_pSampleMouseOver.Play();

			bMousingOverLastFrame = true;
			//reset animation		
			lastUpdateTime		= PhantomUtil.PhantomGetTimeMS();
			currentAnimFrame	= 0;
		}
		else if(bMouseOverThisFrame && bMousingOverLastFrame)
		{
			// The pressed sound plays only on the frame the button goes down, not while it is
			// held, and only once the button has been hovered for at least one earlier frame.
			if(bMouseDown && !bMouseDownLastFrame && m_pSamplePressed != null)
				m_pSamplePressed.Play();

			// Steps one frame once more than 50 has elapsed on PhantomGetTimeMS, and only when
			// Update is called; after frame 19 it wraps to 0, so a full cycle lasts at least 20 ×
			// 50 = 1000 of those units.
			if(PhantomUtil.PhantomGetTimeMS() - lastUpdateTime > 50.0f)
			{
				if(++currentAnimFrame > 19)
					currentAnimFrame = 0;

				lastUpdateTime = PhantomUtil.PhantomGetTimeMS();

			}
		}
		else
		{
			// Leaving the button resets the hover flag and frame, so the next entry takes the
			// first branch again.
			bMousingOverLastFrame = false;
			currentAnimFrame = 0;
		}
		if(	bMouseDown )
		{
			bMouseDownLastFrame = true;
		}
		else
		{
			bMouseDownLastFrame = false;
		}
	}

	public void Draw()
	{
		Draw(true);
	}

	/// <summary>
	/// Reads the mouse directly instead of Update's flags: true only on the frame the left button
	/// is released over moRect while enabled, ignoring visibility and the key binding.
	/// </summary>
	public bool IsBeingClicked()
	{
		if(bEnabled)
		{
			bool			ret = false;
			PhantomPoint	pMouseCoord	= PhantomUtil.GetCurrentMouseCoord();
			if(PhantomUtil.IsPointInRect(pMouseCoord,moRect) && Input.GetMouseButtonUp(0))
			{
				ret = true;
			}
			return ret;
		}
		else
			return false;
	}

	/// <summary>
	/// drawButton false suppresses only the base and mouse-over faces; the disabled face and the
	/// pressed face are still drawn.
	/// </summary>
	public void Draw(bool drawButton)
	{
		if(false == bVisible)
			return;

		if(bEnabled == false)
		{
			atlasTexture.Draw(drawRect, disabledUVRect);
			if(bDrawButtonLabel)
				atlasTexture.Draw(buttonLabelDrawRect, buttonLabelUVRect);
		}
		else
		{
			PhantomPoint	pMouseCoord	= PhantomUtil.GetCurrentMouseCoord();
			bool bMouseOverThisFrame	= PhantomUtil.IsPointInRect(pMouseCoord,moRect);
			if(bMouseOverThisFrame)
			{
				if(Input.GetMouseButton(0))
					atlasTexture.Draw(drawRect, ocUVRect);
				else
				{
					if(drawButton)
						atlasTexture.Draw(drawRect, moUVRect);
				}
			}
			else
			{
				if(drawButton)
					atlasTexture.Draw(drawRect, baseUVRect);
			}
			if(bDrawButtonLabel)
				atlasTexture.Draw(buttonLabelDrawRect, buttonLabelUVRect);
			// The animation overlay goes on top of face and label at animDrawRect, which covers
			// the same area as drawRect.
			if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
			{
				if(bMouseOverThisFrame && bDoAnimations)
					atlasTexture.Draw(animDrawRect, animUVRects[currentAnimFrame]);
			}
		}
	}
	
	public void SetMidPosition(PhantomPoint midPos)
	{
		this.midPoint = midPos;
		// With the default buttonSize and midPos (0.5, 0.5), drawRect is about (0.4664, 0.4396,
		// 0.0672, 0.1208), while moRect is always 64/1024 by 54/480.
		moRect				= new PhantomRect(midPoint.x - 32f/1024f, midPoint.y - 27f/480f, 64f/1024f, 54f/480f);
		drawRect			= new PhantomRect(midPoint.x - buttonSize.x/2, midPoint.y - buttonSize.y/2, buttonSize.x, buttonSize.y);
		animDrawRect		= new PhantomRect(midPoint.x - buttonSize.x/2, midPoint.y - buttonSize.y/2, buttonSize.x, buttonSize.y);
		// Uses the current label width and height, so width or height added by SetLabelOffset
		// survives, while its x and y shift is lost.
		buttonLabelDrawRect	= new PhantomRect(midPoint.x - buttonLabelDrawRect.w/2, midPoint.y - buttonLabelDrawRect.h/2, buttonLabelDrawRect.w, buttonLabelDrawRect.h);
	}

	public PhantomPoint GetMidPosition() { return this.midPoint; }
	
	
	public void SetLabelOffset(PhantomRect offsetRect)
	{
		// Offsets accumulate across calls; the x and y part is undone by the next SetMidPosition
		// or SetButtonSize.
		buttonLabelDrawRect.x += offsetRect.x;
		buttonLabelDrawRect.y += offsetRect.y;
		buttonLabelDrawRect.w += offsetRect.w;
		buttonLabelDrawRect.h += offsetRect.h;
	}
	
	public void SetEnabled(bool bEnable)
	{
		bEnabled = bEnable;
	}
	
	public void SetButtonRects(PhantomRect newBaseRect, PhantomRect newDisabledRect, PhantomRect newOnClickRect)
	{
		this.baseUVRect		= newBaseRect;
		// The three-argument form reuses the base region for mouse-over.
		this.moUVRect		= newBaseRect;
		this.disabledUVRect	= newDisabledRect;
		this.ocUVRect		= newOnClickRect;
	}
	
	public void SetButtonRects(PhantomRect newBaseRect, PhantomRect newMouseOverRect, PhantomRect newDisabledRect, PhantomRect newOnClickRect)
	{
		this.baseUVRect		= newBaseRect;
		this.moUVRect		= newMouseOverRect;
		this.disabledUVRect	= newDisabledRect;
		this.ocUVRect		= newOnClickRect;
	}
	
	public void SetDrawLabel(bool bDrawLabel)
	{
		bDrawButtonLabel = bDrawLabel;
	}
	
	public void SetPlayAnimations(bool bPlayAnimations)
	{
		bDoAnimations = bPlayAnimations;
	}

	public void SetVisible(bool bVisible)
	{
		this.bVisible = bVisible;
	}

	public void SetButtonSize(float fX, float fY)
	{
		buttonSize.x =  fX;
		buttonSize.y =  fY;
		// Rebuilds the rects so the new size takes effect around the same centre.
		SetMidPosition(midPoint);
	}


	public void SetEventSounds(PhantomSample pressed, PhantomSample released, PhantomSample mouseOver)
	{
		m_pSamplePressed = pressed;
		m_pSampleReleased = released;
		m_pSampleMouseOver = mouseOver;
	}

	public bool isMousedOver()
	{
		// Ignores the enabled and visible flags.
		return PhantomUtil.IsPointInRect(PhantomUtil.GetCurrentMouseCoord(),moRect);
	}

}
}
