using System.Collections;
using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// A part of the slot bar. It belongs to one UniversalSlotBar and is hidden, with no updates
/// and no input, while the slot shows its help screens.
/// </summary>
public abstract class SlotBarComponent : UIComponent
{
	protected UniversalSlotBar parent { get; private set; }
	
	public SlotBarComponent(UniversalSlotBar newParent)
	{
		parent = newParent;
	}
	
	protected override bool bDisplaying
	{
		get { return !parent.bDisplayingHelpScreens; }
	}
}
