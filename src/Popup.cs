using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;
using Theming;

/// <summary>
/// A modal window that PopupManager shows one at a time. Its look is one component collection of
/// a theme; the theme is checked out when the popup comes to the front and returned when it
/// closes. A button component named "close" closes it. While open it draws over a darkened
/// screen and takes all input.
/// </summary>
public abstract class Popup
{
	private const float OVERLAY_FADE_LEVEL = 0.7f;
	
	protected abstract string sThemeKey { get; }
	protected abstract string sCollectionKey { get; }
	
	protected Theme theme { get; private set; }
	protected ThemableComponentCollection componentCollection { get; private set; }
	
	public bool bOpened { get; private set; }
	public bool bClosed { get; private set; }
	
	private PhantomSprite overlaySprite;
	
	/// <summary>
	/// Called by PopupManager when this popup reaches the front of the queue. A popup whose theme
	/// is not on disk closes at once, so it never blocks the queue.
	/// </summary>
	public void Open()
	{
		bOpened = true;
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Popup opened: " + GetType().Name);
		
		theme = ThemeManager.Instance.CheckOutTheme(sThemeKey);
		if(theme == null)
		{
			Close();
			return;
		}
		
		componentCollection = theme.GetComponentCollection(sCollectionKey);
		componentCollection.SetButtonComponentHandler("close", HandleCloseButton);
		
		PhantomTexture overlayTexture = StandardUIAssetProvider.Instance.MakeBlackPopupBackgroundOverlayPhantomTexture();
		overlaySprite = new PhantomSprite(overlayTexture);
		if(overlayTexture.GetWidth() > 0f && overlayTexture.GetHeight() > 0f)
		{
			overlaySprite.SetXScale(1f / overlayTexture.GetWidth());
			overlaySprite.SetYScale(1f / overlayTexture.GetHeight());
		}
		overlaySprite.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
		overlaySprite.SetFadeLevel(OVERLAY_FADE_LEVEL);
		
		InitializeComponents();
	}
	
	/// <summary>
	/// Safe to call more than once; only the first call hands the theme back.
	/// </summary>
	public void Close()
	{
		if(bClosed)
		{
			return;
		}
		
		bClosed = true;
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Popup closed: " + GetType().Name);
		OnClose();
		
		ThemeManager.Instance.ReturnTheme(theme);
		componentCollection = null;
	}
	
	public virtual void Update()
	{
		if(componentCollection != null)
		{
			componentCollection.Update();
		}
	}
	
	public void Draw()
	{
		if(componentCollection != null)
		{
			overlaySprite.Draw();
			componentCollection.Draw();
		}
	}
	
	/// <summary>
	/// Always true: input under an open popup goes nowhere else.
	/// </summary>
	public bool HandleInput()
	{
		if(componentCollection != null)
		{
			componentCollection.HandleInput();
		}
		
		return true;
	}
	
	/// <summary>
	/// Runs once the collection exists: wire buttons and fill texts here.
	/// </summary>
	protected abstract void InitializeComponents();
	
	/// <summary>
	/// Runs once when the popup closes, before its theme is returned.
	/// </summary>
	protected virtual void OnClose()
	{
	}
	
	protected void HandleCloseButton(ButtonEvent e)
	{
		Close();
	}
}
