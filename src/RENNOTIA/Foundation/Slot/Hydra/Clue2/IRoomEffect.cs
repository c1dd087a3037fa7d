namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// The main effect of a Clue 2 room (the billiard shot, the library, kitchen and dining room
	/// wilds), played as the room's bonus step: InitBonus starts it, UpdateBonus runs it each
	/// frame until BonusIsFinished, EndBonus closes it and Reset puts it back for the next visit.
	/// </summary>
	public interface IRoomEffect
	{
		bool BonusIsFinished { get; }
		void InitBonus();
		void UpdateBonus();
		void EndBonus();
		void Reset();
	}
}
