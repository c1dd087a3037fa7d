using System;

/// <summary>
/// Asks the tab shelf on the given side to add a panel of the given type (a TabShelf.Panel with a
/// public parameterless constructor) unless it already has one.
/// </summary>
public class TabShelfAddPanelEvent
{
	public Type type;
	public TabShelf.Orientation orientation;
	
	public TabShelfAddPanelEvent(Type panelType, TabShelf.Orientation panelOrientation)
	{
		type = panelType;
		orientation = panelOrientation;
	}
}
