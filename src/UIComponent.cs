/*
 * Abstract base for UI parts. Update, Draw and HandleInput call the Derived hooks only while both
 * enabled and bDisplaying are true; otherwise they do nothing and report input as unhandled.
 * enabled starts true, and subclasses can override bDisplaying to hide themselves.
 */
using System.Collections;

public abstract class UIComponent
{
	public abstract IEnumerator Load();
	public abstract void Unload();
	public abstract void Initialize();
	
	protected abstract void DerivedUpdate();
	protected abstract void DerivedDraw();
	protected abstract bool DerivedHandleInput();

	public UIComponent()
	{
		enabled = true;
	}
	
	public bool enabled { get; protected set; }
	
	protected virtual bool bDisplaying
	{
		get { return true; }
	}
	
	public void Update()
	{
		if(enabled && bDisplaying)
		{
			DerivedUpdate();
		}
	}
	
	public void Draw()
	{
		if(enabled && bDisplaying)
		{
			DerivedDraw();
		}
	}
	
	public bool HandleInput()
	{
		if(enabled && bDisplaying)
		{
			return DerivedHandleInput();
		}

		return false;
	}
}
