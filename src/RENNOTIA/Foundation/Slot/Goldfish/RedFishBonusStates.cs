namespace RENNOTIA.Foundation.Slot.Goldfish
{
	/// <summary>
	/// Steps of the red fish bonus, in the order UpdateRedFishBonus goes through them: the fish
	/// drop in, the player picks a bubble, the other fish kiss one after another with a pause
	/// between, then the tally screen, the total won and the way back to the base game. Initial is
	/// the rest state before and after the round.
	/// </summary>
	public enum RedFishBonusStates
	{
		Initial,
		DropInFish,
		WaitingForPlayerToPick,
		PlayFishActions,
		PauseBetweenFish,
		TransitionToTallyScreen,
		ShowTotalWon,
		TransitionToBaseGame
	}
}
