/// <summary>
/// A veto listener's answer to a slot event: ALLOW lets the event go on, DENY stops it.
/// </summary>
public enum VetoVote
{
	ALLOW,
	DENY
}
