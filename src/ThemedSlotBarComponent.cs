using System.Collections;
using RENNOTIA;
using RENNOTIA.Foundation;
using Theming;

/// <summary>
/// A slot bar part whose look is one collection of a theme. The theme is checked out when the
/// part is made and returned on Unload; the collection is built in Load, which also wires its
/// components. Initialize (which UIComponentManager runs before the Load coroutines) adds the
/// event listeners, and Unload removes them. A part whose theme is not on disk shows nothing.
/// </summary>
public abstract class ThemedSlotBarComponent : SlotBarComponent
{
	protected abstract string sThemeKey { get; }
	protected abstract string sCollectionKey { get; }
	
	protected Theme theme;
	protected ThemableComponentCollection componentCollection;
	
	public ThemedSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
	{
		theme = ThemeManager.Instance.CheckOutTheme(sThemeKey);
	}
	
	public override IEnumerator Load()
	{
		if(theme != null)
		{
			componentCollection = theme.GetComponentCollection(sCollectionKey, null, null, true);
			InitializeComponents();
		}
		
		InitCoroutineQueue.Increment();
		yield return null;
		InitCoroutineQueue.EndInitCoroutine();
	}
	
	public override void Unload()
	{
		RemoveEventListeners();
		
		if(theme != null)
		{
			ThemeManager.Instance.ReturnTheme(theme);
			theme = null;
		}
		
		componentCollection = null;
	}
	
	public override void Initialize()
	{
		AddEventListeners();
	}
	
	/// <summary>
	/// Runs in Load once the collection exists.
	/// </summary>
	protected abstract void InitializeComponents();
	
	protected virtual void AddEventListeners()
	{
	}
	
	protected virtual void RemoveEventListeners()
	{
	}
	
	protected override void DerivedUpdate()
	{
		if(componentCollection != null)
		{
			componentCollection.Update();
		}
	}
	
	protected override void DerivedDraw()
	{
		if(componentCollection != null)
		{
			componentCollection.Draw();
		}
	}
	
	protected override bool DerivedHandleInput()
	{
		return componentCollection != null && componentCollection.HandleInput();
	}
	
	/// <summary>
	/// Enables or disables the named button, if the collection has it.
	/// </summary>
	protected void SetButtonEnabled(string sName, bool bEnable)
	{
		if(componentCollection != null)
		{
			ThemableComponent button = componentCollection.GetComponent(sName, ThemableComponentCollection.ComponentTypes.Button);
			if(button != null && button.bEnabled != bEnable)
			{
				button.SetEnabled(bEnable);
			}
		}
	}
	
	/// <summary>
	/// Shortens a sprite from its right end to the given share of its width, for this frame.
	/// Call after the collection's update.
	/// </summary>
	protected void SetBarFill(Theming.ThemableComponents.ThemableSpriteComponent bar, float fFill)
	{
		if(bar == null)
		{
			return;
		}
		
		PhantomPoint barMid = bar.sprite.GetMidPosition();
		bar.sprite.ModifyXScale(bar.sprite.GetXScale() * fFill);
		bar.sprite.ModifyMidPosition(new PhantomPoint(barMid.x - (bar.componentCoords.w / 2f) * (1f - fFill), barMid.y));
	}
}
