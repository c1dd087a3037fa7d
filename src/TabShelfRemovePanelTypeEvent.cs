using System;

/// <summary>
/// Asks the tab shelves to drop their panels of this type.
/// </summary>
public class TabShelfRemovePanelTypeEvent
{
	public Type panelType;
	
	public TabShelfRemovePanelTypeEvent(Type newPanelType)
	{
		panelType = newPanelType;
	}
}
