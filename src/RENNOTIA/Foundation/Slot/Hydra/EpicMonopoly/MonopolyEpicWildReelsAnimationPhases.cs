namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Phases of the Epic Wild Reels animation; it starts at the first TrueFalseHelper substate.
	/// </summary>
	public enum MonopolyEpicWildReelsAnimationPhases
	{
		INIT_ANIM = TrueFalseHelper.NEXT_INIT
	}
}
