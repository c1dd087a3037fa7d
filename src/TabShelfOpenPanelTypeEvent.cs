using System;

/// <summary>
/// Asks the tab shelves to open on their panel of this type, where they have one.
/// </summary>
public class TabShelfOpenPanelTypeEvent
{
	public Type panelType;
	
	public TabShelfOpenPanelTypeEvent(Type newPanelType)
	{
		panelType = newPanelType;
	}
}
