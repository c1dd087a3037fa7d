using System;

/// <summary>
/// Counts down on the clock from the seconds a feature had left when the server said so. It is
/// read, never ticked: timeRemaining is worked out from the end time on every read and stops at
/// zero.
/// </summary>
public class FeatureTimer
{
	private DateTime endTime;
	
	public FeatureTimer(int iSecondsRemaining)
	{
		endTime = DateTime.UtcNow.AddSeconds(Math.Max(0, iSecondsRemaining));
	}
	
	public TimeSpan timeRemaining
	{
		get
		{
			TimeSpan remaining = endTime - DateTime.UtcNow;
			return remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero;
		}
	}
	
	public bool bOutOfTime
	{
		get { return DateTime.UtcNow >= endTime; }
	}
}
