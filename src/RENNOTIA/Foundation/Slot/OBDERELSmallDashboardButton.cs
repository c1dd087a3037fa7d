using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
/// <summary>
/// The small arrow buttons on the dashboard (bet up and bet down). Only the arrow label is drawn
/// from the atlas; the button has no face image of its own. Update must run each frame for the
/// click callback; Draw only reads that state.
/// </summary>
public class OBDERELSmallDashboardButton {
	public delegate void HandleButtonEvent(ButtonEvent e);

	protected bool				bEnabled;

	protected PhantomTexture	atlasTexture;
	protected PhantomPoint		midPoint;
	protected PhantomRect		buttonLabelDrawRect;
	protected PhantomRect		buttonLabelUVRect;
	/// <summary>
	/// The hit area: the label rect grown to twice its width and height around midPoint, so the
	/// small arrow is easy to touch.
	/// </summary>
	protected PhantomRect		moRect;

	//our button event handler
	public HandleButtonEvent buttonEventHandler;

	public OBDERELSmallDashboardButton(PhantomTexture atlasTexture, PhantomPoint midPos, PhantomRect labelDrawRect, PhantomRect labelUVRect)
	{
		this.atlasTexture			= atlasTexture;
		this.midPoint				= midPos;
		this.buttonLabelDrawRect	= labelDrawRect;
		this.buttonLabelUVRect		= labelUVRect;

		moRect = new PhantomRect(midPoint.x - labelDrawRect.w, midPoint.y - labelDrawRect.h, labelDrawRect.w * 2.0f, labelDrawRect.h * 2.0f);
	}

	/// <summary>
	/// Fires the handler on a mouse release over the hit area while enabled. Like the big
	/// dashboard button, the press does not have to start on the button.
	/// </summary>
	public void Update()
	{
		if(bEnabled == false)
			return;

		PhantomPoint pMouseCoord = PhantomUtil.GetCurrentMouseCoord();
		if(Input.GetMouseButtonUp(0) && PhantomUtil.IsPointInRect(pMouseCoord, moRect))
		{
			if(buttonEventHandler != null)
			{
				ButtonEvent newEvent = new ButtonEvent();
				newEvent.eventID = 0;
				newEvent.p = pMouseCoord;
				buttonEventHandler(newEvent);
			}
		}
	}

	/// <summary>
	/// Draws the arrow: dimmed to half while disabled, and while held down it is drawn a little
	/// lower so it reads as pressed.
	/// </summary>
	public void Draw()
	{
		RenderTransform transform = new RenderTransform();
		PhantomRect drawRect = buttonLabelDrawRect;

		if(bEnabled == false)
		{
			transform.color.a = 0.5f;
		}
		else if(Input.GetMouseButton(0) && PhantomUtil.IsPointInRect(PhantomUtil.GetCurrentMouseCoord(), moRect))
		{
			drawRect.y += drawRect.h * 0.1f;
		}

		atlasTexture.Draw(drawRect, buttonLabelUVRect, transform);
	}

	public void SetEnabled(bool bEnable)
	{
		bEnabled = bEnable;
	}
}
}
