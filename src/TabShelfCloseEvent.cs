/// <summary>
/// Asks both tab shelves to close.
/// </summary>
public class TabShelfCloseEvent
{
	public TabShelfCloseEvent()
	{
	}
}
