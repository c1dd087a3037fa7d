/// <summary>
/// Broadcast by TimedPromotionsManager after it rebuilt its promotions from new data.
/// </summary>
public class TimedPromotionsUpdatedEvent
{
	public TimedPromotionsUpdatedEvent()
	{
	}
}
