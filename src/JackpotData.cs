/// <summary>
/// Names for a slot's progressive pots. The server lists the pots smallest first ("0", "1",
/// "2"), so each type is the pot at its own index.
/// </summary>
public class JackpotData
{
	public enum JackpotTypes
	{
		Small = 0,
		Medium = 1,
		Large = 2
	}
}
