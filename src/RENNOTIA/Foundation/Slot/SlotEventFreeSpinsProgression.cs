namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Progress through a staged free-spins feature: the stage now shown, how many stages are done,
	/// and how many stages the feature moves on by.
	/// </summary>
	public class SlotEventFreeSpinsProgression : SlotEvent
	{
		public int currentStage;
		public int completedStages;
		public int stagesToAdvance;

		public SlotEventFreeSpinsProgression(int currentStage, int completedStages, int stagesToAdvance)
		{
			this.eventType = SlotEventTypes.FREE_SPINS_PROGRESSION;
			this.currentStage = currentStage;
			this.completedStages = completedStages;
			this.stagesToAdvance = stagesToAdvance;
		}
	}
}
