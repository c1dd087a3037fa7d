using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;
using Theming;
using Theming.ThemableComponents;

/// <summary>
/// A tab shelf panel whose look is two collections of one theme: the panel, which moves with the
/// shelf's slide sprite, and its tab, which moves with the panel and sits at the vertical offset
/// the shelf gives it. The panel collection's "background" component gives the panel's width and
/// the tab collection's "tab" button its height; tapping the tab opens or closes the shelf on
/// this panel. The theme is checked out on Load and returned on Unload.
/// </summary>
public abstract class ThemedTabShelfPanel : TabShelf.Panel
{
	protected abstract string sThemeKey { get; }
	protected abstract string sPanelCollectionKey { get; }
	protected abstract string sTabCollectionKey { get; }
	
	public Theme theme { get; private set; }
	protected ThemableComponentCollection panelCollection { get; private set; }
	protected ThemableComponentCollection tabCollection { get; private set; }
	
	/// <summary>
	/// The shelf's slide sprite; its position is the panel's offset from where the theme puts it.
	/// </summary>
	public PhantomSprite animationSprite
	{
		get { return parent != null ? parent.panelAnimationSprite : null; }
	}
	
	/// <summary>
	/// True while the shelf slides open or closed.
	/// </summary>
	public bool bIsAnimating
	{
		get { return parent != null && parent.bIsAnimating; }
	}
	
	private PhantomSprite tabAnimationSprite = new PhantomSprite();
	private float fTabYOffset = 0f;
	
	/// <summary>
	/// Runs once both collections exist.
	/// </summary>
	protected abstract void InitializeComponents();
	
	/// <summary>
	/// Runs on Unload, before the theme is returned.
	/// </summary>
	protected virtual void DeInitializeComponents()
	{
	}
	
	/// <summary>
	/// Without its theme on disk the panel stays empty: nothing to draw, no width, no tab.
	/// </summary>
	public override void Load()
	{
		theme = ThemeManager.Instance.CheckOutTheme(sThemeKey);
		if(theme == null)
		{
			return;
		}
		
		panelCollection = theme.GetComponentCollection(sPanelCollectionKey, animationSprite, null, true);
		tabCollection = theme.GetComponentCollection(sTabCollectionKey, tabAnimationSprite, null, true);
		tabCollection.SetButtonComponentHandler("tab", HandleTabButton);
		
		InitializeComponents();
	}
	
	public override void Unload()
	{
		if(theme != null)
		{
			DeInitializeComponents();
			ThemeManager.Instance.ReturnTheme(theme);
		}
		
		theme = null;
		panelCollection = null;
		tabCollection = null;
	}
	
	public override void Update()
	{
		if(panelCollection != null)
		{
			panelCollection.Update();
		}
	}
	
	public override void Draw()
	{
		if(panelCollection != null && bDisplaying)
		{
			panelCollection.Draw();
		}
	}
	
	public override bool HandleInput()
	{
		return panelCollection != null && bDisplaying && panelCollection.HandleInput();
	}
	
	public override void UpdateTab()
	{
		if(tabCollection != null)
		{
			PhantomPoint panelOffset = animationSprite.GetMidPosition();
			tabAnimationSprite.SetMidPosition(new PhantomPoint(panelOffset.x, panelOffset.y + fTabYOffset));
			tabCollection.Update();
		}
	}
	
	public override void DrawTab(float fFadeLevel)
	{
		if(tabCollection != null && bDisplaying)
		{
			tabCollection.SetFadeLevel(fFadeLevel);
			tabCollection.Draw();
		}
	}
	
	public override bool HandleTabInput()
	{
		return tabCollection != null && bDisplaying && tabCollection.HandleInput();
	}
	
	public override float fPanelWidth
	{
		get
		{
			ThemableComponent background = panelCollection != null ? panelCollection.GetComponent("background", ThemableComponentCollection.ComponentTypes.All) : null;
			return background != null ? background.componentCoords.w : 0f;
		}
	}
	
	public override float fTabHeight
	{
		get
		{
			ThemableComponent tab = tabCollection != null ? tabCollection.GetComponent("tab", ThemableComponentCollection.ComponentTypes.Button) : null;
			return tab != null ? tab.componentCoords.h : 0f;
		}
	}
	
	public override void SetTabBasePosition(float fYOffset)
	{
		fTabYOffset = fYOffset;
	}
	
	private void HandleTabButton(ButtonEvent e)
	{
		parent.ToggleOpen(iPanelID);
	}
}
